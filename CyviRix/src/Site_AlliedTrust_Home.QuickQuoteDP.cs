/*
 * Fills the quick quote web form for a rented dwelling through the browser wrapper, then validates
 * it and waits for a premium to appear. The first visit walks the form top to bottom: applicant
 * details, mailing and previous address, the property location panel, coverages and endorsements,
 * the policy level section, and one loss history row per claim. Later calls skip the entry block
 * because of the quickQuoteDpVisited flag, and only run the validate step and the premium polling.
 * Every browser call that reports "NoPage" ends the method at once with "Closed Unexpectedly";
 * otherwise it returns an empty string and leaves the premium text in theQuote.
 */
using System;
using Logging = CyviRix.Logging;
using QRGlobals = CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_AlliedTrust_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any browser step reports that the page is gone,
        /// and an empty string in every other exit, including when an error message is found while
        /// waiting for the premium. The caller learns the premium only through the shared theQuote
        /// field, and the outcome of a timeout through result.
        /// </summary>
        private string QuickQuoteDP()
        {
            //INFO: Starting Page, QuickQuote
            infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName, false);
            // The whole data entry block runs once per quote. The flag is set before any field is
            // touched, so if the method returns early on "NoPage" or is called again, the form is
            // not filled a second time; the later calls go straight to validation and premium
            // polling below.
            if (!quickQuoteDpVisited)
            {
                quickQuoteDpVisited = true;
                // The date is written only when the box's current text differs from
                // policyEffectiveDate as an exact string comparison, so "1/5/2024" and
                // "01/05/2024" count as different and the box is rewritten.
                if (browser.TextBoxByIdGetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_txtEffDate") !=
                    policyEffectiveDate)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                    // This is the pattern used for every step: a helper returning "NoPage" means
                    // the window is no longer available, and the method stops rather than
                    // continuing to type into nothing.
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_txtEffDate",
                        policyEffectiveDate, "Highlight", "PressTab") == "NoPage") return "Closed Unexpectedly";
                }

                // The state list is left alone when the page has disabled it, so a state already
                // fixed by the site is kept as it is.
                if (!browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_ApplicantPropertyLoc1_ddlState"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_ApplicantPropertyLoc1_ddlState",
                        ho.State, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    // A one tick pause after the state change gives the page time to react before
                    // the product list is read, since the product list is checked next for being
                    // disabled.
                    CF.WaitUsingTicks(1);
                }

                // As with the state, the product list is only set when it is enabled on the page.
                if (!browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_ApplicantPropertyLoc1_ddlProduct"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product / Form Type", LogFileName, false);
                    // Partial matching lets formType match an option whose text only contains it.
                    // The ID passed here is the tail of the full control ID rather than the full
                    // one used above.
                    if (browser.SelectListByIdSetBySelectionPartialMatch(
                        "_ApplicantPropertyLoc1_ddlProduct", formType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // This extra tick runs whether or not state or product were set, so the name
                // fields are never reached straight after a change event.
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // The first name is always sent, even when it is empty, unlike middle name and
                // second address line which are skipped when empty.
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_FirstName", client.NameFirst, "Highlight",
                    "Change") == "NoPage") return "Closed Unexpectedly";
                // The empty check also guards the Substring call; only the first character is
                // typed, so a middle name "Anne" becomes "A".
                if (!string.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_MiddleInitial",
                        client.NameMiddle.Substring(0, 1), "Highlight", "Change") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_LastName", client.NameLast, "Highlight",
                    "Change") == "NoPage") return "Closed Unexpectedly";

                // No phone entry happens when phoneNumber is null or empty. When it is present,
                // whichever of the two possible phone box IDs exists on the page is filled, the
                // first ID taking priority; if neither exists, nothing is typed.
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdExists("ContentPlaceHolderBody_ApplicantPropertyLoc1_Phone"))
                    {
                        //compatibility issue with IE11, if issue need to use runscript
                        if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_Phone",
                            phoneNumber, "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        //IE11 inconsistent performance setting phone #. Verifing. Setting via javascript if before does not work.
                        if (CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_Phone")) == "0")
                        {
                            // This fallback only runs when the digits-only reading of the box
                            // equals "0" after the normal set. An exception from the script call
                            // is logged and swallowed so a failed fallback does not stop the rest
                            // of the form.
                            try
                            {
                                // Backslashes are doubled before quotes are escaped; doing it the
                                // other way round would double the backslash just added before
                                // each quote and end the script's string early. For example an
                                // input of a\b'c becomes a\\b\'c inside the single-quoted literal.
                                string myScript = "document.getElementById('ContentPlaceHolderBody_ApplicantPropertyLoc1_Phone').value = '" + phoneNumber.Replace("\\", "\\\\").Replace("'", "\\'") + "';";
                                // A "NoPage" result from the script still ends the method, so only
                                // exceptions, not a closed page, are absorbed by the catch.
                                if (browser.RunScript(myScript) == "NoPage") return "Closed Unexpectedly";
                            }
                            catch (Exception ex)
                            {
                                // The message is written to the run's log file and execution
                                // continues with the date of birth.
                                Logging.writeLog("Error in Javascript call for phone number field: " + ex.Message, LogFileName);
                            }
                        }
                    }
                    else if (browser.TextBoxByIdExists("ContentPlaceHolderBody_ApplicantPropertyLoc1_InsHomePhone"))
                    {
                        //compatibility issue with IE11, if issue need to use runscript
                        if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_InsHomePhone",
                            phoneNumber, "Highlight", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                        //IE11 inconsistent performance setting phone #. Verifing. Setting via javascript if before does not work.
                        if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_InsHomePhone")))
                        {
                            // For this second box the check is that the box reads back empty
                            // rather than as "0"; a thrown exception is again only logged.
                            try
                            {
                                // Same escaping order as for the other phone box: backslashes
                                // first, then single quotes, so the value stays inside the quoted
                                // string.
                                string myScript = "document.getElementById('ContentPlaceHolderBody_ApplicantPropertyLoc1_InsHomePhone').value = '" + phoneNumber.Replace("\\", "\\\\").Replace("'", "\\'") + "';";
                                if (browser.RunScript(myScript) == "NoPage") return "Closed Unexpectedly";
                            }
                            catch (Exception ex)
                            {
                                // Logged and ignored, so the date of birth is still entered next.
                                Logging.writeLog("Error in Javascript call for phone number field: " + ex.Message, LogFileName);
                            }
                        }
                    }
                }
                // Date of birth, email and marital status are always sent, whatever their values,
                // with no existence or disabled checks.
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_BirthDate", dateOfBirth, "Highlight",
                    "PressTab") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName, false);
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_Email", client.EmailAddress, "Highlight",
                    "PressTab") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Personal Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_ApplicantPropertyLoc1_MaritalStatus",
                    maritalStatus, "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // The physical address lines, city and zip are always set from the client record;
                // only the second address line is optional.
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_ApplicantPhysicalAddress1", client.Address,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // The second line is skipped when null or empty, so the box keeps whatever the
                // page already holds.
                if (!string.IsNullOrEmpty(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_ApplicantPhysicalAddress2",
                        client.Address2, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_ApplicantPhysicalCity", client.City,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("_ApplicantPropertyLoc1_ApplicantPhysicalZip", client.Zip,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // A two tick pause precedes the mailing question, after all the physical address
                // fields have been changed.
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address for Policy", LogFileName, false);
                // The mailing list is set to "Yes" when the property address differs from the
                // client address and "No" when they are equal. The comparison is ordinal and case
                // sensitive, so "1 Main St" against "1 MAIN ST" selects "Yes".
                if (ho.Address != client.Address)
                {
                    if (browser.SelectListByIdSetBySelection(
                        "ContentPlaceHolderBody_ApplicantPropertyLoc1_IsMailingAddress", "Yes", "Highlight",
                        "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection(
                        "ContentPlaceHolderBody_ApplicantPropertyLoc1_IsMailingAddress", "No", "Highlight",
                        "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // The previous address section is entered only when preAddress has visible text.
                // Within it, only the second line is optional; city, state and zip are sent even
                // if they are empty.
                if (!string.IsNullOrWhiteSpace(preAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(
                        "ContentPlaceHolderBody_ApplicantPropertyLoc1_ApplicantPreviousResidenceAddress1", preAddress,
                        "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    // This check uses IsNullOrEmpty, so a second line of only spaces is still
                    // typed.
                    if (!string.IsNullOrEmpty(preAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(
                            "ContentPlaceHolderBody_ApplicantPropertyLoc1_ApplicantPreviousResidenceAddress2",
                            preAddress2, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_ApplicantPreviousResidenceCity"
                        , preCity, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(
                        "ContentPlaceHolderBody_ApplicantPropertyLoc1_ApplicantPreviousResidenceState", preState,
                        "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_ApplicantPropertyLoc1_ApplicantPreviousResidenceZip"
                        , preZip, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // Pause before adding the property location, after the applicant section is
                // complete.
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Add Location", LogFileName, false);
                // Adding a location creates the repeater row whose controls carry the _0 suffix
                // used by every property field below, so this click must come before any of them.
                if (browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationAdd"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // Three ticks let the new row render before its header is clicked.
                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Expanding Property Section", LogFileName, false);
                // The row is expanded by clicking its header so the property fields can be filled.
                if (browser.SpanByIdClick("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyLocationHeader_0", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName, false);
                // From here on the property record ho supplies the location, which may differ from
                // the applicant's own address entered earlier.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyAddress1_0", ho.Address,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // The second property address line is skipped when null, empty or whitespace.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Address 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyAddress2_0",
                        ho.Address2, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyCity_0", ho.City,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyZip_0", ho.Zip,
                    "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // Five ticks after the zip gives the site time to open its address prefill window,
                // which is checked for next.
                CF.WaitUsingTicks(5);
                // If the prefill frame can be attached, the first suggested address is chosen when
                // its button exists. Either way the wrapper is attached back to the quote site
                // page, so later IDs are looked up there and not inside the frame. If the frame
                // never appears, nothing changes.
                if (browser.FrameAttachByName("PropertyPrefillWindow"))
                {
                    if (browser.ButtonByIdExists("RepeaterPropertyPrefill_btnSelect_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Verified Address", LogFileName, false);
                        // Only the first suggestion, index 0, is ever chosen.
                        if (browser.ButtonByIdClick("RepeaterPropertyPrefill_btnSelect_0", "Highlight", "Change") ==
                            "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(5);
                    }
                    // The reattach call's result is not checked here.
                    browser.AttachToPageByURL("alliedtrustagents.com", AttachToPageTimeoutLength, true);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Property County", LogFileName, false);
                // County is set after the prefill step, which may have changed the location
                // fields.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PropertyCountyDropDown_0", ho.County
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Construction Year", LogFileName, false);
                // Construction year, type and foundation are always sent from the property record
                // and shared fields.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_ConstructionYear_0", ho.YearBuilt
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_Construction_0", construction
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_Foundation_0", foundation
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // Square footage goes to the per-location box when it exists, otherwise to the
                // page level total area box. When neither exists the value is not entered
                // anywhere.
                if (browser.TextBoxByIdExists("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_SquareFeet_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_SquareFeet_0", ho.SquareFeet
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.TextBoxByIdExists("ContentPlaceHolderBody_QuoteBody_txtTotalAreaSqFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_txtTotalAreaSqFt", ho.SquareFeet
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Stories, siding and the roof fields are set with no existence checks, so their
                // controls are expected to be on the page.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_NumberOfFloors_0", stories
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Exterior Siding", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_ExteriorSiding_0", siding
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_RoofShape_0", roofShape
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_RoofCovering_0", roofMaterial
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Replacement Year", LogFileName, false);
                // The roof and water heater replacement years are typed as given, with no check
                // that they are filled.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_RenovationRoofYear_0", roofYear
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Water Heater Replacement Year", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_RenovationWaterHeaterYear_0", waterHeaterYear
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // The water heater location control may be either a text box or a drop-down under
                // the same ID; the text box form is tried first. If neither exists, the location
                // is skipped.
                if (browser.TextBoxByIdExists("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FirstWaterHeaterLocation_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Location", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FirstWaterHeaterLocation_0", waterHeaterLocation
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SelectListByIdExists("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FirstWaterHeaterLocation_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Location", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FirstWaterHeaterLocation_0",
                        waterHeaterLocation, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // Residence type comes from the shared structureType value.
                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_Residence_0", structureType
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName, false);
                // Occupancy is always fixed to "Tenant" regardless of any input.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_Occupancy_0", "Tenant"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_BuildingUsage_0", usageType
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName, false);
                // Months occupied and rental term are both taken from shared values chosen
                // elsewhere.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_NumberOfMonthsOccupied_0", monthsOccupied
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Minimum Rental Term", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_NumberOfMonthsRented_0", rentalTerm
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Units in Firewall", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_NumberOfFamilyUnits_0", unitsInFirewall
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                // The purchase date is typed from the property record as a plain string.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_NewPurchaseClosingDate_0", ho.PurchaseDate
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Foreclosure or Short Sale", LogFileName, false);
                // This short sale control sits at the quote body level, not in the location
                // repeater, so it has no _0 suffix.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_IsShortSalePurchase", shortSaleForeclosure
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Continuous Coverage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasLapseInCoverage_0", continousCoverage
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Wood/Pellet Burning Stove", LogFileName, false);
                // Boolean property flags are mapped to the list texts "Yes" and "No".
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasWoodBurningStove_0", ho.WoodBurningStove ? "Yes" : "No"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Under Construction", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_IsUnderConstruction_0", ho.UnderConstruction ? "Yes" : "No"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Within 1000 Feet of Fire Hydrant", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_IsFireHydrantWithin_0", fireHydrant
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Payor", LogFileName, false);
                // The payor is "Mortgagee" only when ho.Mortgage is exactly "Yes"; null, empty,
                // whitespace, "yes" or any other text selects "Insured".
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_Payor_0", !string.IsNullOrWhiteSpace(ho.Mortgage) && ho.Mortgage == "Yes" ? "Mortgagee" : "Insured"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";



                infoBox.Update(browser.SafehWnd(), "Clicking Get Fire Department", LogFileName, false);
                // Getting the fire department can raise the same prefill window seen after the
                // zip, so the same attach, select and reattach steps follow.
                if (browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_GetFireDepartment_0", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(5);
                // The same handling as after the zip: choose the first suggestion if its button
                // exists, then return to the quote site page. If the frame is absent this is
                // skipped.
                if (browser.FrameAttachByName("PropertyPrefillWindow"))
                {
                    if (browser.ButtonByIdExists("RepeaterPropertyPrefill_btnSelect_0"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Verified Address", LogFileName, false);
                        if (browser.ButtonByIdClick("RepeaterPropertyPrefill_btnSelect_0", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(5);
                    }
                    browser.AttachToPageByURL("alliedtrustagents.com", AttachToPageTimeoutLength, true);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);

                // Coverage A is typed as is; Coverage C below is derived from it, so both read the
                // same coverageA value.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_DwellingCoverageLimit_0", coverageA
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                // Coverage B is chosen from the list by coverageBPct, not typed as an amount.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_OtherStructureCoverageLimit_0", coverageBPct
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                // Coverage C is not entered directly. CF.GetCoverageCByPercent turns coverageA and
                // coverageCPct into the text that is typed into the box.
                if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PersonalPropertyCoverageLimit_0", CF.GetCoverageCByPercent(coverageA, coverageCPct)
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                // Coverage D is again picked from a list by coverageDPct.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FairRentalAdditionLivingExpenseCoverageLimit_0", coverageDPct
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // The building code and fire protection discounts are set only when their lists
                // are enabled, so a disabled list keeps the site's own choice.
                if (!browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_BuildingCode_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_BuildingCode_0", IBHS
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                if (!browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FireProtection_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Prevention Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FireProtection_0", fireAlarm
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // The opening protection and secured community discounts are set without a
                // disabled check.
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection Discount", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_OpeningProtection_0", openingProtection
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Secured Community Discount", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasCommunitySecurity_0", gatedCommunity
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // Animal liability is set only when the list is enabled.
                if (!browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_AnimalLiabilityCoverageLimit_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_AnimalLiabilityCoverageLimit_0", dogLiability
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName, false);
                // Equipment breakdown is set unconditionally from the shared equipmentBreakdown
                // value.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_EquipmentBreakdownCoverageLimit_0", equipmentBreakdown
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // This fraud coverage list is touched only when the property asks for it and the
                // list is enabled; otherwise it keeps the page's default. The value sent is always
                // "Yes".
                if (ho.IdentityTheft && !browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasIdentityFraudCoverage_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasIdentityFraudCoverage_0", "Yes"
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Limited Foundation Coverage", LogFileName, false);
                // Limited foundation coverage is set from limitedFoundation with no conditions.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasFoundationCoverage_0", limitedFoundation
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi Coverage", LogFileName, false);
                // Fungi coverage uses partial matching, so fungusMold only needs to appear within
                // the option text.
                if (browser.SelectListByIdSetBySelectionPartialMatch("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FungiMoldCoverageLimit_0", fungusMold
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_LossAssessmentCoverageLimit_0", lossAssessment
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Non-Structural Hail Loss", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasNonStructuralHailLossCoverage_0", hailLoss
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                // Loss assessment, hail loss and ordinance or law are each set straight from their
                // shared values.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_OrdinanceOrLawCoverageLimit_0", lawOrdinance
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // Service line cover is added only when requested and the list is enabled, and
                // always at the fixed "$10,000" option.
                if (ho.ServiceLine && !browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasServiceLineCoverage_0"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line Endorsement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasServiceLineCoverage_0", "$10,000"
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump", LogFileName, false);
                // Water backup and sump is the last per-location field before the policy level
                // section.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_WaterBackupCoverageLimit_0", waterBackupAmount
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Expanding Policy Level Details Section", LogFileName, false);
                // The policy level section is opened by clicking a span found by its text, then
                // given two ticks to render before its lists are set.
                if (browser.SpanByTextClick("Policy Level Details"
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Personal Liability", LogFileName, false);
                // Personal liability and medical payments take the coverageE and coverageF values.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_LiabilityCoverageLimit", coverageE
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_MedicalCoverageLimit", coverageF
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // The e-delivery discount is only ever turned on here; when EPolicy is false the
                // list is left as the page has it.
                if (ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-Delivery Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_HasElectronicDeliveryOfDocumentsDiscount", "Yes"
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName, false);
                // The all other perils deductible is set from aopDeductible with no conditions.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_DeductibleAllOtherPerils", aopDeductible
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // The wind and hail deductible list is not always on the page. When it is present,
                // CheckWindHail runs before windHailDeductible is sent, so whatever it does
                // happens first; when absent, neither runs.
                if (browser.SelectListByIdExists("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_DeductibleWindHail"))
                {
                    CheckWindHail();
                    infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_DeductibleWindHail", windHailDeductible
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Insurance Score", LogFileName, false);
                // Insurance score and payment plan are the last policy level fields.
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_CreditScore", creditScore
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Payment Plan", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_PaymentPlan", billPlan
                    , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // Each claim gets its own loss history row; with an empty list no Add Claim click
                // happens.
                if (claimsList.Count > 0)
                {
                    // claimCount counts claims already entered, and every control ID below uses
                    // claimCount + 1 as its suffix, so the first claim uses _1 and the second uses
                    // _2.
                    var claimCount = 0;
                    foreach (QRFrontDoor.Claim claim in claimsList)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Add Claim", LogFileName, false);
                        // Add Claim is clicked once per claim and given one tick to create the row
                        // before its header is expanded.
                        if (browser.ButtonByValueClick("Add Claim", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), string.Format("Expanding Claim {0}", claimCount + 1), LogFileName, false);
                        if (browser.SpanByIdClick(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossHistoryHeader_{0}",
                            claimCount + 1), "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Property Claim {0}", claimCount + 1), LogFileName, false);
                        // The property selected for each loss is always the option "1".
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossPropertyId_{0}",
                            claimCount + 1), "1", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Name {0}", claimCount + 1), LogFileName, false);
                        // The named insured is built as first name, a space, then last name; the
                        // middle name is not included.
                        if (browser.TextBoxByIdSetValue(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossNamedInsured_{0}",
                            claimCount + 1), client.NameFirst + " " + client.NameLast, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Loss Type{0}", claimCount + 1), LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossType_{0}",
                            claimCount + 1), claim.ClaimDetail, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Loss Description {0}", claimCount + 1), LogFileName, false);
                        // The claim detail text fills the description box, the same value that was
                        // chosen as the loss type.
                        if (browser.TextBoxByIdSetValue(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossDescription_{0}",
                            claimCount + 1), claim.ClaimDetail, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Loss Date {0}", claimCount + 1), LogFileName, false);
                        // The loss date and amount are typed as the strings held on the claim.
                        if (browser.TextBoxByIdSetValue(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossDate_{0}",
                            claimCount + 1), claim.Date, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Excluded {0}", claimCount + 1), LogFileName, false);
                        // Every loss is marked as not excluded and matched to "Applicant", while
                        // the catastrophe and status lists follow the claim's own flags.
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_IsExcludedLoss_{0}",
                            claimCount + 1), "No", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Catastrophe {0}", claimCount + 1), LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_IsCatastropheLoss_{0}",
                            claimCount + 1), claim.CatastrophicLoss ? "Yes" : "No", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Total Loss Payment{0}", claimCount + 1), LogFileName, false);
                        if (browser.TextBoxByIdSetValue(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossAmountDisplay_{0}",
                            claimCount + 1), claim.Amount, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Match Type {0}", claimCount + 1), LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_LossMatchType_{0}",
                            claimCount + 1), "Applicant", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), string.Format("Setting Status {0}", claimCount + 1), LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(
                            string.Format("ContentPlaceHolderBody_QuoteBody_LossHistoryRepeaterPanel_LossHistoryRepeaterControl_StatusCode_{0}",
                            claimCount + 1), claim.Paid ? "Yes" : "No", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                        // Advanced only after the row is fully filled, so an early return leaves
                        // the count at the number of complete rows.
                        claimCount++;
                    }
                }
            }

            // In hands free mode the code presses Validate itself; otherwise the user is prompted
            // to check and validate. This part runs on every call, not only the first.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Validate", LogFileName, false);
                if (browser.ButtonByValueClick("Validate", "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";

                // The extra step runs only when creditPermission is exactly "Yes".
                if (creditPermission == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Order Insurance Score", LogFileName, false);
                    // The button with value "Validate" is clicked a second time before waiting.
                    if (browser.ButtonByValueClick("Validate"
                        , "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                    // The wait ends once no element with class loading-panel exists, when
                    // CF.ElapsedTime reaches 30 from this start, or when the user cancels quoting
                    // or moves to the next site.
                    DateTime startTime = DateTime.Now;
                    while (browser.DivByClassExists("loading-panel") && CF.ElapsedTime(startTime) < 30 &&
                        !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                }
                // Two more ticks are waited in hands free mode, with or without the credit step.
                CF.WaitUsingTicks(2);
            }
            else
            {
                // No click is made in this mode; the last argument of true is passed to the info
                // box only here.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Validate.", LogFileName, true);
            }
            // The premium wait starts timing here, after validation.
            DateTime startTime1 = DateTime.Now;
            // The premium label is read once before the loop, so a premium already shown skips the
            // wait entirely.
            theQuote = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium");
            // Polling continues while the payment plan list still exists, the premium label is
            // empty, and neither next site nor cancel has been requested. The page leaving the
            // quote form also ends the loop.
            while (browser.SelectListByIdExists("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_PaymentPlan") && string.IsNullOrEmpty(theQuote) &&
                !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // One tick per pass, then the label is read again.
                CF.WaitUsingTicks(1);
                theQuote = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium");
                if (handsFree)
                {
                    // In hands free mode any page message is checked each pass; a non-empty
                    // errortext ends the method with an empty string, leaving theQuote empty.
                    CheckForMessages(true);
                    if (!string.IsNullOrEmpty(errortext)) return "";
                    // After 60 by CF.ElapsedTime with no premium, a zero quote is recorded with
                    // the reason text, result is set to "Error", and the session is logged out and
                    // the browser closed.
                    if (CF.ElapsedTime(startTime1) > 60)
                    {
                        infoBox.Update(browser.SafehWnd(), "Error getting Premium", LogFileName, false);
                        CreateZeroQuote("Error getting Premium");
                        result = "Error";
                        browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
                        browser.Close();
                    }
                }
                else
                {
                    // When the user drives the page, messages are checked only until a decline has
                    // already been documented, so the same decline is not handled more than once.
                    if (!alreadyDocumentedDecline)
                    {
                        CheckForMessages(true);
                    }
                }
            }
            // Reached when a premium appears, the form page is gone, or the user cancels or skips;
            // the caller then reads theQuote.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // An empty string here means the page was not lost, whether or not a premium was
            // found.
            return "";
        }
    }
}
