/*
 * Fills two pages of an online quoting form through the class's browser wrapper, using client,
 * property and quote fields that the partial class shares. Applicant fills the applicant,
 * co-applicant, property address, effective date and dwelling fields once per visit, then saves.
 * It turns any recognised notification errors into a zero quote, and then either clicks Next
 * itself in hands-free mode or waits for the user. After that it handles the risk verification
 * overlay. ApplicantVerified re-enters birth dates, keeps clicking Next until the effective date
 * box is gone, and turns a "Coverage Not Available" popup into a zero quote. Visited flags on the
 * class make repeat calls skip steps that are already done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier
    {
        #region Applicant Page
        /// <summary>
        /// Returns "Closed Unexpectedly" when a field step's browser call reports "NoPage", and
        /// returns an empty string otherwise. A "NoPage" from the Save Quote click also returns an
        /// empty string. Each field step has the same shape: skip it when the source value is empty
        /// or the element id is absent, so a field the page lacks is not treated as an error.
        /// </summary>
        private string Applicant()
        {
            // The flag is set before any field is filled. If a step returns early, the next call
            // skips this whole section and goes straight to the risk verification check.
            if (ApplicantPageVisited == false)
            {
                infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);
                ApplicantPageVisited = true;

                if (!string.IsNullOrEmpty(client.Occupation) && browser.TextBoxByIdExists("txtApplicantOccupation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                    // Occupation and birth date are typed with the five-option set, while the
                    // co-applicant fields below are set by value with only "Highlight".
                    if (browser.TextBoxByIdTypeText("txtApplicantOccupation", client.Occupation, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //Occupation
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (!string.IsNullOrEmpty(client.DateOfBirth) && browser.TextBoxByIdExists("txtApplicantBirthDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Date of Birth", LogFileName);
                    if (browser.TextBoxByIdTypeText("txtApplicantBirthDate", client.DateOfBirth, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //txtApplicantBirthDate
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The co-applicant section runs only when both first and last names are present.
                // The first and last name checks inside therefore always pass, while middle name,
                // occupation and birth date are still guarded one by one.
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    #region CoApplicant Section
                    // Relationship, title and suffix come from the class fields
                    // insuredRelationship, coAppPrefix and coAppSuffix, not from client.
                    if (!string.IsNullOrEmpty(insuredRelationship) && browser.SelectListByIdExists("cboCoApplicantRelationship"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Relationship", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoApplicantRelationship", insuredRelationship, new[] { "Highlight" }) == "NoPage") //cboCoApplicantRelationship
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(coAppPrefix) && browser.SelectListByIdExists("cboCoApplicantTitle"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Title/Prefix", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoApplicantTitle", coAppPrefix, new[] { "Highlight" }) == "NoPage") //cboCoApplicantTitle
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && browser.TextBoxByIdExists("txtCoApplicantFirstName"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantFirstName", client.CoApplicantNameFirst, new[] { "Highlight" }) == "NoPage") //txtCoApplicantFirstName
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantNameMiddle) && browser.TextBoxByIdExists("txtCoApplicantMiddleName"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantMiddleName", client.CoApplicantNameMiddle, new[] { "Highlight" }) == "NoPage") //txtCoApplicantMiddleName
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantNameLast) && browser.TextBoxByIdExists("txtCoApplicantLastName"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantLastName", client.CoApplicantNameLast, new[] { "Highlight" }) == "NoPage") //txtCoApplicantLastName
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(coAppSuffix) && browser.SelectListByIdExists("cboCoApplicantSuffix"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName);
                        if (browser.SelectListByIdSetBySelection("cboCoApplicantSuffix", coAppSuffix, new[] { "Highlight" }) == "NoPage") //cboCoApplicantSuffix
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantOccupation) && browser.TextBoxByIdExists("txtCoApplicantOccupation"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Occupation", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantOccupation", client.CoApplicantOccupation, new[] { "Highlight" }) == "NoPage") //txtCoApplicantOccupation
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(client.CoApplicantDateOfBirth) && browser.TextBoxByIdExists("txtCoApplicantBirthDate"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date of Birth", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantBirthDate", client.CoApplicantDateOfBirth, new[] { "Highlight" }) == "NoPage") //txtCoApplicantBirthDate
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    // Unlike the other co-applicant fields, email is written whenever its box
                    // exists, whatever coAppEmailAddress holds.
                    if (browser.TextBoxByIdExists("txtCoApplicantEmail"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Email", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoApplicantEmail", coAppEmailAddress, new[] { "Highlight" }) == "NoPage") //txtCoApplicantEmail
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    #endregion
                }

                // When the mailing address matches the property and the checkbox exists, only the
                // box is ticked and no address field is typed. If either condition fails, the else
                // branch types the address fields instead.
                if (isMailingSameAsProperty == true && browser.CheckBoxByIdExists("chkCopyMailingAddress"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked the Same as Mailing Address Checkbox", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkCopyMailingAddress", new[] { "Highlight" }) == "NoPage") //chkCopyMailingAddress
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(ho.Address) && browser.TextBoxByIdExists("PropertyAddress_AddressLine1TextBox"))
                    {
                        if (!string.IsNullOrEmpty(ho.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Property Address and Unit Number into Address Line 1", LogFileName);
                            if (browser.TextBoxByIdSetValue("PropertyAddress_AddressLine1TextBox", ho.Address + " " + ho.Address2, new[] { "Highlight" }) == "NoPage") //Address1
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Property Address into Address Line 1", LogFileName);
                            if (browser.TextBoxByIdSetValue("PropertyAddress_AddressLine1TextBox", ho.Address, new[] { "Highlight" }) == "NoPage") //Address1
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                        
                    }
                    if (!string.IsNullOrEmpty(ho.Address2) && browser.TextBoxByIdExists("PropertyAddress_AddressLine2TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("PropertyAddress_AddressLine2TextBox", ho.Address2, new[] { "Highlight" }) == "NoPage") //Address2
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    // Zip, state and county are set in this order. State and county use selection,
                    // while city below uses value.
                    if (!string.IsNullOrEmpty(ho.Zip) && browser.TextBoxByIdExists("PropertyAddress_ZipCodeTextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("PropertyAddress_ZipCodeTextBox", ho.Zip, new[] { "Highlight" }) == "NoPage") //ZipCode
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    // The state list is only touched when ho.State has text and the dropdown
                    // exists.
                    if (!string.IsNullOrEmpty(ho.State) && browser.SelectListByIdExists("PropertyAddress_StateDropDownList"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("PropertyAddress_StateDropDownList", ho.State, new[] { "Highlight" }) == "NoPage") //Selection
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (!string.IsNullOrEmpty(ho.County) && browser.SelectListByIdExists("PropertyAddress_CountyDropDownList"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property County", LogFileName);
                        if (browser.SelectListByIdSetBySelection("PropertyAddress_CountyDropDownList", ho.County, new[] { "Highlight" }) == "NoPage") //Selection
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }
               
                //City List is generated on load so we need to check before setting to make sure it made it before setting it.
                if (!string.IsNullOrEmpty(ho.City) && browser.SelectListByIdExists("PropertyAddress_CityDropDownList") && browser.SelectListByIdGetSelectionValue("PropertyAddress_CityDropDownList") != city)
                {
                    // ho.City only gates this step; the value compared and selected is the class
                    // field city. When the current selection already equals city, nothing is set.
                    infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName);
                    if (browser.SelectListByIdSetByValue("PropertyAddress_CityDropDownList", city, new[] { "Highlight" }) == "NoPage") //List
                    {
                        return "Closed Unexpectedly";
                    }
                }

                //Effective Date
                if (browser.TextBoxByIdExists("txtEffectiveDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    // The effective date is written whenever the box exists, using the
                    // "UseJavaScript" option and policyEffectiveDateYMD with no emptiness check.
                    if (browser.TextBoxByIdTypeText("txtEffectiveDate", policyEffectiveDateYMD, new[] { "Highlight", "UseJavaScript" }) == "NoPage") //policyEffectiveDateYMD
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Year built and square feet use TextBoxByIdSetValue with the same five-option set
                // that occupation uses with TextBoxByIdTypeText.
                if (!string.IsNullOrEmpty(ho.YearBuilt) && browser.TextBoxByIdExists("txtYearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtYearBuilt", ho.YearBuilt, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //txtYearBuilt
                    {
                        return "Closed Unexpectedly";
                    }
                }
                if (!string.IsNullOrEmpty(ho.SquareFeet) && browser.TextBoxByIdExists("txtTotalSquareFeet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtTotalSquareFeet", ho.SquareFeet, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //txtTotalSquareFeet
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Occupancy is chosen by option value, not by the visible selection.
                if (!string.IsNullOrEmpty(occupancyType) && browser.SelectListByIdExists("cboOccupancyType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                    if (browser.SelectListByIdSetByValue("cboOccupancyType", occupancyType, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //selectList
                    {
                        return "Closed Unexpectedly";
                    }
                }

                #region Check Annual Rental if Yes check if checked if No Check If Checked
                // radioButtonId and isChecked carry the outcome of the first click attempt into
                // the fallback below. isChecked stays false when the click throws, or when
                // annualRental is neither "Yes" nor "No".
                string radioButtonId = ""; //store the button id
                bool isChecked = false;
                if (!String.IsNullOrEmpty(annualRental))
                {
                    if (annualRental == "Yes")
                    {
                        // Suffix _0 is the Yes button of the pair; _1 below is No.
                        radioButtonId = "ynAnnualTenant_0";

                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Yes on Annual Tenant Radio Button ", LogFileName);
                            if (RadioButtonByIdClick(radioButtonId) == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            isChecked = browser.RadioButtonByIdChecked(radioButtonId);
                        }
                        catch (Exception ex)
                        {
                            // The exception is only logged. Control falls through to the fallback
                            // with isChecked still false, so a failed click gets another try.
                            Logging.writeLog("Exception Error while Clicking Radiobutton with id of " + radioButtonId + "." + ex.Message, LogFileName);
                        }
                    }
                    else if (annualRental == "No")
                    {
                        try
                        {
                            radioButtonId = "ynAnnualTenant_1";

                            infoBox.Update(browser.SafehWnd(), "Clicking No on Annual Tenant Radio Button", LogFileName);
                            if (RadioButtonByIdClick(radioButtonId) == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                            isChecked = browser.RadioButtonByIdChecked(radioButtonId);
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Exception Error while Clicking Radiobutton with id of " + radioButtonId + "." + ex.Message, LogFileName);
                        }
                    }


                    // The fallback runs only when the first attempt did not confirm a checked
                    // button.
                    if (isChecked == false)
                    {
                        // The state is read again before retrying, so a click that registered
                        // after the first read is not repeated.
                        if (browser.RadioButtonByIdChecked(radioButtonId) == false)
                        {
                            infoBox.Update(browser.SafehWnd(), "RadioButton by id " + radioButtonId + " was reviewed and click failed. Trying again using Javascript.", LogFileName);

                            // The JavaScript retry exists only for the Chrome wrapper. It calls
                            // the element's click() in the page through the driver's
                            // IJavaScriptExecutor; other browsers skip the retry entirely.
                            if (browser is AutomateChrome chrome)
                            {
                                var jse = ((IJavaScriptExecutor)chrome._driver);
                                jse.ExecuteScript("document.getElementById('" + radioButtonId + "').click();");

                                if (browser.RadioButtonByIdChecked(radioButtonId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Confirmed RadioButton by id \"" + radioButtonId + "\" using javascript was successfully clicked.", LogFileName);
                                }
                                else
                                {
                                    Logging.writeLog("Confirmed RadioButton by id \"" + radioButtonId + "\" using a javascript click has failed.", LogFileName);

                                    infoBox.Update(browser.SafehWnd(), "Clicking \"" + annualRental + "\"", LogFileName);
                                    // As a last resort it clicks a span whose text equals
                                    // annualRental, meaning the visible "Yes" or "No" label.
                                    if (browser.SpanByTextClick(annualRental, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Save Quote Button", LogFileName);
                // The save must happen before the notification scan below, because the scan reads
                // the messages the save produces.
                if (browser.ButtonByIdClick("SaveQuoteButton", new[] { "Highlight" }) == "NoPage")
                {
                    return "";
                }

                CF.WaitUsingTicks(2);

                // The error scan runs only for the Chrome wrapper. Each notification-messages
                // element that holds list items yields one message that starts with "Errors found.
                // ", followed by whichever of the two known texts appear. An unrecognised item
                // adds nothing, leaving only the prefix.
                if (browser is AutomateChrome ch)
                {
                    if (ch._driver.FindElements(By.ClassName("notification-messages")).Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> elList = ch._driver.FindElements (By.ClassName("notification-messages"));

                        for (int l = 0; l < elList.Count; l++)
                        {
                            if (elList[l].FindElements(By.TagName("li")).Count > 0)
                            {
                                string tempMessages = "Errors found. ";

                                // The li elements are queried again on each pass and for each
                                // check, so the count and the items come from the live page.
                                for (int j = 0; j < elList[l].FindElements(By.TagName("li")).Count; j++)
                                {
                                    if (elList[l].FindElements(By.TagName("li"))[j].Text.Contains("Co-applicant must be older than 18."))
                                    {
                                        tempMessages += "Co-applicant must be older than 18. ";
                                    }

                                    if (elList[l].FindElements(By.TagName("li"))[j].Text.Contains("Tenant occupied dwellings must be leased on an annual basis"))
                                    {
                                        tempMessages += "Tenant occupied dwellings must be leased on an annual basis. ";
                                    }
                                }

                                // Hands-free mode records the zero quote, closes the dialog, marks
                                // the quote invalid and closes the browser. Otherwise it records
                                // the zero quote and blocks until the URL leaves the quoting site
                                // or the global NextSite or CancelQuoting flag is raised. This
                                // happens once for each container that holds items.
                                if (handsFree == true)
                                {
                                    infoBox.Update(browser.SafehWnd(), tempMessages + " - Closing Universal PC to continue with next quote", LogFileName);
                                    CreateZeroQuote(tempMessages);
                                    browser.CloseDialogNoTitle();
                                    valid = false;
                                    browser.Close();
                                }
                                else
                                {
                                    CreateZeroQuote(tempMessages);
                                    infoBox.Update(browser.SafehWnd(), tempMessages + " - Close Universal PC to continue with next quote", LogFileName, true);
                                    while (browser.GETURL().Contains("atlasbridge.com") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                                        CF.WaitUsingTicks(1);
                                }
                            }
                        }
                    }
                }
                
                //Go to next page if in handsfree mode
                if (handsFree == true)
                {
                    // Hands-free mode clicks Next without waiting and without checking the result;
                    // the dialog check and CheckForErrors below cover the outcome.
                    infoBox.Update(browser.SafehWnd(), "Applicant Page Completed and Saved. Property was Verified.  Clicked Next", LogFileName);
                    browser.ButtonByIdClick("NextPageButton", new[] { "Highlight", "NoWait" });

                    CF.WaitUsingTicks(1);

                    // A webpage message dialog after Next is treated as a rejection. Its text
                    // becomes the zero quote reason, and the quote is marked invalid and the
                    // browser closed.
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        string message = browser.GetDialogText(browser.Title);
                        CreateZeroQuote(message);
                        browser.CloseDialogNoTitle();
                        valid = false;
                        browser.Close();
                    }

                    CheckForErrors();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Applicant Page Completed and Saved. Click Next", LogFileName, true);
                    // In interactive mode it waits one tick at a time, running CheckForErrors on
                    // each tick. The wait lasts while Next is shown and the overlay's Accept
                    // button has not appeared, ending when the user moves on, the overlay opens,
                    // or a global flag is set.
                    while (browser.ButtonByIdExists("NextPageButton") == true && browser.ButtonByIdExists("AcceptButton") == false && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                    {
                        CF.WaitUsingTicks(1);

                        CheckForErrors();
                    }
                    // Clearing the flag makes the overlay section below run in this same call,
                    // right after the user clicks Next.
                    RiskDataVerificationPageVisited = false;
                }

            }
            #region Risk Verification
            // This section runs whenever the flag is false, whether it was cleared just above or
            // by other class code, and it can run on calls that skip the applicant section.
            if (RiskDataVerificationPageVisited == false)
            {
                infoBox.Update(browser.SafehWnd(), "Risk Data Verification Overlay", LogFileName);
                // territoryCode is cleared first, so a page without the box leaves it empty rather
                // than holding an earlier value.
                territoryCode = "";
                if (browser.TextBoxByIdExists("txtTerritoryCode", new[] { "NoRegEx" }))
                {
                    // The box's raw value passes through CF.GetNumbersOnlyOrReturnEmpty before it
                    // is stored and logged.
                    territoryCode = CF.GetNumbersOnlyOrReturnEmpty(browser.TextBoxByIdGetValue("txtTerritoryCode", new[] { "NoRegEx" }));
                    Logging.writeLog("Territory Code detected in site: " + territoryCode, LogFileName);
                }

                if (browser.ButtonByIdExists("AcceptButton"))
                {
                    if (handsFree == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Risk Data Overlay Completed. Clicked Accept Button", LogFileName);
                        if (browser.ButtonByIdClick("AcceptButton") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                        // The flag is set only when the Accept button was present. If the overlay
                        // has not appeared yet, the flag stays false and this section is tried
                        // again on the next call.
                        RiskDataVerificationPageVisited = true;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Risk Data Overlay Completed. Click Accept Button", LogFileName, true);
                        // Interactive mode waits until the user's click removes the Accept button
                        // or a global flag stops quoting, then marks the overlay done.
                        while (browser.ButtonByIdExists("AcceptButton") == true && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                            CF.WaitUsingTicks(1);
                        RiskDataVerificationPageVisited = true;
                    }
                }
            }
            #endregion

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        #endregion

        #region Applicant Verified
        /// <summary>
        /// Returns an empty string on every path, including after a "NoPage". Its effect is seen
        /// only in the browser, in valid, in result and in the recorded quotes.
        /// </summary>
        string ApplicantVerified()
        {
            // As in Applicant, the flag is set first, so the birth dates and the first Next click
            // happen once. The retry loop and dialog check below run on every call.
            if (ApplicantVerifiedPage == false)
            {
                infoBox.Update(browser.SafehWnd(), "Applicant Verified", LogFileName);
                ApplicantVerifiedPage = true; 

                //Verify DOB while waiting for Effective Date.
                if (browser.TextBoxByIdExists("txtPriBirthDate_Input"))
                {
                    // The primary birth date is typed whenever its box exists. The co-applicant
                    // one below also needs a non-blank CoApplicantDateOfBirth.
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Date of Birth", LogFileName);                        
                    if (browser.TextBoxByIdTypeText("txtPriBirthDate_Input", client.DateOfBirth, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //txtPriBirthDate_Input
                    {
                        return "";
                    }
                }

                //Verify DOB while waiting for Effective Date.
                if (browser.TextBoxByIdExists("txtCoBirthDate_Input") && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date of Birth", LogFileName);                        
                    if (browser.TextBoxByIdTypeText("txtCoBirthDate_Input", client.CoApplicantDateOfBirth, new[] { "Highlight", "NoRegEx", "Change", "Blur", "NoClick" }) == "NoPage") //txtCoBirthDate_Input
                    {
                        return "";
                    }
                }

                // Any exception from the Next click is swallowed, so the method still reaches the
                // wait loop, which clicks Next again.
                try
                {
                    Logging.writeLog("Starting Alert Dialog Handler", LogFileName);
                    //Click Next
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ImageByIdClick("cmdNext", new[] { "Highlight", "NoWait" }) == "NoPage") //cmdNext
                    {
                        return "";
                    }                        
                    CF.WaitUsingTicks(3);
                }
                catch
                {

                }
                CF.WaitUsingTicks(3);
            }
            // stopWat marks the time of the last Next click for the retry loop.
            DateTime stopWat = DateTime.Now;
            // While the effective date box (matched with "UseRegEx") is still present, the page
            // has not advanced. When CF.ElapsedTime reports more than 15 since the last click,
            // Next is clicked again and the timer restarts. If the box persists, clicks repeat
            // after each further 15, until it disappears or NextSite or CancelQuoting is set.
            while (browser.TextBoxByIdExists("txtEffectiveDate_Input", new[] { "UseRegEx" }) && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);

                if (CF.ElapsedTime(stopWat) > 15)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
                    if (browser.ImageByIdClick("cmdNext", new[] { "Highlight", "NoWait" }) == "NoPage") //cmdNext
                    {
                        return "";
                    }
                    stopWat = DateTime.Now;
                }
            }
            // The message text is looked up in turn: a dialog titled with the browser title, then
            // a dialog titled "Applicant", then the PopupMessageText div.
            if (browser.DialogBoxExist("Message from webpage") || browser.DivByIdExists("PopupMessage"))
            {
                string message = browser.GetDialogText(browser.Title);

                if (string.IsNullOrWhiteSpace(message))
                {
                    message = browser.GetDialogText("Applicant");
                }

                if (string.IsNullOrWhiteSpace(message))
                {
                    message = browser.DivByIdGetText("PopupMessageText");
                }

                // Only messages containing "Coverage Not Available" are acted on. Any other popup
                // is left open and the method returns an empty string.
                if (!string.IsNullOrWhiteSpace(message) && message.Contains("Coverage Not Available"))
                {
                    infoBox.Update(browser.SafehWnd(), message, LogFileName);
                    if (handsFree == true)
                    {
                        Logging.writeLog("Creating 0 quote in HandsFree", LogFileName);
                        // pqMessages accumulates the message, and the zero quote gets a fixed
                        // summary plus those accumulated messages. result is set to "Not
                        // Eligible".
                        pqMessages += message;
                        CreateZeroQuote("Coverage not available for this property. Check Messages for details.", "", pqMessages);
                        result = "Not Eligible";
                        Logging.writeLog("Clicked OK using Dialog Automation", LogFileName);
                        browser.CloseDialogNoTitle();
                        valid = false;
                        // The session is signed out before the browser is closed.
                        browser.LinkByTextClick("Sign out");
                        browser.Close();
                    }
                    else
                    {
                        Logging.writeLog("Creating 0 quote in Standard Quoting", LogFileName);
                        CreateZeroQuote(message);
                        infoBox.Update(browser.SafehWnd(), "Risk not Eligible - Close Universal PC to continue with next quote", LogFileName, true);
                        // Interactive mode records the zero quote with the raw message, then
                        // blocks until the URL leaves the quoting site or the global NextSite or
                        // CancelQuoting flag is set.
                        while (browser.GETURL().Contains("atlasbridge.com") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                            CF.WaitUsingTicks(1);
                    }
                }
            }

            return "";
        }
        #endregion

    }
}
