/*
 * Fills the effective-date fields and the Applicant page of the Centauri quoting site through the
 * shared browser automation object, and stops a quote early when the site reports a blocking
 * condition. SetEffectiveDate types the month, day and year in an order that keeps the day field
 * valid, and calls CheckForInactiveAgencyPrompt between steps. Applicant fills the applicant,
 * mailing, prior-policy and co-applicant fields once per quote. It then clicks Save/Next or waits
 * for the user, and polls the page's error text until the page goes away. Both return "Closed
 * Unexpectedly" when a browser call reports "NoPage", and "" when they end a quote early. They
 * also share the testError, valid, result and handsFree fields with the rest of the class.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns true only when a message box titled "Message from webpage" holds exactly the
        /// inactive-agency text; the quote is then recorded as a zero quote. Any other case,
        /// including an exception from the browser calls, which the empty catch swallows, returns
        /// false.
        /// </summary>
        private bool CheckForInactiveAgencyPrompt()
        {
            try
            {
                if (browser.DialogBoxExist(@"Message from webpage"))
                {
                    // Reads the dialog's message text, passing the current page title as the
                    // argument; the variable holds the message, not an address.
                    var url = browser.GetDialogText(browser.Title);
                    // The dialog is closed before its text is compared, so a message box with this
                    // title is dismissed even when its wording is different.
                    browser.CloseDialogNoTitle();
                    // Exact, case-sensitive comparison; any extra or changed wording falls through
                    // to return false.
                    if (url == "The agency cannot be used because it is no longer active")
                    {
                        testError = "The agency cannot be used because it is no longer active";
                        infoBox.Update(browser.SafehWnd(), testError, LogFileName, false);
                        // Hands-free run: marks the quote invalid, records the zero quote and
                        // result, closes the window, reattaches to any open Centauri page, clicks
                        // logout without waiting, and closes that window too.
                        if (handsFree)
                        {
                            valid = false;
                            CreateZeroQuote(testError);
                            result = "Invalid agency";
                            browser.Close();
                            browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                            browser.ImageByIdClick(@"imgToolbarLogout", @"NoWait");
                            browser.Close();
                        }
                        else
                        {
                            // Attended run: the zero quote is still recorded, then the user is
                            // told to close the site. The loop polls once per tick until the
                            // browser URL no longer contains "centauri-ins".
                            CreateZeroQuote(testError);
                            infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                            while (browser.GETURL().Contains("centauri-ins")) CF.WaitUsingTicks(1);
                        }

                        // True tells the caller to abandon its current step; SetEffectiveDate
                        // turns this into a "" return.
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Reached when no dialog exists, when the text differs, or after a swallowed
            // exception.
            return false;
        }


        #region Set Effective Date
        /// <summary>
        /// effectiveDate holds month, day and year at indices 0, 1 and 2, and currentDay is
        /// compared against 31 or 29–31 to choose the order. Example: currentDay 31 and month "04"
        /// gives 12, then year, then day, then 04; currentDay 15 and month "06" takes the else
        /// branch: year, month, day. It returns null when every step ran, "Closed Unexpectedly"
        /// when the page is gone, and "" when the inactive-agency prompt ended the quote.
        /// </summary>
        private string SetEffectiveDate()
        {
            // On the 31st, or on the 29th to 31st when the target month is February, the month is
            // first set to December. December has 31 days, so the day field accepts any value
            // before the real month is entered. The year is set while the month is December.
            if (currentDay == 31 || ((effectiveDate[0] == "02") && (currentDay == 29 || currentDay == 30 || currentDay == 31)))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Month", LogFileName, false);
                // Only the month field also fires a "Change" event; the day and year writes below
                // omit it.
                if (browser.TextBoxByIdSetValue(@"txtEffDateMonth", @"12", @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                    return "Closed Unexpectedly";
                // Each field write is followed by WaitForSpinner(2) so the page finishes its
                // update before the next field is typed.
                WaitForSpinner(2);
                // The inactive-agency dialog can appear after the first field change, so it is
                // checked here before more fields are written.
                if (CheckForInactiveAgencyPrompt()) return "";
                // Length guards skip any missing part: with only two entries the year is never
                // set, and an empty array writes only the December month.
                if (effectiveDate.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateYear", effectiveDate[2], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }

                if (effectiveDate.Length >= 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Day", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateDay", effectiveDate[1], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }

                // The real month is written last so it replaces the temporary 12 once the day is
                // already in place.
                if (effectiveDate.Length >= 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Month", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateMonth", effectiveDate[0], @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }
            }
            else
            {
                // Normal order is year, month, day, because the current day is valid in the target
                // month.
                if (effectiveDate.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateYear", effectiveDate[2], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    // Checked before the spinner wait so a dialog raised by the year change is
                    // caught at once.
                    if (CheckForInactiveAgencyPrompt()) return "";
                    WaitForSpinner(2);
                }

                // A second check after the wait catches a dialog that appears only once the page
                // finishes updating.
                if (CheckForInactiveAgencyPrompt()) return "";
                if (effectiveDate.Length >= 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Month", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateMonth", effectiveDate[0], @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }

                if (effectiveDate.Length >= 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Day", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtEffDateDay", effectiveDate[1], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }
            }

            // Null, not "", signals that the date was set without the quote being ended.
            return null;
        }
        #endregion

        #region Applicant
        /// <summary>
        /// The fields are filled only on the first call; every call then submits or waits for the
        /// user and polls the page's error text. It returns "Closed Unexpectedly" on a missing page
        /// and "" otherwise, both when the quote is ended early and when the page is left normally.
        /// </summary>
        private string Applicant()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName, false);
            // On later calls all field writes are skipped and the existing page values are
            // submitted as they stand.
            if (!ApplicantVisited)
            {
                // The flag is set before any field is written, so a call that fails part way still
                // counts as visited.
                ApplicantVisited = true;

                #region Applicant Required
                infoBox.Update(browser.SafehWnd(), "Setting Credit Permission", LogFileName, false);
                // creditPermission is passed as the id of the radio button to click.
                if (browser.RadioButtonByIdClick(creditPermission, @"Highlight", "NoRegEx") == @"NoPage")
                    return "Closed Unexpectedly";

                // The date of birth is typed only when it has exactly three parts, in month, day,
                // year order, with no spinner waits between fields.
                if (dateOfBirth.Length == 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth Month", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtBirthDateMonth", dateOfBirth[0], @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth Day", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtBirthDateDay", dateOfBirth[1], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtBirthDateYear", dateOfBirth[2], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                        return "Closed Unexpectedly";
                }

                // Gender, marital status and occupation are optional; blank or whitespace values
                // leave the dropdowns as the page set them.
                if (!string.IsNullOrWhiteSpace(gender))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Gender", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddlGenderCd", gender, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(maritalStatus))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddMaritalStatus", maritalStatus, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(occupation))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddOccupation", occupation, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                }

                // Only a different mailing address changes anything here; otherwise the page's
                // default for ddMailingAddressSame is kept.
                if (mailingAddressDifferent == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address the Same", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddMailingAddressSame", @"No", @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                    // The country comes from the client only when International is true; every
                    // other case uses "United States".
                    if (client.International == true)
                        country = client.Country;
                    else
                        country = "United States";
                    infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddMailingCountry", country, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                    // A United States address goes into separate house, street, unit, city, state
                    // and zip fields; any other country uses the combined foreign-address fields.
                    if (country == "United States")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtHouseNum", mailingHouseNumber, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtStreetName", mailingStreetName, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        // The unit field is written only when Address2 has text.
                        if (!string.IsNullOrWhiteSpace(client.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(@"txtUnitNumber", client.Address2, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                                return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCityName", client.City, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                        // The state is chosen by option value after upper-casing, so "fl" selects
                        // the option whose value is "FL".
                        if (browser.SelectListByIdSetByValue(@"ddState", client.State.ToUpper(), @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtPostalCode", client.Zip, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        // Builds one foreign address line, e.g. house "12" and street "Main St"
                        // give "12 Main St", with Address2 appended after a space when present. An
                        // exception leaves ag as far as it was built.
                        var ag = "";
                        try
                        {
                            ag = mailingHouseNumber + " " + mailingStreetName;
                            if (!string.IsNullOrWhiteSpace(client.Address2))
                                ag = ag + " " + client.Address2;
                        }
                        catch
                        {
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Foreign House Number / Street Address", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtPrintedForeignAddress", ag, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting City / State", LogFileName, false);
                        // City and upper-cased state share one field, joined by a single space.
                        if (browser.TextBoxByIdSetValue(@"txtForeignCityState", client.City + " " + client.State.ToUpper(), @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtForeignPostal", client.Zip, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // A prior policy number is entered only when one exists and the property is not a
                // new purchase.
                if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber) && ho.NewPurchase != "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtPriorPolicyNumber", ho.CurrentPolicyNumber, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                }

                // The expiration date may be null; it is typed only when present with exactly
                // three parts.
                if (expirationDate != null)
                {
                    if (expirationDate.Length == 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date Month", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtPriorPolicyExpMonth", expirationDate[0], @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date Day", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtPriorPolicyExpDay", expirationDate[1], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtPriorPolicyExpYear", expirationDate[2], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The prior carrier is skipped for new purchases. It is first matched partially
                // against the dropdown's options.
                if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.NewPurchase != "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(@"ddCarrierName", ho.CurrentCarrier, @"Highlight") == @"NoPage")
                        return "Closed Unexpectedly";
                    // An empty selection after the partial match means no option matched. "Other"
                    // is then selected and the carrier name is typed into the free-text field.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(@"ddCarrierName")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier to 'Other'", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddCarrierName", "Other", @"Highlight") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCarrierNameOther", ho.CurrentCarrier, @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // New Purchase is checked only when the checkbox, found by name, is not disabled;
                // the click itself finds it by id.
                if (ho.NewPurchase == "Yes")
                {
                    if (!browser.CheckBoxByNameIsDisabled(@"chkNewPurchase"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking New Purchase", LogFileName, false);
                        if (browser.CheckBoxByIdCheck(@"chkNewPurchase", @"Highlight") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // The co-applicant dropdown is always set to coApplicant, but only the exact value
                // "Yes" fills the co-applicant fields below.
                infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(@"ddCoApplicant", coApplicant, @"Highlight") == @"NoPage")
                    return "Closed Unexpectedly";
                if (coApplicant == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtCoAppFirstName", client.CoApplicantNameFirst, @"Highlight", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(coAppMiddleInitial))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Initial", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCoAppMiddleInitial", coAppMiddleInitial, @"Highlight", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtCoAppLastName", client.CoApplicantNameLast, @"Highlight", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCoAppSuffix", client.CoApplicantNameSuffix, @"Highlight", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    // As with the applicant, the co-applicant birth date needs exactly three parts
                    // or is skipped.
                    if (coAppDateOfBirth.Length == 3)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date Of Birth Month", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCoAppBirthDateMonth", coAppDateOfBirth[0], @"Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date Of Birth Day", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCoAppBirthDateDay", coAppDateOfBirth[1], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date Of Birth Year", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"txtCoAppBirthDateYear", coAppDateOfBirth[2], @"Highlight", "NoRegEx", "KeyPress", "KeyUP", "FireJQChg") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(coAppGender))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Gender", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddlCoAppGenderCd", coAppGender, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(coAppMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddCoAppMaritalStatus", coAppMaritalStatus, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(coAppOccupation))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Occupation", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddCoAppOccupation", coAppOccupation, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }

                    // The co-applicant home phone is filled from the applicant's phoneNumber.
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"txtCoAppHomePhone", phoneNumber, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Relationship to Applicant", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ddRelationshiptoApplicant", coAppRelationship, @"Highlight", "NoRegEx", "Change") == @"NoPage")
                        return "Closed Unexpectedly";

                    // When the applicant's mailing address differs, the co-applicant is marked as
                    // not at the property address but at the applicant's mailing address;
                    // otherwise as at the property address.
                    if (mailingAddressDifferent == true)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address the Same", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddCoAppMailingSameAsPropertyAddress", @"No", @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                        if (browser.SelectListByIdSetBySelection(@"ddCoAppMailingSameAsApplicantAddress", "Yes", @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address the Same", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(@"ddCoAppMailingSameAsPropertyAddress", @"Yes", @"Highlight", "NoRegEx", "Change") == @"NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                #endregion
            }

            // Hands-free runs click Save/Next themselves; attended runs leave the click to the
            // user after the prompt.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Complete.  Clicked Save/Next", LogFileName, false);

                // Attaches to the Centauri page before clicking the button, then to the "main"
                // frame, where the following lookups run.
                browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                browser.DivByIdClick(@"btnSaveNextText", @"Highlight");
                browser.FrameAttachById(@"main");
                CF.WaitUsingTicks(1);
            }
            else
                infoBox.Update(browser.SafehWnd(), "Applicant Page Complete. Verify Entries Then Click Save/Next", LogFileName, true);

            // Reattaches in both modes so the polling below reads the current page and frame.
            browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
            browser.FrameAttachById(@"main");

            // Reset on each call: closed stops error handling after a quote-ending error, and
            // warning limits the referral re-click to once.
            closed = false;
            warning = false;
            // The loop waits while the applicant page is still shown, using ddMailingAddressSame
            // as its marker. It ends when the page changes or either global NextSite or
            // CancelQuoting flag is set, and checks once per tick.
            while (browser.SelectListByIdExists(@"ddMailingAddressSame") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                {
                    try
                    {
                        // Errors are re-read on every tick until closed is set; exceptions from
                        // these reads are swallowed and polling continues.
                        testError = browser.DivByIdGetText(@"errorsContainer");
                        if (!string.IsNullOrWhiteSpace(testError))
                        {
                            // A prior carrier of Centauri ends the quote as a zero quote.
                            // Hands-free runs log out and return; attended runs wait in the inner
                            // loop until the page changes or a global flag is set.
                            if (testError.Contains("Prior insurance carrier is Centauri"))
                            {
                                closed = true;
                                // Asterisks are removed from the error text before it is recorded
                                // with the zero quote.
                                testError = testError.Replace("*", "");
                                infoBox.Update(browser.SafehWnd(), "Prior insurance carrier is Centauri - Creating 0 Quote", LogFileName, false);
                                valid = false;
                                if (handsFree)
                                {
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote(testError);
                                    result = "Prior insurance carrier is Centauri";
                                    browser.Close();
                                    browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                                    browser.ImageByIdClick(@"imgToolbarLogout", @"NoWait");
                                    browser.Close();
                                    return "";
                                }

                                CreateZeroQuote(testError);
                                infoBox.Update(browser.SafehWnd(), "Close Centauri to continue with next Quote", LogFileName, true);
                                while (browser.SelectListByIdExists(@"ddMailingAddressSame") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) CF.WaitUsingTicks(1);
                            }

                            // An underwriting referral that mentions neither "Exposure" nor
                            // "ineligible" is not fatal. A hands-free run appends it to pqMessages
                            // and clicks Save/Next a second time; attended runs do nothing and
                            // keep polling.
                            if (testError.Contains("Underwriting Referral"))
                                if (!testError.Contains("Exposure") && !testError.ToLower().Contains("ineligible"))
                                {
                                    if (handsFree && !warning)
                                    {
                                        browser.CloseDialogNoTitle();
                                        pqMessages = pqMessages + testError + Environment.NewLine;
                                        warning = true;
                                        infoBox.Update(browser.SafehWnd(), "Clicked Save/Next Again", LogFileName, false);
                                        browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                                        browser.DivByIdClick(@"btnSaveNextText", @"Highlight");
                                        browser.FrameAttachById(@"main");
                                        CF.WaitUsingTicks(1);
                                    }
                                }

                            // "ineligible" is matched in any case, "Exposure Management" only as
                            // written. Both end the quote with a zero quote, and hands-free runs
                            // log out and return.
                            if (testError.ToLower().Contains("ineligible") || testError.Contains("Exposure Management"))
                            {
                                closed = true;
                                testError = testError.Replace("*", "");
                                infoBox.Update(browser.SafehWnd(), "Risk Ineligible - Creating 0 Quote", LogFileName, false);
                                valid = false;
                                if (handsFree)
                                {
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote(testError);
                                    result = "Risk Ineligible";
                                    browser.Close();
                                    browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                                    browser.ImageByIdClick(@"imgToolbarLogout", @"NoWait");
                                    browser.Close();
                                    return "";
                                }

                                CreateZeroQuote(testError);
                                // In an attended run, closed stays true, so no further errors are
                                // read and the outer loop just waits for the page to change.
                                infoBox.Update(browser.SafehWnd(), "Close Centauri to continue with next Quote", LogFileName, true);
                            }

                            // Invalid-input errors log out and record a zero quote only when
                            // hands-free. Attended runs only prompt, leaving valid unchanged, so
                            // the user can correct the fields and resubmit.
                            if (testError.ToLower().Contains("invalid") || testError.ToLower().Contains("enter a valid"))
                            {
                                closed = true;
                                testError = testError.Replace("*", "");
                                infoBox.Update(browser.SafehWnd(), "Invalid information - Creating 0 Quote", LogFileName, false);
                                if (handsFree)
                                {
                                    valid = false;
                                    browser.CloseDialogNoTitle();
                                    CreateZeroQuote(testError);
                                    result = "Invalid information ";
                                    browser.Close();
                                    browser.AttachToPageByURL(@"centauri-ins.com", AttachToPageTimeoutLength, true);
                                    browser.ImageByIdClick(@"imgToolbarLogout", @"NoWait");
                                    browser.Close();
                                    return "";
                                }

                                infoBox.Update(browser.SafehWnd(), "Fix Information or close Centauri to continue with next Quote", LogFileName, true);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Reached when the applicant page is gone or a global flag stopped the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        #endregion
    }
}
