/*
 * Fills in a policy information page of a web quoting form through a browser wrapper, then waits
 * for the form to move on. The field entry runs once per run, guarded by PolicyInfo2Visited. Every
 * step first posts a status line to infoBox, and the method returns "NoPage" as soon as any
 * browser call reports that result. It enters the birth date, the credit order choice, a prior
 * address when the client moved recently, the pet answers, domestic employees, self-employment and
 * a separate mailing address. After that it either clicks Next or asks the user to check the
 * entries, then polls until the page changes or quoting is stopped.
 */
namespace CyviRix
{
    using System;
    using System.Linq;
    using OpenQA.Selenium;

    public sealed partial class Site_Mercury_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Policy Info Page
        /// <summary>
        /// Returns "NoPage" when a browser step reports a lost page, otherwise an empty string once
        /// the wait loop ends.
        /// </summary>
        private string PolicyInfoPage2()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Info Page", LogFileName);
            if (!PolicyInfo2Visited)
            {
                // The flag is set before any field is written, so a call that returned "NoPage"
                // partway will skip all entry next time and go straight to the Next/wait part.
                PolicyInfo2Visited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByNameSetValue("DateOfBirth", client.DateOfBirth, "Highlight") == "NoPage") return "NoPage";

                // Only the exact string "Yes" selects OrderCredit_0. Any other value, null
                // included, selects OrderCredit_1 and may then set a credit level.
                if (client.CreditPermission == "Yes")
                {
                    if (RadioButtonByIdClick("OrderCredit_0", "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Order Credit", LogFileName);
                    if (RadioButtonByIdClick("OrderCredit_1", "Highlight") == "NoPage") return "NoPage";
                    // The pause gives the creditLevel list time to appear before it is probed. The
                    // list is set from estimatedCredit only if it exists.
                    CF.WaitUsingTicks(2);
                    if (browser.SelectListByNameExists("creditLevel", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Credit Level", LogFileName);
                        if (browser.SelectListByNameSetBySelection("creditLevel", estimatedCredit, "Highlight") == "NoPage") return "NoPage";
                    }
                }
                // A recent move answers the six-month residence question with Residence_1 and then
                // fills the prior address from the pre* fields.
                if (movedWithin6Months)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has the applicant resided at this address for more than six months?", LogFileName);
                    if (RadioButtonByIdClick("Residence_1", "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    // When the address inputs are not on the page, clicking the "Edit Address" div
                    // is expected to reveal them before AddressLine1 is written.
                    if (!browser.TextBoxByNameExists("AddressLine1", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Edit Address", LogFileName);
                        if (browser.DivByTextClick("Edit Address") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(2);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine1", preAddress, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    if (!String.IsNullOrEmpty(preAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("AddressLine2", preAddress2, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByNameSetValue("City", preCity, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    // preState is held as an abbreviation. CF.GetStateFromAbrev turns it into the
                    // value the State list is selected by.
                    string stateValue = CF.GetStateFromAbrev(preState);
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByNameSetBySelection("State", stateValue, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByNameSetValue("PostalCode", preZip, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    ClickValidate();
                    CF.WaitUsingTicks(2);
                    // The OK button is detected by a short id with regex matching but clicked by
                    // its full id with "NoRegEx".
                    if (browser.DivByIdExists("OKButton1", "UseRegEx"))
                    {

                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.DivByIdClick("SubmissionWizard-LOBWizardStepGroup-SubmissionWizard_PolicyInfoScreen-PolicyInfo_PanelSet-MailingDV-commonAddressInputSet-CommonAddressInputSet-OKButton1", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(2);
                    }
                }
                // The radio id is "DogsPetsQuestion_" followed by anyDogs, so anyDogs "0" targets
                // DogsPetsQuestion_0. It is clicked only if that radio exists.
                if (browser.RadioButtonByIdExists("DogsPetsQuestion_" + anyDogs, "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Are there any dogs or pets in the household?", LogFileName);
                    if (RadioButtonByIdClick("DogsPetsQuestion_" + anyDogs, "Highlight", "Change") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
                // Follow-up pet questions are answered only when anyDogs is "0". The
                // biting-history answer goes to dogsSubQuestion6 when it exists. Otherwise it is
                // clicked on dogsSubQuestion1 without an existence check.
                if (anyDogs == "0")
                {
                    if (browser.RadioButtonByIdExists("dogsSubQuestion6_" + bitingHistory, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Do any of the animals have a biting history?", LogFileName);
                        if (browser.ButtonByIdClick("dogsSubQuestion6_" + bitingHistory, "Highlight", "Change") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Do any of the animals have a biting history?", LogFileName);
                        if (browser.ButtonByIdClick("dogsSubQuestion1_" + bitingHistory, "Highlight", "Change") == "NoPage") return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Are any of the dogs or pets one of the following", LogFileName);
                    if (browser.ButtonByIdClick("dogsSubQuestion2_" + anyIneligibleDogBreeds, "Highlight", "Change") == "NoPage") return "NoPage";
                }
                // ResidenceEmployees is set to "1" only when the underwriting record marks a
                // domestic employee and the list is present.
                if (ho.underwriting.DomesticEmployee && browser.SelectListByNameExists("ResidenceEmployees", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Employees", LogFileName);
                    if (browser.SelectListByNameSetBySelection("ResidenceEmployees", "1", "Highlight") == "NoPage") return "NoPage";
                }
                if (browser.RadioButtonByIdExists("SelfEmploymentCheck_1", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Are any members of the household self-employed from home?", LogFileName);
                    if (RadioButtonByIdClick("SelfEmploymentCheck_1", "Highlight") == "NoPage") return "NoPage";
                }
                // The mailing-address block runs only when CF.GetNumbersOnly gives different
                // results for the client address and the property address. Equal results leave the
                // mailing fields untouched.
                if (CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Same as Property Address?", LogFileName);
                    if (RadioButtonByIdClick("MailingAddress_1", "Highlight") == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    if (browser.TextBoxByNameSetValue("AddressLine1", ho.Address, "Highlight") == "NoPage") return "NoPage";
                    // Line 2 is entered only when the property's record has a second line, which
                    // is the value written.
                    if (!String.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("AddressLine2", ho.Address2, "Highlight") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByNameSetValue("City", ho.City, "Highlight") == "NoPage") return "NoPage";
                    string stateValue = CF.GetStateFromAbrev(ho.State);
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    // Unlike the other mailing fields, the State list here is set with
                    // "DispatchChange".
                    if (browser.SelectListByNameSetBySelection("State", stateValue, "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByNameSetValue("PostalCode", ho.Zip, "Highlight") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                    ClickValidate();
                    if (browser.DivByTextExists("Address Standardization determined this address may have a possible apartment/unit number. Please verify and validate again", "DontRunSecondCheck"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("AddressLine2", "APT " + ho.Address2, "Highlight") == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                        ClickValidate();
                    }
                    // The OK div appears only in some validation outcomes, so it is clicked only
                    // when found.
                    if (browser.DivByIdExists("HomeOwnersInputSet-OKButton1", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                        if (browser.DivByIdClick("HomeOwnersInputSet-OKButton1", "Highlight") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(2);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Reason address is different", LogFileName);
                    // The reason for the differing address is always "Other", and the description
                    // box is also given "Other".
                    if (browser.SelectListByNameSetBySelection("diffAddress", "Other", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    if (browser.TextBoxByNameSetValue("MailingDV-description", "Other", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
                }
            }

            // In hands-free mode the method clicks Next itself. Otherwise the status line, with
            // its extra true argument, asks the user to verify and click Next. Either way the loop
            // below does the waiting.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                ClickNext("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }
            #endregion
            // The SelfEmploymentCheck_0 radio marks that this page is still showing. The loop
            // checks for errors once per tick until it disappears or the global NextSite or
            // CancelQuoting flag is set. If the radio never existed, the loop does not run at all.
            while (browser.RadioButtonByIdExists("SelfEmploymentCheck_0", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // The empty string tells the caller the page finished normally, as opposed to
            // "NoPage".
            return "";
        }
    }
}
