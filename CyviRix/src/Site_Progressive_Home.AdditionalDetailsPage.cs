/*
 * Fills in the optional questions on the carrier's Additional Details page of a home quote and
 * then moves the browser on to the coverages step. On the first call only, each question is
 * answered from values already held in class fields, and only if its select list is present on the
 * page. After that it either clicks COVERAGES/BILL PLANS itself in hands-free mode or asks the
 * user to, then polls until the page's marker lists disappear or a global stop flag is raised. It
 * shares the AdditionalDetailsPageVisited flag with the rest of the class and appends text to
 * addDesc and pqMessages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Carrier Specific Functions 

        /// <summary>
        /// Returns an empty string both on normal completion and when a select or text-box call
        /// reports "NoPage"; only the open-water checkbox and the hands-free span click return
        /// "Closed Unexpectedly" on "NoPage". A caller therefore cannot tell a "NoPage" from most
        /// fields apart from success by the result alone.
        /// </summary>
        private string AdditionalDetailsPage()
        {
            // Each status update passes the browser window handle and LogFileName, so every step
            // is shown to the user and also written to the log.
            infoBox.Update(browser.SafehWnd(), "Additional Details Page", LogFileName);
            // The field-filling block runs at most once per page visit; on a repeat call the
            // method skips straight to the submit-and-wait part below.
            if (!AdditionalDetailsPageVisited)
            {
                CheckForPopups(0);
                // The flag is set before any field is touched, so an early "NoPage" return partway
                // through still counts as visited and a later call will not retry the remaining
                // fields.
                AdditionalDetailsPageVisited = true;
                // Each question follows the same pattern: test that the list exists, announce it,
                // select the stored value, and abandon the method with "" if the select call
                // returns "NoPage". Lists absent from the page are skipped silently.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FloorsAboveUnit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floors Above Unit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FloorsAboveUnit", floorsAboveUnit, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The prior-insurer id is kept in a local because it is used three times: to set,
                // read back and possibly override the selection.
                string priorID = "AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorInsurer";
                if (browser.SelectListByIdExists(priorID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Insurer", LogFileName);
                    // Unlike most lists here, the prior-insurer calls pass only the Highlight
                    // option.
                    if (browser.SelectListByIdSetBySelection(priorID, priorCarrier, new string[] { "Highlight" }) == "NoPage")
                        return "";
                    // Reads back what the page actually ended up selecting, which may differ from
                    // priorCarrier if the site has no exact entry for it.
                    string priorSelection = browser.SelectListByIdGetSelection(priorID);
                    // A blank result from GetPriorCarrierFromSiteMatch for the stored carrier and
                    // the page's selection makes the list fall back to "Other".
                    if (string.IsNullOrWhiteSpace(GetPriorCarrierFromSiteMatch(priorCarrier, priorSelection))) // Setting Prior Carrier with what is ont he Site and what was selected.
                    {
                        if (browser.SelectListByIdSetBySelection(priorID, "Other", new string[] { "Highlight" }) == "NoPage")
                            return "";
                    }
                }
                // CF.WaitUsingTicks pauses between selections; the pause length is set by its
                // argument, and not every pair of questions is separated by one.
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorLiabilityLimitsType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorLiabilityLimitsType", priorLiabilityLimit, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                // Only one of RenterOccupied and LeaseAgreement is answered: if RenterOccupied is
                // present, LeaseAgreement is not checked even if it also exists. Both take the
                // same leaseAgreement value.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_RenterOccupied"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Renter Occupied", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_RenterOccupied", leaseAgreement, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                else if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_LeaseAgreement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Lease Agreement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_LeaseAgreement", leaseAgreement, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                // The three-year reported-claims list is given nonWeatherClaims, the same value
                // used for the five-year non-weather list below.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ReportedClaimsCount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reported claims excluding wind, hail, or lightning in the past 3 years:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ReportedClaimsCount", nonWeatherClaims, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_NonWeatherReportedClaimsCount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of non-weather claims in the past 5 years:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_NonWeatherReportedClaimsCount", nonWeatherClaims, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WeatherReportedClaimsCount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of weather claims in the past 5 years:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WeatherReportedClaimsCount", weatherClaims, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                // YearsClaimFree takes nonWeatherClaimsYears, a separate field from the claim
                // counts above.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_YearsClaimFree"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of years without nonweather claim", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_YearsClaimFree", nonWeatherClaimsYears, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_NumberResidentsInHouse"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting number of household residents", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_NumberResidentsInHouse", numberOfResidents, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // No pause separates this question from the residents question before it.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorFloodLoss"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has there been a prior flood loss at the property?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorFloodLoss", floodLoss, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_MonthsOwnerOccupied"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_MonthsOwnerOccupied", monthsOwnerOccupied, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // A two-tick pause here, longer than the one-tick waits used elsewhere, precedes
                // the children count.
                CF.WaitUsingTicks(2);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ChildrenResidentCount"))
                {
                    // The children count is always set to the literal "0", not to a field value;
                    // it is checked again near the end of the block.
                    infoBox.Update(browser.SafehWnd(), "Setting Number of children in household", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ChildrenResidentCount", "0", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Occupancy is answered from usageType.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OccupancyType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OccupancyType", usageType, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WoodburningStoveFlag"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Woodburning Stove:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WoodburningStoveFlag", woodStove, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OpenFoundation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Open Foundation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OpenFoundation", openFoundation, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // ePolicy answers both this e-signature question and the paperless-preference
                // question further down.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IntendEsign"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-Signature", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IntendEsign", ePolicy, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OwnADog"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you own a dog", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OwnADog", anyDogs, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The animal count and animal type lists are filled independently of the dog
                // answer above, whenever each list exists.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnimalResidentCount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting How many dogs/animals are owned or kept?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnimalResidentCount", numberOfAnimals, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnimalType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Are any of the following animals owned or kept", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnimalType", ineligibleDogOwned, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The trampoline answer is derived from a boolean rather than a stored string:
                // ho.underwriting.Trampoline true gives "Yes", false gives "No".
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_TrampolineOnPremises"))
                {
                    string answer = "No";
                    if (ho.underwriting.Trampoline) answer = "Yes";
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline on Premises", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_TrampolineOnPremises", answer, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The open-water checkbox is only ever checked, never cleared: when
                // ho.OpenWaterExposure is false the checkbox is left as the page has it.
                if (ho.OpenWaterExposure)
                {
                    // This existence test and the check call pass NoRegEx, and the check call
                    // passes "Yes" along with Highlight.
                    if (browser.CheckBoxByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OpenWaterExposure", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Open Water Exposure", LogFileName);
                        if (browser.CheckBoxByIdCheck("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_OpenWaterExposure", new string[] { "Yes", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // This id lacks the ProductSpecificInformation_List_0 segment that the other ids
                // carry, so it targets a different part of the page's question list.
                if (browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_PaperlessPreference"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Apply Paperless and accept documents and bills delivered through e-mail?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_PaperlessPreference", ePolicy, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }

                // The roof loss-settlement choice is derived from state and deductible here: for
                // example ho.State "TX" with windHailDeductible "1%" selects "Roofing Materials
                // Payment Schedule", while "TX" with "2%" or any other state selects "Replacement
                // Cost". The state test is an exact, case-sensitive match.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting ACV Loss Settlement-Wind/Hail Losses to Roof:", LogFileName);
                    if (ho.State == "TX" && windHailDeductible.Contains("1%"))
                    {
                        if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement", "Roofing Materials Payment Schedule", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                            return "";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement", "Replacement Cost", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                            return "";
                    }
                }
                // The accredited-builder list is touched only when accreditedBuilder is exactly
                // "Yes", so any other value leaves the page's default in place.
                if (accreditedBuilder == "Yes")
                {
                    if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AccreditedBuilder"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                        if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AccreditedBuilder", accreditedBuilder, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                            return "";
                    }
                }
                // The retired question is answered from the retired field.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IsRetired"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Are you retired?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IsRetired", retired, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The same AcvLossSettlement list is set again here with roofLossSettlement, after
                // the retired question, so this later selection is the one left on the page when
                // the block finishes.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement"))
                {
                    // When the settlement is the payment-schedule option, a note is appended to
                    // both addDesc and pqMessages; the pqMessages copy ends in CRLF, the addDesc
                    // copy is padded with spaces.
                    if (roofLossSettlement == "Roofing Materials Payment Schedule")
                    {
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Loss Settlement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AcvLossSettlement", roofLossSettlement, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnyResidentsSmoke"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do any residents smoke?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_AnyResidentsSmoke", smokers, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Package policy is the only list set with a partial-match call, so packagePolicy
                // need only match part of an option's text.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PackagePolicy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Package Policy:", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PackagePolicy", packagePolicy, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Secured subdivision is answered from protectedSubdivision.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecuredSubdivision"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Subdivision:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecuredSubdivision", protectedSubdivision, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // From here the security and fire lists also require a non-blank value: a null,
                // empty or whitespace-only field skips the question and leaves the page default.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecuredCommunity") && !string.IsNullOrWhiteSpace(gatedCommunity))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecuredCommunity", gatedCommunity, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_BurglarProtection") && !string.IsNullOrWhiteSpace(burglarAlarm))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Protection:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_BurglarProtection", burglarAlarm, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FireProtection") && !string.IsNullOrWhiteSpace(fireAlarm))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FireProtection", fireAlarm, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FireProtectionSprinkler") && !string.IsNullOrWhiteSpace(sprinklers))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection (Sprinklers):", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_FireProtectionSprinkler", sprinklers, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Hardiplank siding is answered "Yes" only when construction is exactly
                // "Hardiplank Siding"; otherwise the list is not touched.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_HardiplankSiding") && construction == "Hardiplank Siding")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hardiplank Siding:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_HardiplankSiding", "Yes", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Home update is skipped when homeUpdateDiscount is blank; when it is "Yes" a
                // permit date field is filled as well.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_HomeUpdate") && !string.IsNullOrWhiteSpace(homeUpdateDiscount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Update:", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_HomeUpdate", homeUpdateDiscount, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                    if (homeUpdateDiscount == "Yes")
                    {
                        // A half-tick pause comes before the permit date field is filled; no
                        // existence check is made for the text box.
                        CF.WaitUsingTicks(0.5);
                        infoBox.Update(browser.SafehWnd(), "Setting Last Permit Date:", LogFileName);
                        // The permit date is built by fixing month and day to 01/01 and appending
                        // homeUpdateDiscountPermitYear as given, with no validation of the year.
                        if (browser.TextBoxByIdSetValue("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_LatestPermitDate", "01/01/" + homeUpdateDiscountPermitYear, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                            return "";
                    }
                }
                // Any openingProtection other than the exact string "None", including null or
                // empty, answers this list "Yes".
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WindowAndOpeningProtection") && openingProtection != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Window and Other Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WindowAndOpeningProtection", "Yes", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // Building code is answered "Yes" only when ho.BuildingCodeDiscount is exactly
                // "Yes".
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_BuildingCode") && ho.BuildingCodeDiscount == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_BuildingCode", "Yes", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The wind-mitigation group runs only when the form is on file and the secondary
                // water resistance list exists; the other four lists in the group are set without
                // their own existence checks, so the group relies on them appearing together.
                if (ho.HaveWindMitForm && browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecondaryWaterResistance"))
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_SecondaryWaterResistance", secondaryWaterResistance, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_RoofCovering", roofCovering, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_RoofDeckAttachment", roofDeckAttachment, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_RoofWallConnection", roofWallConnection, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                    // This sets the WindowProtection list to the openingProtection value itself,
                    // unlike the WindowAndOpeningProtection list above, which only ever gets
                    // "Yes".
                    infoBox.Update(browser.SafehWnd(), "Setting Window and Other Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_WindowProtection", openingProtection, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
                // The children count is set to "0" a second time only if the list exists and its
                // current selection reads blank, covering the case where it is empty after the
                // later fields have been answered.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ChildrenResidentCount") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ChildrenResidentCount")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of children in household", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_ChildrenResidentCount", "0", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage")
                        return "";
                }
            }
            // Runs on every call, including repeat calls after the visited flag has skipped the
            // fields.
            CF.WaitUsingTicks(1);
            // In hands-free mode the method clicks the COVERAGES/BILL PLANS span itself; a
            // "NoPage" result here returns "Closed Unexpectedly".
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked COVERAGES/BILL PLANS", LogFileName);
                if (browser.SpanByTextClick("COVERAGES/BILL PLANS", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                // Otherwise only a prompt is shown, and the user is expected to check the entries
                // and click; this is the only update call that passes the extra true argument.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click COVERAGES/BILL PLANS", LogFileName, true);
            }
            // Waits for the page to change by polling for two marker lists,
            // PriorLiabilityLimitsType and IntendEsign. The loop ends once both are gone, or when
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set. If neither list was on the
            // page to begin with, the loop is skipped entirely.
            while ((browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorLiabilityLimitsType") || browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IntendEsign")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Each pass checks for popups with an argument of 5, unlike the 0 used on entry.
                CheckForPopups(5);
                // The marker lists are tested again after the popup check so that CheckForError
                // runs only while the page is still showing.
                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorLiabilityLimitsType") || browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IntendEsign"))
                    CheckForError();
                // A one-tick pause between polls keeps the loop from spinning.
                CF.WaitUsingTicks(1);
            }
            // The empty string is returned whether the loop ended because the page moved on or
            // because a global stop flag was raised.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        #endregion
    }
}
