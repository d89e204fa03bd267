/*
 * Checks that the quote form is complete and sensible before a property or auto quote runs. The
 * two boolean checks stop at the first hard failure: they show a message, usually bring the
 * failing tab to the front, and return false. Along the way they may ask yes/no questions and may
 * edit fields such as Coverage A, square feet and New Purchase. The two GetList variants run a
 * smaller set of the same hard checks without stopping early and collect text messages instead.
 * All four read shared state from QRGlobals (agency, User, DriversList, AutosList), and all four
 * call ProcessMailingAddress before validating the client tab.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Returns true only when every hard check passes and the user accepts or dismisses every
        /// warning. HandsFree and QuoteBot choose the mode. With both false it is a quick quote,
        /// which skips the mobile home and age-of-home checks. QuoteBot also decides which RCE
        /// checkbox counts: chkRunCarriersRCEQuoteBot instead of chkRCE. Besides returning a
        /// result, the method may log the user in, switch tabs, save "don't ask again" flags to the
        /// options file, and overwrite txtCoverageA, txtSquareFeet and cboPropertyNewPurchase.
        /// </summary>
        private bool AreCriticalPropertyQuoteItemsComplete(bool HandsFree = false, bool QuoteBot = false)
        {
            // quickQuote is true only when neither flag is set. For example, HandsFree=true and
            // QuoteBot=false gives false, so the block guarded by !quickQuote runs.
            bool quickQuote = false;
            if (!HandsFree && !QuoteBot) quickQuote = true;

            // The NoQuoting test guards against a null agency itself. A null agency falls through
            // to the next line and returns false with no message.
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting")) { MessageBox.Show(this, noQuotingText, "Unauthorized Quoting"); return false; }
            if (QRGlobals.agency is null) return false;
            // A missing user opens the login instead of failing at once. Validation fails only if
            // there is still no user after the login attempt.
            if (QRGlobals.User is null)
            { BelmeRoLogin(false); if (QRGlobals.User is null) return (false); }
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            { MessageBox.Show(this, "A Client First and Last Name is Required. If Entity is not an individual add First and Last Name for future lookup.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }

            // ProcessMailingAddress runs first, so the client tab is validated with the mailing
            // fields as this call leaves them.
            ProcessMailingAddress();
            List<string> invalidList = GetInvalidFields(tabPageClient);
            if (invalidList.Count > 0)
            {
                // Selecting the tab and then focusing its parent brings the failing section to the
                // front before the message lists the invalid fields. The property and RCE checks
                // below repeat this pattern.
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                tabControlMain.TabPages[nameof(tabPageClient)].Parent.Select();
                MessageBox.Show(this, $"{invalidList.Count} invalid field(s) in the Client Section.{Environment.NewLine}" +
                    $"Please fill and/or correct the following field(s) from the Client Section.{Environment.NewLine}{Environment.NewLine}" +
                    string.Join(Environment.NewLine, invalidList), "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }
            List<string> invalidPropertyList = GetInvalidFields(tabPageProperty);
            if (invalidPropertyList.Count > 0)
            {
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                tabControlMain.TabPages[nameof(tabPageProperty)].Parent.Select();
                MessageBox.Show(this, $"{invalidPropertyList.Count} invalid field(s) in the Property Section.{Environment.NewLine}" +
                    $"Please fill and/or correct the following field(s) from the Property Section.{Environment.NewLine}{Environment.NewLine}" +
                    string.Join(Environment.NewLine, invalidPropertyList), "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }
            // A blank Coverage A is exempt only when the form type text equals this full HO-4
            // string exactly, or when the RCE for the current mode is checked.
            if (string.IsNullOrWhiteSpace(txtCoverageA.Text) && cboFormType.Text != "HO-4: Renters Policy. (Renting property and just insuring contents.)")
            {
                // The checkbox that counts depends on the mode. For example, with QuoteBot=true,
                // chkRCE checked and chkRunCarriersRCEQuoteBot unchecked, the check still fails.
                if ((!QuoteBot && !chkRCE.Checked) || (QuoteBot && !chkRunCarriersRCEQuoteBot.Checked))
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                    tabControlMain.TabPages[nameof(tabPageProperty)].Parent.Select();
                    MessageBox.Show(this, $"Coverage A or RCE is required to Quote.{Environment.NewLine}Please fill in a Coverage A or select to run the RCE.", "Coverage A or RCE missing", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
                }
            }
            // The RCE tab and its square-feet check are validated only when an RCE will run in
            // this mode.
            if ((!QuoteBot && chkRCE.Checked) || (QuoteBot && chkRunCarriersRCEQuoteBot.Checked))
            {
                List<string> invalidPropertyRCEList = GetInvalidFields(tabPagePropertyRCE);
                if (invalidPropertyRCEList.Count > 0)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPagePropertyRCE);
                    tabControlMain.TabPages[nameof(tabPagePropertyRCE)].Parent.Select();
                    MessageBox.Show(this, $"{invalidPropertyRCEList.Count} invalid field(s) in the RCE Section.{Environment.NewLine}" +
                        $"Please fill and/or correct the following field(s) from the RCE Section.{Environment.NewLine}{Environment.NewLine}" +
                        string.Join(Environment.NewLine, invalidPropertyRCEList), "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
                }
                // An empty result means nothing is missing. Otherwise the returned text is placed
                // into the message after "There is a".
                string sqMessage = CheckForMissingSquareFeet();
                if (!string.IsNullOrEmpty(sqMessage))
                {
                    string deleteComment = "it.";
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPagePropertyRCE);
                    tabControlMain.TabPages[nameof(tabPagePropertyRCE)].Parent.Select();
                    // When the text contains "and", the message says "Delete them." instead of
                    // "Delete it.".
                    if (sqMessage.Contains("and")) deleteComment = "them.";
                    MessageBox.Show(this, $"There is a {sqMessage} without Square Feet.{Environment.NewLine}" +
                    $"Please fill in the Square Feet or Delete {deleteComment}", "Missing Square Feet", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
                }
            }
            // The agency cannot be null here because the null case already returned false. The
            // dialog offers OK and Cancel, but its result is ignored, so both buttons end in
            // false.
            if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Luxury Items Mandatory") && cboLuxuryItems.Text == "")
            {
                MessageBox.Show(this, $"Your agency has set that, under the Home Information Tab," +
                    $" in the Coverage Information section, the question regarding coverage for 'Luxury Items' is mandatory to answer.", "Jewelry Coverage Question Required", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                return false;
            }
            // These checks run only for HandsFree or QuoteBot quotes, not for quick quotes.
            if (!quickQuote)
            {
                if (cboStructureType.Text == "Mobile Home")
                {
                    MessageBox.Show(this, $"Unable to Quote a Mobile Home using QuoteRUSH HandsFree.", "Mobile Home", MessageBoxButtons.OK, MessageBoxIcon.Information); return false;
                }
                // When CheckForAgeOfHomeUpdates returns false, the user chooses. Yes returns to
                // the property tab with false so updates can be added; No lets validation
                // continue.
                if (!CheckForAgeOfHomeUpdates())
                {
                    if (MessageBox.Show(this, $"Due to age of home, some carriers may require Heating, Plumbing or Electrical updates to meet underwriting guidelines." +
                        Environment.NewLine + "Do you want to add updates before Submitting?", "Home Updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                        tabControlMain.TabPages[nameof(tabPageProperty)].Parent.Select();
                        return false;
                    }
                }
            }
            // This second coverage check also treats "0" as missing and exempts any form type
            // whose text contains "HO-4". As before, the RCE checkbox for the current mode lifts
            // the requirement.
            if ((string.IsNullOrEmpty(txtCoverageA.Text) || txtCoverageA.Text == "0") && !cboFormType.Text.Contains("HO-4"))
            {
                if ((!QuoteBot && !chkRCE.Checked) || (QuoteBot && !chkRunCarriersRCEQuoteBot.Checked))
                {
                    MessageBox.Show(this, "You cannot run quote without a coverage amount. You need to enter a Coverage A higher than 0 or check the RCE box. ", "Need Coverage A or RCE", MessageBoxButtons.OKCancel, MessageBoxIcon.Information); return (false);
                }
            }
            // The whole address comparison is skipped once the user has chosen not to see this
            // question again. That choice is stored as a boolean in the options file.
            if (!XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/MsgFormType"))
            {
                // Only the digits of the two addresses are compared. For example, "12 Oak St" and
                // "45 Elm Rd" give "12" and "45", so they differ. A mailing address containing
                // "BOX" in upper case is exempt, and only form types containing HO-3 or HO-6 are
                // checked.
                if (CF.GetNumbersOnly(txtMailingAddress.Text) != CF.GetNumbersOnly(txtPropertyAddress.Text) && !txtMailingAddress.Text.ToUpper().Contains("BOX") && (cboFormType.Text.Contains("HO-3") || cboFormType.Text.Contains("HO-6")))
                {
                    // The question is asked only when New Purchase is "No" and the usage type is
                    // neither Secondary nor Seasonal.
                    if (cboPropertyNewPurchase.Text == "No" && cboUsageType.Text != "Secondary" && cboUsageType.Text != "Seasonal")
                    {
                        // The question dialog starts with "Yes" selected, so closing it without
                        // changing the answer continues the quote.
                        using (FormAnswerQuestion ffEst = new FormAnswerQuestion(true) { StartPosition = FormStartPosition.CenterParent })
                        {
                            ffEst.txtMessage.Text = $"The Mailing Address is different than the Property Address. This may need to be quoted as a DP Policy." + Environment.NewLine + "Do you want to continue Quoting as a" + Environment.NewLine + cboFormType.Text + "?";
                            ffEst.selAnswer.SelectedItem = "Yes";
                            ffEst.TopMost = true; ffEst.ShowDialog(this);
                            // The "don't ask again" flag is saved whatever the answer is. It only
                            // suppresses the question next time.
                            if (ffEst.cbDefault.Checked) XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/MsgFormType", "true");
                            if (ffEst.selAnswer.Text == "No") { return (false); }
                        }
                    }
                }
            }
            // Special characters in any of the six applicant and co-applicant name fields give a
            // warning only. Answering No stops the quote.
            if (CF.HasSpecialCharacters(txtNameFirst.Text) || CF.HasSpecialCharacters(txtNameLast.Text) || CF.HasSpecialCharacters(txtNameMiddle.Text) || CF.HasSpecialCharacters(txtCoApplicantNameFirst.Text) || CF.HasSpecialCharacters(txtCoApplicantNameLast.Text) || CF.HasSpecialCharacters(txtCoApplicantNameMiddle.Text))
            {
                if (MessageBox.Show(this, $"The client or coapplicant has special characters in their name. This may cause issues when quoting on the carrier sites." + Environment.NewLine + "Would you like to continue?", "Verify Names", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return (false);
            }
            // The four date-of-birth checks skip blank dates. Each one asks for confirmation when
            // the age is below 18 or above 120, and answering No stops the quote.
            if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) < 18)
            {
                if (MessageBox.Show(this, $"The applicant is under 18 years old.\r\nThe date of birth entered in QuoteRUSH is {txtDateOfBirth.Text}" +
                    Environment.NewLine + "Is this correct?", "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return (false);
            }
            if (!string.IsNullOrWhiteSpace(txtDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtDateOfBirth.Text) > 120)
            {
                if (MessageBox.Show(this, $"The applicant is over 120 years old.\r\nThe date of birth entered in QuoteRUSH is {txtDateOfBirth.Text}" +
                    Environment.NewLine + "Is this correct?", "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return (false);
            }
            if (!string.IsNullOrWhiteSpace(txtCoApplicantDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtCoApplicantDateOfBirth.Text) < 18)
            {
                if (MessageBox.Show(this, $"The co-applicant is under 18 years old.\r\nThe date of birth entered in QuoteRUSH is {txtCoApplicantDateOfBirth.Text}" +
                    Environment.NewLine + "Is this correct?", "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return (false);
            }
            if (!string.IsNullOrWhiteSpace(txtCoApplicantDateOfBirth.Text) && CF.GetYearsDifferenceFromDate(txtCoApplicantDateOfBirth.Text) > 120)
            {
                if (MessageBox.Show(this, $"The co-applicant is over 120 years old.\r\nThe date of birth entered in QuoteRUSH is {txtCoApplicantDateOfBirth.Text}" +
                    Environment.NewLine + "Is this correct?", "Verify Date of Birth", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) return (false);
            }
            // This Coverage A plausibility check applies to form types whose text contains "3", to
            // a Coverage A whose digits are not "0", and to structures other than Mobile Home.
            if (!string.IsNullOrEmpty(cboFormType.Text) && cboFormType.Text.Contains("3") && CF.GetNumbersOnly(txtCoverageA.Text) != "0" && cboStructureType.Text != "Mobile Home")
            {
                // Square feet must be filled in with more than three characters: "1500" qualifies
                // but "900" does not.
                if (txtSquareFeet.Text != "" && txtSquareFeet.Text.Length > 3)
                {
                    // The amount is judged by its digit count. Fewer than six digits, such as
                    // 85000 with five, is treated as low. More than six, such as 1250000 with
                    // seven, is treated as high. Exactly six digits shows no dialog.
                    if (CF.GetNumbersOnly(txtCoverageA.Text).Length < 6)
                    {
                        using (FormFixEntry formFix = new FormFixEntry() { StartPosition = FormStartPosition.CenterParent })
                        {
                            formFix.txtMessage.Text = $"The Coverage A amount entered seems low. If you would like to increase Coverage A, please update it now.";
                            formFix.txtEntry.Text = txtCoverageA.Text;
                            formFix.lblEntry.Text = "Coverage A Amount:"; formFix.TopMost = true; formFix.StartPosition = FormStartPosition.CenterParent;
                            formFix.ShowDialog(this);
                            // A non-empty entry replaces Coverage A with CF.GetNumbersOnly of the
                            // entry. Clearing the entry leaves the field unchanged. Either way,
                            // validation continues without failing.
                            if (!string.IsNullOrEmpty(formFix.txtEntry.Text)) txtCoverageA.Text = CF.GetNumbersOnly(formFix.txtEntry.Text);
                        }
                    }
                    else if (CF.GetNumbersOnly(txtCoverageA.Text).Length > 6)
                    {
                        using (FormFixEntry formFix = new FormFixEntry() { StartPosition = FormStartPosition.CenterParent })
                        {
                            formFix.txtMessage.Text = $"The Coverage A amount entered is high. Please verify Coverage A is accurate and if you would like to change it, please update it now.";
                            formFix.txtEntry.Text = txtCoverageA.Text;
                            formFix.lblEntry.Text = "Coverage A Amount:"; formFix.TopMost = true; formFix.StartPosition = FormStartPosition.CenterParent;
                            formFix.ShowDialog(this);
                            if (!string.IsNullOrEmpty(formFix.txtEntry.Text)) txtCoverageA.Text = CF.GetNumbersOnly(formFix.txtEntry.Text);
                        }
                    }
                }
            }
            // Square footage above 9999 opens the same edit dialog. It never fails the validation;
            // it only offers a chance to correct the value.
            if (!string.IsNullOrWhiteSpace(txtSquareFeet.Text) && CF.ConvertStringToInteger(txtSquareFeet.Text) > 9999)
            {
                using (FormFixEntry formFix = new FormFixEntry() { StartPosition = FormStartPosition.CenterParent })
                {
                    formFix.txtMessage.Text = $"The Square Footage amount entered is high. Please verify the Square Footage is accurate and if you would like to change it, please update it now.";
                    formFix.txtEntry.Text = txtSquareFeet.Text;
                    formFix.lblEntry.Text = "Square Footage:"; formFix.TopMost = true; formFix.StartPosition = FormStartPosition.CenterParent;
                    formFix.ShowDialog(this);
                    if (!string.IsNullOrEmpty(formFix.txtEntry.Text)) txtSquareFeet.Text = CF.GetNumbersOnly(formFix.txtEntry.Text);
                }
            }
            // Like the address question, this wind mitigation warning can be silenced permanently
            // through a flag in the options file.
            if (!XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/Msg5YearOldWindMit"))
            {

                // The warning applies only when a wind mitigation form is marked as present and
                // its inspection date is more than 5 years back according to
                // CF.GetYearsDifferenceFromDate.
                if (chkHaveWindMitFormFL.Checked && CF.GetYearsDifferenceFromDate(txtWindMitigationInspectionDate.Text) > 5)
                {
                    using (FormAnswerQuestion ffEst = new FormAnswerQuestion(true) { StartPosition = FormStartPosition.CenterParent })
                    {
                        ffEst.txtMessage.Text = $"According to the inspection date, the Wind Mit is over 5 years old and this may not be valid for some carriers.\r\nDo you still want to continue the quote?";
                        ffEst.selAnswer.SelectedItem = "Yes";
                        ffEst.TopMost = true; ffEst.ShowDialog(this);
                        if (ffEst.cbDefault.Checked) XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/Msg5YearOldWindMit", "true");
                        if (ffEst.selAnswer.Text == "No") { return (false); }
                    }
                }
            }
            // A property address is treated as unverified when it is not all upper case or when it
            // contains an apostrophe. For example, "12 Oak St" triggers the question, while "12
            // OAK ST" does not.
            if (!string.IsNullOrWhiteSpace(txtPropertyAddress.Text) && (txtPropertyAddress.Text.ToUpper() != txtPropertyAddress.Text || txtPropertyAddress.Text.Contains("'")))
            {
                if (MessageBox.Show(this, $"It appears that you may not have verified the property address with QuoteRUSH. It is highly recommended to verify the address with QuoteRUSH in order to avoid potential carrier issues." + Environment.NewLine + Environment.NewLine + "Do you want to run the quote anyway?", "Verify Address", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                    tabControlMain.TabPages[nameof(tabPageProperty)].Parent.Select();
                    return false;
                }
            }
            if (chkMailingInternational.Checked)
            {
                if (!string.IsNullOrWhiteSpace(cboMailingCountry.Text))
                {
                    string mailingCountry = cboMailingCountry.Text.ToUpper().Trim();
                    // The country is upper-cased and trimmed before the comparison, so " usa "
                    // matches. Only these four spellings are treated as the United States.
                    if (mailingCountry == "US" || mailingCountry == "USA" || mailingCountry == "UNITED STATES" || mailingCountry == "UNITED STATES OF AMERICA")
                    {
                        if (MessageBox.Show(this, $"It appears that you may have entered a United States mailing address, even though you've indicated it's an international mailing address." + Environment.NewLine + Environment.NewLine + "Do you want to run the quote anyway?", "Verify Address", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                        {
                            tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                            tabControlMain.TabPages[nameof(tabPageClient)].Parent.Select();
                            return false;
                        }
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(cboPoolType.Text) && cboPoolType.Text != "None")
            {
                // The warning needs all three of these: no pool fence, a screened enclosure area
                // whose digits are "0", and a screened coverage whose digits are "0". A pool type
                // of blank or "None" skips the check entirely.
                if (!chkPoolFence.Checked && CF.GetNumbersOnly(txtScreenedEnclosureSquareFeet.Text) == "0" && CF.GetNumbersOnly(cboScreenedCoverage.Text) == "0")
                {
                    if (MessageBox.Show(this, $"This property has a pool that is not fenced and does not have a screened enclosure. Risk will not be eligible in some carriers." + Environment.NewLine + Environment.NewLine + "Do you want to run the quote anyway?", "Pool Fence", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageProperty);
                        tabControlMain.TabPages[nameof(tabPageProperty)].Parent.Select();
                        return false;
                    }
                }
            }
            // A purchase date whose day difference from CF.GetDaysDifferenceFromDate is above -30
            // is treated as recent. The check applies only when New Purchase is not already "Yes".
            if (!string.IsNullOrEmpty(txtPropertyPurchaseDate.Text) && CF.GetDaysDifferenceFromDate(txtPropertyPurchaseDate.Text) > -30 && cboPropertyNewPurchase.Text != "Yes")
            {
                // Yes only sets New Purchase to "Yes". Either answer lets validation finish with
                // true.
                if (MessageBox.Show(this, $"It appears that the home has recently been purchased, yet 'New Purchase' is not set to 'Yes'" + Environment.NewLine + "Would you like to set 'New Purchase' to 'Yes' before quoting?", "Verify New Purchase", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    cboPropertyNewPurchase.Text = "Yes";
                }
            }
            return true;
        }
        /// <summary>
        /// Collects failure messages instead of stopping at the first failure, so every check runs
        /// and an empty list means the form passes. It covers only the hard checks. It does not log
        /// in, ask questions, check the age of the home or show dialogs. The square-feet branch
        /// still switches tabs.
        /// </summary>
        private List<string> AreCriticalPropertyQuoteItemsCompleteGetList(bool HandsFree = false, bool QuoteBot = false)
        {
            bool quickQuote = false;
            if (!HandsFree && !QuoteBot) quickQuote = true;
            List<string> errorList = new List<string>();
            // A null agency skips this test and is reported as "No Agency" on the next line
            // instead.
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting")) errorList.Add("Unauthorized Quoting");
            if (QRGlobals.agency is null) errorList.Add("No Agency");
            // No login is attempted here; a missing user is only reported.
            if (QRGlobals.User is null)
            {
                errorList.Add("Invalid User");
            }
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            {
                errorList.Add("First and Last Name not set.");
            }
            ProcessMailingAddress();
            List<string> invalidList = GetInvalidFields(tabPageClient);
            if (invalidList.Count > 0)
            {
                errorList.AddRange(invalidList);
            }
            List<string> invalidPropertyList = GetInvalidFields(tabPageProperty);
            if (invalidPropertyList.Count > 0)
            {
                errorList.AddRange(invalidPropertyList);
            }
            // Coverage A counts as missing when CF.GetNumbersOnly returns "0" for it, unless the
            // form type text equals the full HO-4 string.
            if (CF.GetNumbersOnly(txtCoverageA.Text) == "0" && cboFormType.Text != "HO-4: Renters Policy. (Renting property and just insuring contents.)")
            {
                if ((!QuoteBot && !chkRCE.Checked) || (QuoteBot && !chkRunCarriersRCEQuoteBot.Checked))
                {
                    errorList.Add("Coverage A or RCE is required to Quote.");
                }
            }
            if ((!QuoteBot && chkRCE.Checked) || (QuoteBot && chkRunCarriersRCEQuoteBot.Checked))
            {
                List<string> invalidPropertyRCEList = GetInvalidFields(tabPagePropertyRCE);
                if (invalidPropertyRCEList.Count > 0)
                {
                    errorList.AddRange(invalidPropertyRCEList);
                }
                string sqMessage = CheckForMissingSquareFeet();
                if (!string.IsNullOrEmpty(sqMessage))
                {
                    // This is the only check in the list variant that changes the UI: it brings
                    // the RCE tab to the front.
                    tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPagePropertyRCE);
                    tabControlMain.TabPages[nameof(tabPagePropertyRCE)].Parent.Select();
                    errorList.Add($"There is a {sqMessage} without Square Feet.");
                }
            }
            // The agency needs its own null test here because this method does not return early
            // when the agency is null.
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "Luxury Items Mandatory") && cboLuxuryItems.Text == "")
            {
                errorList.Add($"Your agency has set that, under the Home Information Tab," +
                    $" in the Coverage Information section, the question regarding coverage for 'Luxury Items' is mandatory to answer.");
            }
            // Only the mobile home restriction applies here. The age-of-home question from the
            // boolean check has no equivalent in the list.
            if (!quickQuote)
            {
                if (cboStructureType.Text == "Mobile Home")
                {
                    errorList.Add("Unable to Quote a Mobile Home using Quote Rush HandsFree.");
                }
            }
            return (errorList);
        }
        /// <summary>
        /// Validates the auto quote the same way the property check validates a property quote,
        /// stopping at the first failure. The prompt flag controls only the messages for the tab,
        /// driver and vehicle checks. The NoQuoting message, the login and the name warning appear
        /// regardless of prompt, and tabs are switched even when prompt is false.
        /// </summary>
        private bool AreCriticalAutoQuoteItemsComplete(bool prompt)
        {
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting")) { MessageBox.Show(this, noQuotingText, "Unauthorized Quoting"); return false; }
            if (QRGlobals.agency is null) return false;
            if (QRGlobals.User is null)
            { BelmeRoLogin(false); if (QRGlobals.User is null) return (false); }
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            { MessageBox.Show(this, "A Client First and Last Name is Required. If Entity is not an individual add First and Last Name for future lookup.", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false; }
            ProcessMailingAddress();
            List<string> invalidList = GetInvalidFields(tabPageClient);
            if (invalidList.Count > 0)
            {
                tabControlMain.SelectedIndex = tabControlMain.TabPages.IndexOf(tabPageClient);
                tabControlMain.TabPages[nameof(tabPageClient)].Parent.Select();
                if (prompt)
                {
                    MessageBox.Show(this, $"{invalidList.Count} invalid field(s) in the Client Section.{Environment.NewLine}" +
                        $"Please fill and/or correct the following field(s) from the Client Section.{Environment.NewLine}{Environment.NewLine}" +
                        string.Join(Environment.NewLine, invalidList), "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            // Auto policy fields are checked on tabPagePolicyAuto, and on failure that page is
            // selected in tabControlAuto rather than in tabControlMain.
            List<string> invalidPropertyList = GetInvalidFields(tabPagePolicyAuto);
            if (invalidPropertyList.Count > 0)
            {
                tabControlAuto.SelectedIndex = tabControlAuto.TabPages.IndexOf(tabPagePolicyAuto);
                tabControlAuto.TabPages[nameof(tabPagePolicyAuto)].Parent.Select();
                if (prompt)
                {
                    MessageBox.Show(this, $"{invalidPropertyList.Count} invalid field(s) in the Auto Policy Section.{Environment.NewLine}" +
                        $"Please fill and/or correct the following field(s) from the Auto Policy Section.{Environment.NewLine}{Environment.NewLine}" +
                        string.Join(Environment.NewLine, invalidPropertyList), "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }
            // Drivers and vehicles come from the shared QRGlobals lists, not from form fields.
            // Each list needs at least one entry, and drivers are checked before vehicles.
            if (!(QRGlobals.DriversList.Count > 0))
            {
                if (prompt)
                {
                    MessageBox.Show(this, $"No Drivers entered in the Drivers Section. At least one driver is required to quote.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return(false);
            }
            if (!(QRGlobals.AutosList.Count > 0))
            {

                if (prompt)
                {
                    MessageBox.Show(this, $"No Vehicles entered in the Vehicles Section. At least one vehicle is required to quote.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return (false);
            }
            // A true result from CheckForDuplicateVehicleVINs fails the validation. The prompt
            // flag is passed along to it unchanged.
            if (CheckForDuplicateVehicleVINs(QRGlobals.AutosList, prompt)) return (false);
            return true;
        }
        /// <summary>
        /// This is the list form of the auto check. Every check runs and adds a short message, and
        /// an empty list means the form passes. prompt is used only by passing it to
        /// CheckForDuplicateVehicleVINs.
        /// </summary>
        private List<string> AreCriticalAutoQuoteItemsCompleteGetList(bool prompt)
        {
            List<string> errorList = new List<string>();
            if (QRGlobals.agency != null && QRGlobals.agency.AgencyServices.Any(x => x.Name == "NoQuoting")) errorList.Add("Unauthorized Quoting");
            if (QRGlobals.agency is null) errorList.Add("No Agency");
            if (QRGlobals.User is null)
            {
                errorList.Add("Invalid User");
            }
            if (string.IsNullOrEmpty(txtNameFirst.Text) || string.IsNullOrEmpty(txtNameLast.Text))
            {
                errorList.Add("First and Last Name not set.");
            }
            // As in the other checks, ProcessMailingAddress runs before the client tab is
            // validated.
            ProcessMailingAddress();
            List<string> invalidList = GetInvalidFields(tabPageClient);
            if (invalidList.Count > 0)
            {
                errorList.AddRange(invalidList);
            }
            List<string> invalidPropertyList = GetInvalidFields(tabPagePolicyAuto);
            if (invalidPropertyList.Count > 0)
            {
                errorList.AddRange(invalidPropertyList);
            }
            // Unlike the boolean auto check, missing drivers and missing vehicles can both be
            // reported in the same list.
            if (!(QRGlobals.DriversList.Count > 0))
            {
                errorList.Add("No Drivers Entered");
            }
            if (!(QRGlobals.AutosList.Count > 0))
            {
                errorList.Add("No Vehicles Entered");
            }
            if (CheckForDuplicateVehicleVINs(QRGlobals.AutosList, prompt)) errorList.Add("Duplicate Vehicle VINs");
            return (errorList);
        }
    }
}
