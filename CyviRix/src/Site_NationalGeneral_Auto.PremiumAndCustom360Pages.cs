/*
 * Fills in and steps through four pages of a carrier's web quoting flow with a browser-automation
 * wrapper: the premium result page, a customer search page, the named-insured page and the drivers
 * page. The page methods share state held on the partial class. That state includes per-page
 * visited flags, so each form is filled at most once, plus the applicant data (client, driversList
 * and the producer/occupation/previous-address fields) and the last saved premium in
 * SaveForInsert. Browser calls that return "NoPage" make a page method return "NoPage" at once; a
 * normal finish returns an empty string. After acting, most methods poll while the page's own
 * controls are still present, and stop early when QRGlobals.NextSite or QRGlobals.CancelQuoting is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRix.Automation;
using System.Runtime.CompilerServices;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        #region Pages

        /// <summary>
        /// Reads the premium from lblRatePremium, or from lblPIFAmount when that span is blank, and
        /// reduces it with GetNumbersAndDecimalOnly. It stores the quote in AQ and calls
        /// CreateQuote only when the value is not "0" and differs from SaveForInsert. SaveForInsert
        /// is a field that persists between calls, so coming back to the same premium does not
        /// insert it twice. The method then waits on the page until the premium changes or quoting
        /// is stopped, and always returns an empty string.
        /// </summary>
        string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            theQuote = browser.SpanByIdGetText("lblRatePremium");
            if (string.IsNullOrWhiteSpace(theQuote))
            {
                theQuote = browser.SpanByIdGetText("lblPIFAmount");
            }
            theQuote = GetNumbersAndDecimalOnly(theQuote);
            string term = GetNumbersOnly(browser.SelectListByIdGetSelection("ddlTermInMonths"));
            // Both guards matter: "0" means no usable premium was read, and equality with
            // SaveForInsert means this exact premium was already saved on an earlier call.
            if (theQuote != "0" && theQuote != SaveForInsert)
            {
                // SaveForInsert is updated before CreateQuote runs, so the same value is treated
                // as saved even if the insert step itself fails.
                SaveForInsert = theQuote;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The policy id is taken from the page header span, and the term comes from the
                // digits of the term dropdown's selected text.
                AQ.PolicyId = browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop");
                AQ.Term = term;
                AQ.PremiumText = SaveForInsert;
                // In hands-free mode the quote is saved, the session is logged out and the browser
                // is closed without user input. Otherwise the user is shown instructions before
                // and after CreateQuote, and logging out is left to them.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByIdClick("lblLogOut");
                    WaitUsingTicks(1);
                    WaitUsingTicks(1);
                    // The Exists check avoids calling Close on a browser that the logout has
                    // already ended.
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName,true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close " + CarrierName + " site to continue with next quote", LogFileName,true);
                }
            }
            // The loop keeps running while either BI coverage dropdown is on screen, which ties it
            // to this page. It exits when the user ends the site or quoting, or when a
            // recalculated nonzero premium differs from SaveForInsert. That new premium is not
            // saved in this call, but because SaveForInsert still holds the old value, a later
            // call to PremiumPage sees it as new and saves it.
            while ((browser.SelectListByIdExists("_ucSingleDDL_BI_ddlLimits", "UseRegEx") || browser.SelectListByIdExists("ctl00_MainContent_PriorPolicy_ddlBICoverage")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // One tick of waiting per pass keeps the loop from reading the page continuously.
                WaitUsingTicks(1);
                string theQuoteCheck = browser.SpanByIdGetText("lblRatePremium");
                if (string.IsNullOrWhiteSpace(theQuoteCheck))
                {
                    theQuoteCheck = browser.SpanByIdGetText("lblPIFAmount");
                }
                theQuoteCheck = GetNumbersAndDecimalOnly(theQuoteCheck);
                if (theQuoteCheck != SaveForInsert && theQuoteCheck != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Runs the customer search once: it types the first driver's first and last name and the
        /// client's zip, searches, then chooses to add a new customer. When the page has already
        /// been visited it only updates the info box and returns an empty string.
        /// </summary>
        string HomeCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Custom360 Home Page", LogFileName);
            if (!HomePage360CustomVisited)
            {
                // The flag is set before any field is filled. If a step returns "NoPage", the
                // search is therefore not retried on a later visit.
                HomePage360CustomVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting first name", LogFileName);
                // driversList[0] is used as the primary applicant throughout this class, so the
                // list must hold at least one driver.
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtFirstName", driversList[0].NameFirst, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting last name", LogFileName);
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtLastName", driversList[0].NameLast, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting zip code", LogFileName);
                if (browser.TextBoxByNameSetValue("ctl00$MainContent$txtZipCode", client.Zip, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                if (browser.ButtonByIdClick("MainContent_btnSearch", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                // Waits for the search postback to finish before the next button is clicked.
                browser.WaitForComplete();
                infoBox.Update(browser.SafehWnd(), "Clicking Add New Customer", LogFileName);
                if (browser.ButtonByIdClick("MainContent_btnAddNewClient", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            return "";
        }

        /// <summary>
        /// Fills the named-insured page once, guarded by GeneralInfoPageCustom360Visited. It covers
        /// producer, effective date, name, phones, email, birth date, gender, marital status,
        /// occupation, address, years at the address and, when the popup appears, a previous
        /// address. Each later call skips the form and goes straight to continuing and polling. The
        /// final loop stays on the page while the residential state dropdown is present, and
        /// handles the "select Next" prompt and the credit no-hit message.
        /// </summary>
        string GeneralInfoCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName);
            if (!GeneralInfoPageCustom360Visited)
            {
                GeneralInfoPageCustom360Visited = true;
                // A producer chosen earlier is reused directly. Otherwise one is picked from the
                // dropdown's entries, skipping index 0.
                if (string.IsNullOrWhiteSpace(producer))
                {
                    List<string> producerList = browser.SelectListByIdGetAllSelections2("MainContent_ucGeneralInformation_ddlProducer");
                    // With exactly two entries, the only choice after index 0 is index 1. It is
                    // picked and selected here without asking, then selected again below with
                    // extra change options.
                    if (producerList.Count == 2)
                    {
                        infoBox.Update(browser.SafehWnd(), "Only 1 Producer Available, going ahead and selecting the Producer", LogFileName);
                        producer = producerList[1];
                        if (browser.SelectListByIdSetBySelection("MainContent_ucGeneralInformation_ddlProducer",producer, "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        // With more than two entries, hands-free mode takes index 1 and
                        // interactive mode asks the user. With fewer than two entries, producer
                        // stays empty.
                        if (handsFree)
                        {
                            if (producerList.Count == 2) producer = producerList[1];
                            else if (producerList.Count > 2) producer = producerList[1];
                        }
                        else
                        {
                            producer = CustomPromptBox("More than 1 Producer available. Please Select the Producer Name", "Producer Name:", producerList);
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Selecting Producer", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucGeneralInformation_ddlProducer",producer, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ucGeneralInformation_ddlProducer",producer, "Highlight") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName);
                // The effective date comes from the effectiveDate field as already formatted. This
                // code does not convert it.
                if (browser.TextBoxByIdSetValue("MainContent_ucGeneralInformation_txtPolicyEffDate",effectiveDate, "Highlight", "Change") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtFirstName",driversList[0].NameFirst, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtMiddleName",driversList[0].NameMiddle, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtLastName",driversList[0].NameLast, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_lblSuffix",suffix, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                // Only the cell and alternate phones use the numbered control sets. The home phone
                // always fills the unnumbered set and does not advance the counter. For example,
                // with a home and a cell phone, the cell goes to ucPhoneNumber1. With a cell and
                // an alternate phone, the cell goes to ucPhoneNumber1 and the alternate to
                // ucPhoneNumber2. With only an alternate phone, it goes to ucPhoneNumber1.
                int phoneCounter = 1;
                if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && IsValidPhone(client.PhoneNumber))
                {
                    // The digits are split by fixed positions, so phoneFormat must hold at least
                    // ten characters or Substring throws. For "5551234567" the area code is "555",
                    // the prefix "123" and the line number "4567".
                    string phoneFormat = GetNumbersOnly(client.PhoneNumber);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter}", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtAreaCode", phoneFormat.Substring(0, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtPrefix", phoneFormat.Substring(3, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucPhoneNumber_txtLineNumber", phoneFormat.Substring(6, 4), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    // A short wait after the three number boxes, before the phone type dropdown is
                    // set.
                    WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter} type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucContactInfo_ucPhoneNumber_ddlPhoneType", "Home", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                if (!string.IsNullOrWhiteSpace(client.PhoneCell) && IsValidPhone(client.PhoneCell))
                {
                    // The same ten-digit split as the home phone, but written to the set numbered
                    // by phoneCounter.
                    string phoneFormat = GetNumbersOnly(client.PhoneCell);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter}", LogFileName);
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtAreaCode", phoneFormat.Substring(0, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtPrefix", phoneFormat.Substring(3, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtLineNumber", phoneFormat.Substring(6, 4), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter} type", LogFileName);
                    if (browser.SelectListByIdSetBySelection($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_ddlPhoneType", "Mobile", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    // After this, an alternate phone is written to the next numbered set.
                    phoneCounter++;
                }
                if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && IsValidPhone(client.PhoneNumberAlt))
                {
                    // Uses whatever number phoneCounter has reached: 2 if a cell phone was
                    // entered, otherwise 1.
                    string phoneFormat = GetNumbersOnly(client.PhoneNumberAlt);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter}", LogFileName);
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtAreaCode", phoneFormat.Substring(0, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtPrefix", phoneFormat.Substring(3, 3), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    if (browser.TextBoxByIdSetValue($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_txtLineNumber", phoneFormat.Substring(6, 4), "Highlight", "UseRegEx", "DispatchChange") == "NoPage") return "NoPage";
                    WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {phoneCounter} type", LogFileName);
                    if (browser.SelectListByIdSetBySelection($"MainContent_ucContactInfo_ucPhoneNumber{phoneCounter}_ddlPhoneType", "Mobile", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                // The email option has to be set to "Email Provided" before the address boxes are
                // filled. The same address is then typed into both the address and confirmation
                // boxes.
                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Option", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucContactInfo_ucEmailAddress_ddlEmailOption", "Email Provided", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucEmailAddress_txtEmailAddress",client.EmailAddress, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucContactInfo_ucEmailAddress_txtEmailAddressConfirmation",client.EmailAddress, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucNamedInsured_txtDateOfBirth", driversList[0].DateOfBirth, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                // Gender is set only when the first driver has one and the dropdown exists on this
                // version of the page.
                if (!string.IsNullOrWhiteSpace(driversList[0].Gender))
                {
                    if (browser.SelectListByIdExists("MainContent_ucNamedInsured_ddlGender"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                        if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlGender",driversList[0].Gender, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                    }
                }

                // GetMaritalStatus maps the stored status to the value used for the dropdown. The
                // result is applied only when the raw status is not blank.
                string maritalStatus = GetMaritalStatus(driversList[0].MaritalStatus);
                if (!string.IsNullOrWhiteSpace(driversList[0].MaritalStatus))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlMaritalStatus",maritalStatus, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                // When the first driver has an occupation, the occupation field's value is
                // selected. Otherwise the dropdown is set to "Other", so it is never left empty.
                if (!string.IsNullOrWhiteSpace(driversList[0].Occupation))
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlOccupation",occupation, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ucNamedInsured_ddlOccupation","Other", "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtAddress", client.Address, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtAddress2", client.Address2, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // Periods are removed before RemoveSpecialCharacters runs, so "St. Louis" becomes
                // "St Louis" at that point.
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtCity",RemoveSpecialCharacters(client.City.Replace(".","")), "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                // The state dropdown is skipped when the page has it disabled. Selecting into a
                // disabled list is not attempted.
                if (!browser.SelectListByIdIsDisabled("MainContent_ucResidentialAddress_ddlState"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
                    // client.State is passed through GetStateFromAbrev before the dropdown is set.
                    if (browser.SelectListByIdSetBySelection("MainContent_ucResidentialAddress_ddlState",GetStateFromAbrev(client.State), "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("MainContent_ucResidentialAddress_txtZipCode",client.Zip, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Years at residence", LogFileName);
                // Choosing years at address can open a previous-address popup. The two-tick wait
                // gives it time to appear before the visibility check.
                if (browser.SelectListByIdSetBySelection("MainContent_ddlYearsAtAddress",yearsAtResidence, "Highlight") == "NoPage") return "NoPage";
                WaitUsingTicks(2);
                if (browser.TextBoxByIdIsVisible("PopupContent_ucPreviousAddress_txtAddress"))
                {
                    // Needs the Chrome wrapper's direct element lookup to find the popup container
                    // and its Done button. The button is located before any field is typed, so a
                    // missing button throws before the popup is touched. The empty catch swallows
                    // any failure here, leaving the popup as it is and letting the method go on. A
                    // "NoPage" result still returns from inside the try.
                    if (browser is AutomateChrome automateChrome)
                    {
                        try
                        {
                            var dvPreviousAddress = automateChrome.FindElementById("div", "dvPreviousAddress");
                            var btnDone = dvPreviousAddress.FindElement(By.Id("btnDone"));
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Mailing Address", LogFileName);
                            if (browser.TextBoxByIdSetValue("PopupContent_ucPreviousAddress_txtAddress",previousAddress, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                            if (!string.IsNullOrWhiteSpace(previousAddress2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Mailing Address 2", LogFileName);
                                if (browser.TextBoxByIdSetValue("PopupContent_ucPreviousAddress_txtAddress2",previousAddress2, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                            if (browser.TextBoxByIdSetValue("PopupContent_ucPreviousAddress_txtCity",previousCity, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Selecting Previous State", LogFileName);
                            if (browser.SelectListByIdSetBySelection("PopupContent_ucPreviousAddress_ddlState", GetStateFromAbrev(previousState), "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Zip Code", LogFileName);
                            if (browser.TextBoxByIdSetValue("PopupContent_ucPreviousAddress_txtZipCode",previousZip, "Highlight", "ForceChangeById") == "NoPage") return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Clicking Done", LogFileName);
                            btnDone.Click();
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Hands-free mode clicks Continue itself. Interactive mode only shows a message, and
            // it warns about the previous address when the client moved within 60 days but none
            // was supplied.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                if (movedWithin60Days == "Yes" && string.IsNullOrWhiteSpace(previousAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Enter Previous Address and click Continue.", LogFileName, true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Verify entries and click Continue.", LogFileName, true);
                }
            }
            // The page counts as still showing while the residential state dropdown exists. Each
            // pass re-clicks Continue if the site asks to select Next, handles the credit no-hit
            // message, runs CheckForErrors and waits a tick.
            while (browser.SelectListByIdExists("MainContent_ucResidentialAddress_ddlState", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if(browser.SpanByTextExists("please select Next to continue","UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                    if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
                }
                string CreditReportError = browser.SpanByIdGetText("LblError");
                // The error text must match exactly as a substring. A different wording from the
                // site falls through to CheckForErrors only.
                if (CreditReportError.Contains("Credit was ordered, but we were unable to find any results. Please enter the Social Security Number and Reorder credit, or click Continue to proceed with a No Hit score."))
                {
                    // Hands-free mode accepts the no-hit score by clicking Continue. Interactive
                    // mode leaves the choice of entering an SSN or continuing to the user.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                        if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "No Credit Reports were able to be found, Please enter the Social Security Number and Reorder credit, or click Continue to proceed with a No Hit score.", LogFileName, true);
                    }
                }
                CheckForErrors();
                WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Makes the drivers grid match driversList, then continues or hands control to the user.
        /// All the grid work runs once, only under the Chrome wrapper. First the new-driver form,
        /// if shown, is filled for the primary driver. Next, grid rows are walked and each is
        /// either filled for a matching driver or deleted. Finally, drivers absent from the grid
        /// are added through the Add link. Afterwards the method polls the page and may click the
        /// Driver History tab.
        /// </summary>
        string DriversCustom360Page()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);
            if (!DriversPageVisited)
            {
                DriversPageVisited = true;

                if (browser is AutomateChrome)
                {
                    AutomateChrome automateChrome = browser as AutomateChrome;
                    bool found = false;
                    IWebElement table = null;
                    // -1 means no start row yet. 2 means the primary driver was just entered
                    // through the form, so row 1 is skipped. Otherwise the walk starts at row 1.
                    // Row 0 is never matched, and the count check below also leaves one row out.
                    int startRow = -1;
                    if (browser.TextBoxByIdExists("MainContent_txtLastName"))
                    {
                        SetDriverInfoCustom360(0);
                        startRow = 2;
                    }
                    // The grid's presence alone decides whether rows are walked. The name does not
                    // reflect any check for missing drivers.
                    var hasMissingDrivers = automateChrome._driver.FindElements(By.Id("MainContent_gvDrivers")).Count > 0;
                    if (hasMissingDrivers)
                    {
                        if (startRow == -1) startRow = 1;
                        int i = startRow;
                        // The table is located again on every pass, because filling or deleting a
                        // row reloads the grid and old element references cannot be reused.
                        while (true)
                        {
                            var driversTable = automateChrome._driver.FindElements(By.Id("MainContent_gvDrivers"));
                            if (driversTable.Count == 0)
                            {
                                break;
                            }
                            table = driversTable[0];
                            var driverTableRows = table.FindElements(By.TagName("tr"));
                            // The walk ends when the index passes the last row or the grid is
                            // gone.
                            if (i >= (driverTableRows.Count) || driverTableRows.Count == 0 || driversTable.Count == 0)
                            {
                                break;
                            }

                            bool success = false;
                            IWebElement selectedRow = null;
                            IReadOnlyCollection<IWebElement> rowTds = null;
                            string createdRow;

                            // If reading row i throws, the catch reads row i-1 instead and also
                            // marks success, so at most two attempts happen. An exception thrown
                            // inside the catch is not handled here and leaves the method.
                            for (int i2 = 0; i2 < 3 && !success; i2++)
                            {
                                try
                                {
                                    infoBox.Update(automateChrome.SafehWnd(), "Updating table", LogFileName);
                                    table = automateChrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                                    driverTableRows = table.FindElements(By.TagName("tr"));
                                    selectedRow = driverTableRows[i];
                                    rowTds = selectedRow.FindElements(By.TagName("td"));
                                    success = true;
                                }
                                catch
                                {
                                    infoBox.Update(automateChrome.SafehWnd(), "Updating table again", LogFileName);
                                    table = automateChrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                                    driverTableRows = table.FindElements(By.TagName("tr"));
                                    selectedRow = driverTableRows[i - 1];
                                    rowTds = selectedRow.FindElements(By.TagName("td"));
                                    success = true;
                                }
                            }
                            // Rows with fewer than two cells are passed over without matching or
                            // deleting.
                            if (rowTds.Count < 2)
                            {
                                i++;
                                continue;
                            }
                            createdRow = rowTds.ElementAt(0).Text.ToUpper();

                            found = false;
                            // A row matches a driver when its uppercased first cell contains both
                            // that driver's first and last names. The first matching list entry
                            // wins. A non-primary driver whose MaritalStatus is not exactly
                            // "Married" can never match. For example, a row "JANE DOE" belonging
                            // only to a single second driver Jane Doe ends with found false and is
                            // deleted.
                            for (int j = 0; j < driversList.Count; j++)
                            {
                                var driver = driversList[j];
                                string driverFirstName = driver.NameFirst.ToUpper();
                                string driverLastName = driver.NameLast.ToUpper();
                                if (createdRow.Contains(driverFirstName) && createdRow.Contains(driverLastName))
                                    found = true;
                                else
                                    found = false;
                                // if driver is not main applicant and marital status is not married skip
                                if (j != 0 && driver.MaritalStatus != "Married")
                                {
                                    found = false;
                                    continue;
                                }
                                // if driver is found then set the driver info
                                if (found)
                                {
                                    SetDriverInfoCustom360(j);
                                    break;
                                }
                            }
                            // An unmatched row is deleted, with one retry if the first attempt
                            // throws. The index is advanced only on a match, so after a delete the
                            // same row index is read again from a freshly located grid.
                            if (!found)
                            {
                                try
                                {
                                   DeleteDriver(selectedRow);
                                }
                                catch
                                {
                                    DeleteDriver(selectedRow);
                                }
                            }
                            else
                            {
                                i++;
                            }
                        }
                    }
                    // Collects the first-cell text of every data row, uppercased, for the
                    // missing-driver check below.
                    string resultsStringList = string.Empty;
                    try
                    {
                        table = automateChrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                    }
                    catch
                    {
                        table = null;

                    }
                    // If the grid is not found, Cancel is clicked to leave whatever form is
                    // showing, and the lookup is tried once more after two ticks. The table can
                    // still be null, in which case the add step is skipped.
                    if (table == null)
                    {
                        infoBox.Update(automateChrome.SafehWnd(), "Clicking Cancel", LogFileName);
                        browser.ElementByIdClick("MainContent_btnCancel");
                        WaitUsingTicks(2);
                        try
                        {
                            table = automateChrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                        }
                        catch
                        {

                        }
                    }
                    if (table != null)
                    {
                        try
                        {
                            int driversListed = table.FindElements(By.TagName("tr")).Count;
                            // Missing drivers are looked for only when the row count minus one
                            // differs from the driver count. For example, three rows (two drivers)
                            // against three drivers runs the check, while four rows against three
                            // drivers does too, but four rows against three... (four minus one
                            // equals three) does not.
                            if (driversListed - 1 != driversList.Count)
                            {
                                for (var i = 1; i < table.FindElements(By.TagName("tr")).Count; i++)
                                {
                                    var x = table.FindElements(By.TagName("tr"))[i];
                                    // Names are appended with no separator. The check below relies
                                    // on Contains, so "JOHN SMITH" is found inside "JOHN SMITHJANE
                                    // SMITH".
                                    resultsStringList += x.FindElements(By.TagName("td"))[0].Text.ToString().ToUpper();
                                }

                                bool selected = false;
                                int selectedIndex = -1;
                                // Each driver whose "FIRST LAST" is absent from the collected text
                                // is added: Add is clicked, two ticks pass, and the form is filled
                                // for that index. If the Add link is not present, that driver is
                                // skipped.
                                for (int i = 0; i < driversList.Count; i++)
                                {
                                    table = automateChrome._driver.FindElement(By.Id("MainContent_gvDrivers"));
                                    string driverName = driversList[i].NameFirst.ToUpper() + " " + driversList[i].NameLast.ToUpper();
                                    if (resultsStringList.Contains(driverName)) selected = false;
                                    else
                                    {
                                        selected = true;
                                        selectedIndex = i;
                                    }
                                    if (selected)
                                    {
                                        if (browser.LinkByTextExists("Add"))
                                        {
                                            // A lost page here returns "Closed Immediately" rather
                                            // than "NoPage".
                                            if (browser.LinkByTextClick("Add") == "NoPage") return "Closed Immediately";
                                            WaitUsingTicks(2);
                                            SetDriverInfoCustom360(selectedIndex);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any failure while checking or adding drivers is only reported in the
                            // info box, and the method goes on to the continue step.
                            infoBox.Update(browser.SafehWnd(), "Error checking for missing drivers: " + e.Message, LogFileName);
                        }
                    }
                }
            }
            CheckForErrors();
            if (handsFree)
            {
                // Hands-free mode saves and continues only when the relationship dropdown or the
                // drivers grid shows that the drivers page is still displayed.
                if (browser.SelectListByIdExists("MainContent_ddlRelationshipStatus", "UseRegEx") || browser.TableByIdExists("MainContent_gvDrivers"))
                {
                    ClickSaveButton(true);
                    WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ElementByIdClick("MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
                    CheckForErrors();
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver's page complete. Verify Entries and Click Continue to proceed.", LogFileName, true);
            }

            if (browser is AutomateChrome)
            {
                // Polls while the page still shows "Drivers" and the Continue control. Once
                // vehicle fields appear and the driver history page has not been visited, the
                // Driver History tab is clicked. The visited flag is not set here, so the click
                // can repeat on later passes.
                while (browser.SpanByTextExists("Drivers") && browser.TextBoxByIdExists("MainContent_btnContinue") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CheckForErrors();
                    WaitUsingTicks(1);
                    if (!DriverHistoryPageVisited && (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN") || browser.LinkByIdExists("ctl00_MainContent_btnEditGaragingAddress")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Driver History Tab", LogFileName);
                        if (browser.LinkByTextClick("Driver History", "Highlight", "UseRegEx") == "NoPage") return "NoPage";
                    }
                }
            }
            return "";
        }
        #endregion
    }
}
