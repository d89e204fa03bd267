/*
 * Fills in the applicant step of a web form through a browser wrapper, then waits for that step to
 * be left. On the first call only, each field is found by its visible label text: the label's
 * target id plus fieldIdSuffix gives the input id, and the value comes from the client object or
 * from class fields. A label that is not found is skipped silently. Every field write is compared
 * with "NoPage", which ends the method with "Closed Unexpectedly". After the fill, the method
 * clicks Next itself or asks the user to do it, then polls until the page title changes or a
 * global flag stops quoting, and returns an empty string.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" when the wait loop at the end finishes and "Closed Unexpectedly" when a field
        /// write reports "NoPage". Only the first call fills the form; later calls skip straight to
        /// the Next and wait section.
        /// </summary>
        private string ApplicantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName, false);
            // ApplicantPageVisited is set before any field is written. If a write ends the method
            // early, a later call will not try to fill the form again; it only reaches the Next
            // and wait logic.
            if (!ApplicantPageVisited)
            {
                ApplicantPageVisited = true;
                // LabelByTextGetFor gives the id a label points at. A blank result means no such
                // label was found, and the field is skipped rather than treated as an error. The
                // input itself is addressed as that id plus fieldIdSuffix.
                fieldId = browser.LabelByTextGetFor("Primary Phone");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName, false);

                    // "NoPage" from the wrapper stops the whole fill at once, so every field after
                    // this one is left unfilled.
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, phoneNumber, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                fieldId = browser.LabelByTextGetFor("Primary Phone Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Type", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, phoneNumberType, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                fieldId = browser.LabelByTextGetFor("Marital Status");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, maritalStatus, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    // The loading-mask wait, with 35 as its argument, comes after this write and
                    // before the next label lookup. That lookup then runs on the page as it stands
                    // once the mask has cleared.
                    WaitForPageLoadingMask(35);
                }

                fieldId = browser.LabelByTextGetFor("E-mail Address");
                // eMailHasBeenUsed records whether the applicant e-mail box exists, even when no
                // address is written into it. The co-applicant section uses it later to choose
                // between the first and the second "E-mail Address" label.
                bool eMailHasBeenUsed = false;
                // Unlike the other fields, this one also needs TextBoxByIdExists. A label whose
                // input is not found leaves eMailHasBeenUsed false.
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    eMailHasBeenUsed = true;
                    if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                        // The address is passed through CF.GetValidEMail before it is written; a
                        // blank client address skips the write but still counts the box as used.
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, CF.GetValidEMail(client.EmailAddress), "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        WaitForPageLoadingMask(35);
                    }
                }

                // The radio index is 0 for an individual and 1 for a trust. It picks among the
                // buttons under the "AccountInput.IndividualOrTrust" field reference.
                int index = isTrust ? 1 : 0;
                infoBox.Update(browser.SafehWnd(), "Setting Individual/Trustee", LogFileName, false);
                // This radio button is found by field reference, not by label, and is clicked on
                // every first visit no matter which earlier lookups succeeded.
                if (browser.RadioButtonByFieldRefAndIndexClick("AccountInput.IndividualOrTrust", index, "Highlight", "UseJavaScript") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                WaitForPageLoadingMask(35);
                // For a short stay at the current address, the previous-address checkbox is ticked
                // and waited on first. Only then are the prior-address labels looked up, so the
                // lookups run after the wait for the page to update.
                if (atAddressLessThan5Years)
                {
                    fieldId = browser.LabelByTextGetFor("Check here if applicant has lived at a different address in the past five years (excluding international addresses)");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                        if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        WaitForPageLoadingMask(35);
                    }

                    // Prior-address labels are looked up at index 1, while the Country lookup
                    // further down uses index 0. The index therefore chooses among several labels
                    // that share the same text.
                    fieldId = browser.LabelByTextAndIndexGetFor("Address", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorAddress, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        WaitForPageLoadingMask(35);
                    }

                    fieldId = browser.LabelByTextAndIndexGetFor("City", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorCity, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    fieldId = browser.LabelByTextAndIndexGetFor("State", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorState, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    fieldId = browser.LabelByTextAndIndexGetFor("ZIP Code", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous ZIP Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorZip, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // The answer to the mailing-address question is written as text. Only the exact
                // value "No" opens the mailing-address block below, and any other value skips all
                // of it, ZIP included.
                fieldId = browser.LabelByTextGetFor("Is the applicant's mailing address the same as the property address?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Same As Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, mailingSameAsProperty, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    WaitForPageLoadingMask(35);
                    if (mailingSameAsProperty == "No")
                    {
                        // International clients use the "Street Address or P.O. Box Number" and
                        // "Province/Territory" labels, with client.Province. Other clients use
                        // "Address 1" and "State/Province", with client.State. Country is set and
                        // waited on before the address lookups.
                        if (client.International)
                        {
                            fieldId = browser.LabelByTextAndIndexGetFor("Country", 0);
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Country, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }

                                WaitForPageLoadingMask(35);
                            }

                            fieldId = browser.LabelByTextGetFor("Street Address or P.O. Box Number");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Address, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }

                                WaitForPageLoadingMask(35);
                            }

                            // The unit number is written only when client.Address2 is not blank.
                            // The same check is made in the domestic branch.
                            if (!string.IsNullOrWhiteSpace(client.Address2))
                            {
                                fieldId = browser.LabelByTextGetFor("Apt/Unit Number");
                                if (!string.IsNullOrWhiteSpace(fieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Unit", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Address2, "Highlight") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                            }

                            // The prior-address block above already used City index 1 when
                            // atAddressLessThan5Years is true, so the mailing City is index 2 in
                            // that case. Otherwise there is no prior City, and the mailing City is
                            // index 1. In both cases index 0 is left alone.
                            index = atAddressLessThan5Years ? 2 : 1;
                            fieldId = browser.LabelByTextAndIndexGetFor("City", index);
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.City, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("Province/Territory");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Province, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }
                        else
                        {
                            fieldId = browser.LabelByTextGetFor("Address 1");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Address, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }

                                WaitForPageLoadingMask(35);
                            }

                            if (!string.IsNullOrWhiteSpace(client.Address2))
                            {
                                fieldId = browser.LabelByTextGetFor("Apt/Unit Number");
                                if (!string.IsNullOrWhiteSpace(fieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Unit", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Address2, "Highlight") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                            }

                            // The same City index rule as the international branch: 2 with a prior
                            // address, 1 without.
                            index = atAddressLessThan5Years ? 2 : 1;
                            fieldId = browser.LabelByTextAndIndexGetFor("City", index);
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.City, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }

                            fieldId = browser.LabelByTextGetFor("State/Province");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.State, "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }

                        // The ZIP or postal code field is shared by both branches and runs after
                        // either one, using client.Zip in both cases.
                        fieldId = browser.LabelByTextGetFor("Zip Code/Postal Code");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Mailing ZIP Code", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.Zip, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }
                }

                // Electronic delivery is set by field reference on every first visit, and the
                // result is checked for "NoPage" like the label-based writes.
                infoBox.Update(browser.SafehWnd(), "Setting E-Policy", LogFileName, false);
                if (browser.TextBoxByFieldRefSetValue("PolicyInput.ElectronicDelivery", ePolicy, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // The consent checkbox is ticked only when ePolicy equals this exact text. Its
                // label is matched with the "UseRegEx" option, so the text given is a pattern for
                // the full label.
                if (ePolicy == "Yes, use Electronic Delivery")
                {
                    fieldId = browser.LabelByTextGetFor("By checking this box you affirm you have read the acknowledgment of consent", "UseRegEx");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting E-Delivery Consent", LogFileName, false);
                        if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                WaitForPageLoadingMask(35);
                // For a co-applicant, the "Add A Co Applicant" box is ticked and waited on first.
                // The co-applicant fields are then found through label index 1 rather than the
                // default label.
                if (coApplicant)
                {
                    fieldId = browser.LabelByTextGetFor("Add A Co Applicant");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Adding Co-applicantt", LogFileName, false);
                        if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        WaitForPageLoadingMask(35);
                    }

                    // First and last name are written whenever their labels are found, whatever
                    // the client values are. Middle name and suffix are written only when
                    // non-blank.
                    fieldId = browser.LabelByTextAndIndexGetFor("First Name", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.CoApplicantNameFirst, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        fieldId = browser.LabelByTextAndIndexGetFor("Middle Name", 1);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Name", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.CoApplicantNameMiddle, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }

                    fieldId = browser.LabelByTextAndIndexGetFor("Last Name", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.CoApplicantNameLast, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(coApplicantSuffix))
                    {
                        fieldId = browser.LabelByTextAndIndexGetFor("Suffix", 1);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coApplicantSuffix, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }

                    // The date-of-birth write is followed by a loading-mask wait, the only such
                    // wait among the co-applicant fields after the checkbox.
                    fieldId = browser.LabelByTextAndIndexGetFor("Date of Birth", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date of Birth", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coApplicantDateOfBirth, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        WaitForPageLoadingMask(35);
                    }

                    fieldId = browser.LabelByTextAndIndexGetFor("Primary Phone", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Phone", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coApplicantPhone, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    // Worked example: if the applicant e-mail box existed, the co-applicant
                    // address goes to "E-mail Address" index 1. If it did not, the co-applicant
                    // takes the first "E-mail Address" label, the one the applicant section could
                    // not use.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantEmail))
                    {
                        if (eMailHasBeenUsed) fieldId = browser.LabelByTextAndIndexGetFor("E-mail Address", 1);
                        else fieldId = browser.LabelByTextGetFor("E-mail Address");

                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Email", LogFileName, false);
                            // As with the applicant, the co-applicant address is passed through
                            // CF.GetValidEMail before it is written.
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, CF.GetValidEMail(client.CoApplicantEmail), "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }
                }
            }

            // In hands-free mode the "Next" span is clicked automatically and waited on. Its
            // result is not compared with "NoPage", so the wait loop below runs either way.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                browser.SpanByTextClick("Next", "Highlight");
                WaitForPageLoadingMask(35);
            }
            else
            {
                // Without hands-free mode, the only step here is a status message, with true as
                // its last argument. Moving forward depends on the page changing or a global flag,
                // which the loop below watches for.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next Button", LogFileName, true);
            }

            // errorFound is reset so CheckForErrors runs again for this page. While the div with
            // id "pageTitle" reads "Applicant", the loop keeps polling, and it also stops when
            // QRGlobals.NextSite or QRGlobals.CancelQuoting becomes true.
            errorFound = false;
            while (browser.DivByIdGetText("pageTitle") == "Applicant" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // CheckForErrors("Applicant") is called on each tick until it first returns true.
                // After that it is not called again within this loop.
                if (!errorFound) errorFound = CheckForErrors("Applicant");
            }

            // The loop can end in three ways: the title changes, NextSite is set, or CancelQuoting
            // is set. Each way waits for the mask and returns "", so the return value does not
            // tell a caller which one it was.
            WaitForPageLoadingMask(35);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }

}
