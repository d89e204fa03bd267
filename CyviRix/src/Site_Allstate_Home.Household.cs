/*
 * Fills in a property quote's household and occupants web page. It writes to the page through the
 * shared browser wrapper and, for a few enablement and dropdown checks, directly through the
 * underlying Selenium driver. Values come from fields of the partial class (client, ho,
 * policyEffectiveDate, phoneNumber, clList, Dogs and others), which must already be prepared
 * before the call. Data entry runs only on the first call, guarded by OccupantsVisited; every
 * later call skips straight to submitting the page and waiting for it to leave. Each field is
 * written only when the page shows it, and any wrapper call returning "NoPage" ends the method
 * with "Closed Unexpectedly".
 */
using System;
using System.Timers;
using System.Windows.Forms;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" after the page is submitted and its household fields are gone or quoting has
        /// moved on, and "Closed Unexpectedly" when a wrapper call reports "NoPage". The hands-free
        /// consent OK click instead returns "NoPage", so a caller must treat any non-empty result
        /// as a stop.
        /// </summary>
        string Household()
        {
            infoBox.Update(browser.SafehWnd(), "Household/Occupants Page", LogFileName);
            Logging.writeLog("Method: Household Start", LogFileName);

            //************************************************
            // Occupants begin
            //************************************************
            
            if (!OccupantsVisited)
            {
                // OccupantsVisited is set before any field is touched. If the method returns early
                // and is called again, it skips all entry and goes straight to the submit step, so
                // a second co-applicant row is never added.
                allianceSite = true;
                OccupantsVisited = true;
                // Button to Adjust Holiday Weekend Effective Date            
                if (browser.ButtonByIdExists("continue"))
                {
                    // The continue button sometimes shown first on this page is clicked, then
                    // three ticks are waited before the effective-date boxes are written.
                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(3);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                // The date is sliced by position: characters 0-1 go to month, 3-4 to day and 6-9
                // to year, so it must be ten characters with one separator after month and after
                // day. A shorter or null string throws inside Substring and the empty catch skips
                // the remaining parts, leaving any part already written in place.
                try
                {
                    browser.TextBoxByIdSetValue("mm_field", policyEffectiveDate.Substring(0, 2), "Highlight");
                    browser.TextBoxByIdSetValue("dd_field", policyEffectiveDate.Substring(3, 2), "Highlight");
                    browser.TextBoxByIdSetValue("yy_field", policyEffectiveDate.Substring(6, 4), "Highlight");
                }
                catch
                {
                }

                //Primary Occupant
                if (browser.SelectListByNameExists("occupantInfo[0].gender") && !string.IsNullOrWhiteSpace(client.Gender))
                {
                    // The primary occupant's gender is only chosen when the client has a non-blank
                    // value; otherwise the page's current selection stays.
                    infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName); if (browser.SelectListByNameSetBySelection("occupantInfo[0].gender", client.Gender, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("occupantInfo[0].maritalStatus"))
                {
                    // Marital status and the retired flag use the partial-match form of the select
                    // call, unlike gender and language, which use the exact one. The values come
                    // from the prepared maritalStatus and retireeOrHomemaker fields.
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName); if (browser.SelectListByNameSetBySelectionPartialMatch("occupantInfo[0].maritalStatus", maritalStatus, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("occupantInfo[0].retiredInd"))
                {
                    // "ForceChangeById" is passed here and on most later selects; those without it
                    // (gender, marital status) get only highlighting and no-regex matching.
                    infoBox.Update(browser.SafehWnd(), "Setting Occupant Retired or Homemaker", LogFileName); if (browser.SelectListByNameSetBySelectionPartialMatch("occupantInfo[0].retiredInd", retireeOrHomemaker, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("occupantInfo[0].preferredLanguage"))
                {
                    // Preferred language is fixed to "English" whenever the list is shown,
                    // regardless of any client data.
                    infoBox.Update(browser.SafehWnd(), "Setting Preferred Language", LogFileName); if (browser.SelectListByNameSetBySelection("occupantInfo[0].preferredLanguage", "English", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // Co-Applicant
                if (string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) == false &&
                    string.IsNullOrWhiteSpace(client.CoApplicantNameLast) == false &&
                    string.IsNullOrWhiteSpace(client.CoApplicantRelationship) == false &&
                    string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) == false)
                {
                    // A second occupant row is added only when the co-applicant's first name, last
                    // name, relationship and birth date are all non-blank. Every field in this
                    // block writes to index 1 of occupantInfo, starting one tick after the add
                    // click.
                    infoBox.Update(browser.SafehWnd(), "Clicked Add Another Occupant", LogFileName); if (browser.ButtonByValueClick("Add Another Occupant", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // The names typed come from coAppFirstName, coAppMiddleInitial and
                    // coAppLastName, not from the client fields that the guard above checks.
                    infoBox.Update(browser.SafehWnd(), "Setting Co App First Name", LogFileName); if (browser.TextBoxByNameSetValue("occupantInfo[1].firstName", coAppFirstName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(coAppMiddleInitial))
                    {
                        // The middle initial is optional: it is skipped when blank, and any
                        // exception while writing it is swallowed so the last name is still
                        // entered.
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Co App Middle Initial", LogFileName); 
                            if (browser.TextBoxByNameSetValue("occupantInfo[1].middleInitial", coAppMiddleInitial, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                        }
                        catch
                        {
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Co App Last Name", LogFileName); if (browser.TextBoxByNameSetValue("occupantInfo[1].lastName", coAppLastName, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    if (browser.SelectListByNameExists("occupantInfo[1].gender"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName); 
                        // Unlike the primary occupant, the co-applicant's gender is written
                        // without a blank check, whenever the list exists.
                        if (browser.SelectListByNameSetBySelection("occupantInfo[1].gender", client.CoApplicantGender, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Co App Date of Birth", LogFileName); 

                    // The birth date uses the same positional slicing as the effective date (0-1
                    // month, 3-4 day, 6-9 year). A malformed value throws and leaves later parts
                    // unwritten, but the block carries on.
                    try
                    {
                        browser.TextBoxByNameSetValue("occupantInfo[1].dobMM", client.CoApplicantDateOfBirth.Substring(0, 2), "Highlight", "NoRegEx");
                        browser.TextBoxByNameSetValue("occupantInfo[1].dobDD", client.CoApplicantDateOfBirth.Substring(3, 2), "Highlight", "NoRegEx");
                        browser.TextBoxByNameSetValue("occupantInfo[1].dobYYYY", client.CoApplicantDateOfBirth.Substring(6, 4), "Highlight", "NoRegEx");
                    }
                    catch
                    {
                    }

                    // The raw co-applicant marital status is mapped by GetMaritalStatus to the
                    // page's option text. The list is skipped when the page shows it disabled, so
                    // a value fixed by the page is not overwritten.
                    string tmpMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                    if (!browser.SelectListByNameIsDisabled("occupantInfo[1].maritalStatus"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Marital Status", LogFileName);
                        if (browser.SelectListByNameSetBySelection("occupantInfo[1].maritalStatus", tmpMaritalStatus, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }

                    // The co-applicant's retired flag is derived from client.Industry through
                    // GetIndustry. A result of exactly "Retired" or "Homemaker" gives "Yes", and
                    // anything else, including an unmapped value, gives "No".
                    string localIndustry = GetIndustry(client.Industry);
                    string homemakerRetired;
                    if (localIndustry == "Retired" || localIndustry == "Homemaker") homemakerRetired = "Yes";
                    else homemakerRetired = "No";

                    if (browser.SelectListByNameExists("occupantInfo[1].retiredInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupant Retired or Homemaker", LogFileName); 
                        if (browser.SelectListByNameSetBySelection("occupantInfo[1].retiredInd", homemakerRetired, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }

                    // The relationship is mapped by GetRelationship and, like marital status, only
                    // written when its list is not disabled.
                    string tmpRelationship = GetRelationship(client.CoApplicantRelationship);
                    if (!browser.SelectListByNameIsDisabled("occupantInfo[1].titleRelationshipCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Relationship", LogFileName); 
                        if (browser.SelectListByNameSetBySelection("occupantInfo[1].titleRelationshipCd", tmpRelationship, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    // When the page offers it, the co-applicant is marked as an additional insured
                    // ("Yes").
                    if (browser.SelectListByNameExists("occupantInfo[1].isAdditionalInsuredInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Insured", LogFileName); 
                        if (browser.SelectListByNameSetBySelection("occupantInfo[1].isAdditionalInsuredInd", "Yes", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    }
                    // The policy relationship is set to "Named Insured" without an existence
                    // check, so it is attempted whenever a co-applicant row was added.
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Relationship", LogFileName); if (browser.SelectListByNameSetBySelection("occupantInfo[1].policyRelationship", "Named Insured", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                
                // The first driver's license number goes to the primary occupant only when that
                // driver's first name equals the client's with an exact, case-sensitive string
                // comparison. An empty DriversList throws on index 0, and the catch skips the
                // whole step.
                try
                {
                    if (!string.IsNullOrWhiteSpace(QRGlobals.DriversList[0].LicenseNumber))
                    {
                        if (QRGlobals.DriversList[0].NameFirst == client.NameFirst)
                        {
                            if (browser.TextBoxByIdExists("occupantInfo[0].licenseNumberMasked"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Drivers License Number", LogFileName); if (browser.TextBoxByIdSetValue("occupantInfo[0].licenseNumberMasked", QRGlobals.DriversList[0].LicenseNumber, "Highlight", "NoRegEx", "ForceChangeById", "Password") == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                    }
                }
                catch
                {
                }
                // Accidents and violations for occupant index 1 are both answered "No". They sit
                // outside the co-applicant block, so they are written whenever the page shows
                // those lists, even without a co-applicant.
                if (browser.SelectListByNameExists("occupantInfo[1].accidentsInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Accidents", LogFileName); if (browser.SelectListByNameSetBySelection("occupantInfo[1].accidentsInd", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("occupantInfo[1].violationInLastThreeYearsInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Violations", LogFileName); if (browser.SelectListByNameSetBySelection("occupantInfo[1].violationInLastThreeYearsInd", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // The email is only written when the client has one and the box is present, so a
                // blank client email leaves the page value alone.
                if (!string.IsNullOrWhiteSpace(client.EmailAddress) && browser.TextBoxByNameExists("household.emailAddr"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName); if (browser.TextBoxByNameSetValue("household.emailAddr", client.EmailAddress, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.rentalUnitDormitory"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting  Is the rental unit a dormitory, military barracks, farm, nursing home or assisted living facility ? ", LogFileName); if (browser.SelectListByNameSetBySelection("household.rentalUnitDormitory", rentalUnitDormitory, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.businessActivityInd"))
                {
                    try
                    {
                        // The value selected is business from character 78 onward. A shorter or
                        // null string throws, and the catch leaves the list unchanged.
                        infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence?", LogFileName); if (browser.SelectListByNameSetBySelection("household.businessActivityInd", business.Substring(78), "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                    catch
                    {
                    }
                }
            
                // While a second phone row (communications[1]) exists, the page's own
                // clickedRemovePhone(1) script is run, followed by a page-complete wait and one
                // tick. This leaves a single phone row for the writes below. Exceptions are
                // swallowed, so the 30-unit limit from CF.ElapsedTime is what ends the loop if
                // removal keeps failing.
                DateTime start = DateTime.Now;
                while (browser.SelectListByNameExists("communications[1].phoneTypeCd") == true && CF.ElapsedTime(start) < 30) // Remove extra numbers
                {
                    try
                    {
                        browser.RunScript("clickedRemovePhone(1)");
                        browser.WaitForComplete(20);                    
                        CF.WaitUsingTicks(1);
                    }
                    catch
                    {
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                // The phone type always targets row 0, the row kept by the removal loop.
                if (browser.SelectListByNameSetBySelection("communications[0].phoneTypeCd", phoneType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    // Non-digits are stripped from phoneNumber, then the first three digits become
                    // the area code and the next seven the number. For example, "(123) 456-7890"
                    // gives "1234567890", which splits into "123" and "4567890". Fewer than ten
                    // digits throws in Substring and the catch skips the rest of the phone entry.
                    string tmp = CF.GetNumbersOnly(phoneNumber);
                    if (browser.TextBoxByNameSetValue("communications[0].areaCode", tmp.Substring(0, 3), "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByNameSetValue("communications[0].phoneNumber", tmp.Substring(3, 7), "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                catch
                {
                }
                
                if (browser.SelectListByNameExists("household.qualifyingMultiPolicy"))
                {
                    // Qualifying multi-line policies is always answered "None".
                    infoBox.Update(browser.SafehWnd(), "Setting Qualifying Multi-Line Policies", LogFileName); if (browser.SelectListByNameSetBySelection("household.qualifyingMultiPolicy", "None", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // New House add only
                try
                {
                    // If the number of losses show is visible and not grayed out, then we enter the number of claims
                    bool bNumLossesShow = false;
                    // The wrapper only reports whether the claims list exists, so its enabled
                    // state is read straight from the Selenium driver on the two driver-backed
                    // browser types. For any other browser type bNumLossesShow stays false and the
                    // claims section is skipped.
                    if (browser is AutomateChrome automateChrome)
                    {
                        var eleList = automateChrome._driver.FindElements(OpenQA.Selenium.By.Name("household.numLossesShow"));
                        bNumLossesShow = (eleList.Count > 0 && eleList[0].Enabled);
                    }
                    else if (browser is AutomateEdge automateEdge)
                    {
                        var eleList = automateEdge._driver.FindElements(OpenQA.Selenium.By.Name("household.numLossesShow"));
                        bNumLossesShow = (eleList.Count > 0 && eleList[0].Enabled);
                    }
                    // The claims count is written only when the list both exists and is enabled. A
                    // greyed-out list is left as the page set it.
                    if (browser.SelectListByNameExists("household.numLossesShow") && bNumLossesShow)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of claims in the past 5 years.", LogFileName); if (browser.SelectListByNameSetBySelection("household.numLossesShow", numberOfClaims, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        // Claim rows are filled only when numberOfClaims is not the exact string
                        // "0". Any other value, including an empty one, enters the loop over
                        // clList.
                        if (numberOfClaims != "0")
                        {
                            try
                            {
                                // If claims, then we enter claim info
                                for (int i = 0; i < clList.Count; i++)
                                {
                                    // Claim i in clList is written to claimInfo[i], so row indexes
                                    // follow list order from 0. The claim detail is mapped to the
                                    // page's loss-cause option text by GetClaimDetail.
                                    string tmpClaimType = GetClaimDetail(clList[i].ClaimDetail);
                                    
                                    infoBox.Update(browser.SafehWnd(), "Setting Type of Claim/Loss", LogFileName); if (browser.SelectListByNameSetBySelection("claimInfo[" + i.ToString() + "].allstateLossCauseCd", tmpClaimType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                                    
                                    // GetClaimDate2 turns the claim's date into the option text of
                                    // the lossDt select. An exception on any claim stops all
                                    // remaining claims, because the catch is outside the loop.
                                    string tmpClaimExpirationDate = GetClaimDate2(clList[i].Date);
                                    infoBox.Update(browser.SafehWnd(), "Setting Claim/Loss Date", LogFileName); if (browser.SelectListByNameSetBySelection("claimInfo[" + i.ToString() + "].lossDt", tmpClaimExpirationDate, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
                
                if (browser.SelectListByNameExists("household.highestEducationByInsuredOrSpouse"))
                {
                    // The prepared education value is selected for the insured-or-spouse education
                    // question whenever that list exists.
                    infoBox.Update(browser.SafehWnd(), "Setting Highest Level of Education Completed by Named Insured or Spouse", LogFileName); if (browser.SelectListByNameSetBySelection("household.highestEducationByInsuredOrSpouse", education, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                /*New Home*/
                if (browser.TextBoxByNameExists("household.numBoarders"))
                {
                    // Hands FREE Fix
                    if (!handsFree)
                    {
                        // Outside hands-free mode, a topmost modal FormFixEntry asks the operator
                        // for the occupant count. Only the digits of the typed text are kept in
                        // householdNumber.
                        infoBox.Update(browser.SafehWnd(), "Please enter the Number of Occupants including Children", LogFileName, true);
                        FormFixEntry FF = new FormFixEntry("");
                        FF.txtMessage.Text = "Number of Occupants including Children";
                        FF.lblEntry.Text = "";
                        FF.TopMost = true;
                        FF.ShowDialog();
                        householdNumber = CF.GetNumbersOnly(FF.txtEntry.Text);
                        FF = null;
                    }
                    else
                    {
                        // If co-app, then 2. Otherwise 1.
                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                            householdNumber = "2";
                        else
                            householdNumber = "1";


                        // In hands-free mode the count is "2" when the co-applicant's first and
                        // last names are both non-blank and "1" otherwise. The chosen value is
                        // appended to pqMessages so the automatic choice is reported with the
                        // quote.
                        pqMessages += "In order to get a premium, 'Number of Occupants including Children' was set to " + householdNumber + " in Allstate." + Environment.NewLine;
                    }

                    // It will not allow 0 or left blank
                    if (CF.GetNumbersOnly(householdNumber) == "0")
                        householdNumber = "1";
                    
                    // Before this write, a value whose digits are exactly "0" is replaced with
                    // "1". For example, an operator entry of "0" is sent as "1", while "3" passes
                    // through unchanged.
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Occupants including Children ", LogFileName); if (browser.TextBoxByNameSetValue("household.numBoarders", householdNumber, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.numDogs"))
                {
                    // The prepared dog count is selected first, because a non-"0" count is what
                    // the code relies on to fill the per-dog breed lists.
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Dogs kept on the premises", LogFileName); if (browser.SelectListByNameSetBySelection("household.numDogs", amountOfDogs, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";

                    // Added if the number of dogs is not 0, then a dog section will open  
                    if (amountOfDogs != "0")
                    {
                        // Each entry of Dogs is mapped by GetDogBreed and written to dogInfo[i] in
                        // enumeration order, with i counting from 0. Writing stops early only on a
                        // "NoPage" result.
                        int i = 0;
                        // Get the proper term from the drop down list

                        foreach (string dog in Dogs)
                        {
                            string tmpBreed = GetDogBreed(dog);
                            infoBox.Update(browser.SafehWnd(), "Setting Dog", LogFileName); if (browser.SelectListByNameSetBySelection("dogInfo[" + i.ToString() + "].dogTypeCd", tmpBreed, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";

                            i++;
                        }
                    }
                }
                if (browser.SelectListByNameExists("household.doesAnyoneSmoke"))
                {
                    // The smoker and company-or-estate answers come from the prepared smoker and
                    // companyOrEstate fields, each written only when its list exists.
                    infoBox.Update(browser.SafehWnd(), "Setting Does anyone in the Household smoke?", LogFileName); 
                    if (browser.SelectListByNameSetBySelection("household.doesAnyoneSmoke", smoker, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.addInsCoOrEstateInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the named insured a company or estate ?", LogFileName); 
                    if (browser.SelectListByNameSetBySelection("household.addInsCoOrEstateInd", companyOrEstate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.currentInsuranceBean.lengthTimeWithPreviousInsurer"))
                {
                    // When ho.CurrentlyInsured is anything but exactly "Yes", the shared
                    // continuousCoverage field is overwritten with "None". The length list is set
                    // to it, and the no-need indicator is answered "No" if shown. Because the
                    // field is changed, the following write repeats "None" and the company steps
                    // below are skipped.
                    if(ho.CurrentlyInsured != "Yes")
                    {
                        continuousCoverage = "None";
                        
                        if (browser.SelectListByNameSetBySelection("household.currentInsuranceBean.lengthTimeWithPreviousInsurer", continuousCoverage, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        if (browser.SelectListByNameExists("household.currentInsuranceBean.priorInsuranceNoNeedInd", "NoRegEx"))
                        {
                            if (browser.SelectListByNameSetBySelection("household.currentInsuranceBean.priorInsuranceNoNeedInd", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    // The length of continuous coverage is always written when the list exists,
                    // and its value decides whether the prior-carrier details that follow are
                    // entered.
                    infoBox.Update(browser.SafehWnd(), "Setting Length of continuous coverage:", LogFileName); if (browser.SelectListByNameSetBySelection("household.currentInsuranceBean.lengthTimeWithPreviousInsurer", continuousCoverage, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    if (continuousCoverage != "None")
                    {
                        try
                        {
                            // The carrier name is typed into the company search box, with a
                            // dispatched change event and a Tab press, then three ticks are waited
                            // for the company product list to respond.
                            infoBox.Update(browser.SafehWnd(), "Searching for company", LogFileName); if (browser.TextBoxByNameSetValue("household.currentInsuranceBean.companySearch", currentInsuranceCompany, "Highlight", "NoRegEx", "DispatchChange", "PressTab") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(3);
                            // If the company product list still reads "" or "Select One" after the
                            // search, a fallback choice is made directly through the Selenium
                            // driver.
                            if (browser.SelectListByNameExists("household.currentInsuranceBean.companyProductCd") && (browser.SelectListByNameGetSelection("household.currentInsuranceBean.companyProductCd") == "" || browser.SelectListByNameGetSelection("household.currentInsuranceBean.companyProductCd") == "Select One"))
                            {
                                CF.WaitUsingTicks(1);
                                try
                                {
                                    if (browser is AutomateChrome automateChrome)
                                    {
                                        var element = automateChrome._driver.FindElement(OpenQA.Selenium.By.Name("household.currentInsuranceBean.companyProductCd"));
                                        var oSelect = new OpenQA.Selenium.Support.UI.SelectElement(element);
                                        // The second option (index 1) is clicked, then the element
                                        // returned by Parent(element, 1, "*") is clicked. A list
                                        // with fewer than two options throws, and the catch leaves
                                        // the list as it was.
                                        oSelect.Options[1]?.Click();
                                        automateChrome.Parent(element, 1, "*")?.Click();
                                    }
                                    else if (browser is AutomateEdge automateEdge)
                                    {
                                        var element = automateEdge._driver.FindElement(OpenQA.Selenium.By.Name("household.currentInsuranceBean.companyProductCd"));
                                        var oSelect = new OpenQA.Selenium.Support.UI.SelectElement(element);
                                        oSelect.Options[1]?.Click();
                                        automateEdge.Parent(element, 1, "*")?.Click();
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // The voluntary-market question is answered "No" except when coverage
                            // is "Less than 6 months" or "Less than 1 year". For those two values
                            // the list is left untouched.
                            if (continuousCoverage != "Less than 6 months" && continuousCoverage != "Less than 1 year" && browser.SelectListByNameExists("household.currentInsuranceBean.priorInsuranceJUA"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Voluntary Market Insurer", LogFileName); if (browser.SelectListByNameSetBySelection("household.currentInsuranceBean.priorInsuranceJUA", "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            }
                            
                            infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);
                            // The prior policy expiration date is sliced like the other dates
                            // (0-1, 3-4, 6-9). These writes have no local catch, so a bad date
                            // jumps to the outer catch and also skips the second product-list
                            // check below.
                            browser.TextBoxByNameSetValue("household.currentInsuranceBean.expDateMM", ho.PropertyCurrentPolicyExpDate.Substring(0, 2), "Highlight");
                            browser.TextBoxByNameSetValue("household.currentInsuranceBean.expDateDD", ho.PropertyCurrentPolicyExpDate.Substring(3, 2), "Highlight");
                            browser.TextBoxByNameSetValue("household.currentInsuranceBean.expDateYYYY", ho.PropertyCurrentPolicyExpDate.Substring(6, 4), "Highlight");

                            // The product-list check is repeated after the date entry, with the
                            // same second-option-and-parent-click fallback, in case the first pick
                            // did not stick.
                            if (browser.SelectListByNameExists("household.currentInsuranceBean.companyProductCd") && (browser.SelectListByNameGetSelection("household.currentInsuranceBean.companyProductCd") == "" || browser.SelectListByNameGetSelection("household.currentInsuranceBean.companyProductCd") == "Select One"))
                            {
                                CF.WaitUsingTicks(1);
                                try
                                {
                                    if (browser is AutomateChrome automateChrome)
                                    {
                                        var element = automateChrome._driver.FindElement(OpenQA.Selenium.By.Name("household.currentInsuranceBean.companyProductCd"));
                                        var oSelect = new OpenQA.Selenium.Support.UI.SelectElement(element);
                                        oSelect.Options[1]?.Click();
                                        automateChrome.Parent(element, 1, "*")?.Click();
                                    }
                                    else if (browser is AutomateEdge automateEdge)
                                    {
                                        var element = automateEdge._driver.FindElement(OpenQA.Selenium.By.Name("household.currentInsuranceBean.companyProductCd"));
                                        var oSelect = new OpenQA.Selenium.Support.UI.SelectElement(element);
                                        oSelect.Options[1]?.Click();
                                        automateEdge.Parent(element, 1, "*")?.Click();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (browser.SelectListByNameExists("household.currentInsuranceBean.typeOfPriorPropertyInsurance"))
                {
                    // The prepared product name is selected as the type of prior property
                    // insurance, with a change event and Tab press after the selection.
                    infoBox.Update(browser.SafehWnd(), "Setting Type of prior property insurance", LogFileName); if (browser.SelectListByNameSetBySelection("household.currentInsuranceBean.typeOfPriorPropertyInsurance", product, "Highlight", "NoRegEx", "Change", "PressTab") == "NoPage") return "Closed Unexpectedly";
                }
                
                if (browser.SelectListByNameExists("household.autoPriorInsuranceBean.totalVehicleInTheHouseholdCd"))
                {
                    // Hands FREE Fix
                    if (!handsFree)
                    {
                        // Outside hands-free mode, the operator picks the vehicle count from a
                        // combo box placed by SetCoordinates. It is filled with the page list's
                        // own options and "1" is preselected, and the chosen text is what gets
                        // submitted.
                        infoBox.Update(browser.SafehWnd(), "Please select Total Vehicles in the Household:", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "select Total Vehicles in the Household:";
                        CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("household.autoPriorInsuranceBean.totalVehicleInTheHouseholdCd");
                        CB.lblEntry.Text = "Total Vehicles in the Household";
                        CB.cboComboBox.SelectedItem = "1";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        totalVehicles = CB.cboComboBox.Text;
                    }
                    else
                    {
                        // Hands-free mode always submits "1" for the vehicles in the household.
                        totalVehicles = "1";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Total Vehicles in the Household", LogFileName);
                    if (browser.SelectListByNameSetBySelection("household.autoPriorInsuranceBean.totalVehicleInTheHouseholdCd", totalVehicles, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByNameExists("household.autoPriorInsuranceBean.lengthWithCurrentInsurance"))
                {
                    // Hands FREE Fix
                    string tmpMaxYears = "";
                    // Maximum years with the prior carrier works the same way as the vehicle
                    // count. The operator dialog preselects "Less than 6 months", while hands-free
                    // mode submits "1 year".
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select Maximum Years With Current / Prior Carrier:", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Select Maximum Years With Current / Prior Carrier:";
                        CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("household.autoPriorInsuranceBean.lengthWithCurrentInsurance");
                        CB.lblEntry.Text = "Maximum Years With Current / Prior Carrier:";
                        CB.cboComboBox.SelectedItem = "Less than 6 months";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        tmpMaxYears = CB.cboComboBox.Text;
                    }
                    else
                    {
                        tmpMaxYears = "1 year";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Maximum Years With Current / Prior Carrier", LogFileName);
                    if (browser.SelectListByNameSetBySelection("household.autoPriorInsuranceBean.lengthWithCurrentInsurance", tmpMaxYears, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // The credit section is entered only when the credit-score list exists. With
                // runCredit it orders reports through the page; without it, it picks a fixed
                // credit value when the list is enabled.
                if (browser.SelectListByNameExists("household.creditScore")) // Credit Order
                {
                    if (runCredit) // Order LIS and CR
                    {
                        if (browser.ImageByAltExists("Order CR"))
                        {
                            // Clicking the "Order CR" image can open a consent question identified
                            // by the ordercr_1 radio button, which is handled only if it appears
                            // after one tick.
                            infoBox.Update(browser.SafehWnd(), "Clicked Order CR", LogFileName);
                            if (browser.ImageByAltClick("Order CR", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            
                            if (browser.RadioButtonByNameExists("ordercr_1"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Order Consumer Reports Confirmation ", LogFileName);

                                // "Y" is selected for consent. Hands-free mode then clicks the
                                // second "OK" button (index 1), while otherwise the operator is
                                // asked to confirm. The code then polls every 0.1 tick until the
                                // radio disappears or quoting moves on or is cancelled.
                                infoBox.Update(browser.SafehWnd(), "Selecting Order Consumer Reports", LogFileName);
                                if (runCredit)
                                { 
                                    ClickRadioButton("name", "ordercr_1", "Y");
                                    if (handsFree)
                                    {
                                        if (browser.ButtonByValueAndByIndexClick("OK", 1, "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Confirm that client consents to ordering consumer reports and Click OK to continue.", LogFileName, true);
                                    }
                                }
                                else
                                { 
                                    if (handsFree)
                                    {
                                        CreateZeroQuote("Allstate requires that customers be provided oral notice prior to ordering consumer reports. (Credit Permission must be set to 'Yes' in QR))");
                                        browser.ButtonByIdClick("cancel_button");
                                        browser.ButtonByTextClick("OK");
                                        browser.ForceClose();
                                    }
                                    else
                                    { 
                                        infoBox.Update(browser.SafehWnd(), "Allstate requires that customers be provided oral notice prior to ordering consumer reports. Enter Customer's Response and Click OK to continue.", LogFileName, true);
                                    }
                                }
                                while (browser.RadioButtonByNameExists("ordercr_1") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) CF.WaitUsingTicks(.1);
                            }
                        }
                        CF.WaitUsingTicks(1);
                        
                        // After consumer reports, the "Order LIS" image is clicked when present,
                        // followed by one tick.
                        if (browser.ImageByAltExists("Order LIS"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Order LIS", LogFileName); 
                            if (browser.ImageByAltClick("Order LIS", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    else if (browser.SelectListByNameIsDisabled("household.creditScore") == false)
                    {
                        // Without runCredit, an enabled credit list gets option "5" for the
                        // "Landlords" product. Otherwise it gets "3" for state "FL" or "SC" and
                        // "12" for every other state.
                        infoBox.Update(browser.SafehWnd(), "Setting Property Credit Information", LogFileName);
                        if (product == "Landlords")
                        {
                            if (browser.SelectListByNameSetBySelection("household.creditScore", "5", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (ho.State == "FL" || ho.State == "SC")
                            {
                                if (browser.SelectListByNameSetBySelection("household.creditScore", "3", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            }
                            else
                            {
                                if (browser.SelectListByNameSetBySelection("household.creditScore", "12", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                    }
                }
            }            
            //************************************************
            // Occupants end
            //************************************************
            
            if (handsFree)
            {
                // Hands-free mode submits by clicking "Continue to Dwelling >>". Otherwise the
                // operator is told to verify the entries and click it. This runs on every call,
                // including repeat calls that skipped the entry block.
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.ButtonByValueClick("Continue to Dwelling >>", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue to Dwelling >>", LogFileName, true);
            }

            // The page counts as not yet submitted while the continuous-coverage list or the email
            // box is still present. The loop has no time limit and ends only when both are gone or
            // QRGlobals.NextSite or QRGlobals.CancelQuoting becomes true.
            while ((browser.SelectListByNameExists("household.currentInsuranceBean.lengthTimeWithPreviousInsurer") || browser.TextBoxByNameExists("household.emailAddr")) && QRGlobals.NextSite != true && QRGlobals.CancelQuoting != true)
            {
                // Still on the household page; resubmit past the phone number warning
                if (handsFree && browser.TableCellByTextExists("Phone (Preferred): Possible invalid mobile phone number. Please validate mobile phone number and update if necessary.", "NoRegEx"))
                {
                    // In hands-free mode the page's mobile-phone validation warning blocks the
                    // first submit, so when that exact cell text is shown the continue button is
                    // clicked again.
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                    if (browser.ButtonByValueClick("Continue to Dwelling >>", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                // CheckForError runs on every pass, followed by a one-tick pause, so page errors
                // are handled while waiting for the page to leave.
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An up-to-90 wait for the next page to finish loading is made, and any exception from
            // it is swallowed so the method still logs its end and returns "".
            try { browser.WaitForComplete(90); } catch { }
            
            Logging.writeLog("Method: Household End", LogFileName);

            return "";
        }
    }
}
