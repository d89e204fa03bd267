/*
 * Pre-flight checks that run on the quote form before a carrier quote is sent. Most checks test
 * one control for empty text, and some also treat a LightPink background as invalid. On failure
 * they open a modal fix dialog owned by the form, copy the answer back into the control, test
 * again, and return false when it still fails so the caller can stop. The address and Coverage A
 * checks only show a warning and return false. GetMilesToCoast fills a HomeDetails from the
 * property fields and runs the lookup on a background thread while pumping UI messages.
 * RunFrontlineUsingSite combines a stored carrier default with state, company and form-type rules.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using CyviRix.Automation;

namespace CyviRix
{
    static partial class PreFlightHome
    {
        /// <summary>
        /// Returns true at once when the control has text and is not pink. When defDateOfBirth
        /// holds a value, that value is written into the control and true is returned without a
        /// second check. Only when no default exists is the user prompted.
        /// </summary>
        public static bool IsDateOfBirthValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtDateOfBirth.Text) || QR.txtDateOfBirth.BackColor == Color.LightPink)
            {
                if (!string.IsNullOrEmpty(defDateOfBirth))
                {
                    QR.txtDateOfBirth.Text = defDateOfBirth;
                }
                else
                {
                    // The "DateOfBirth" string is handed to FormFixDate as an option. How the
                    // dialog uses it is decided there.
                    using (FormFixDate fd = new FormFixDate(new string[] { "DateOfBirth" }))
                    {
                        fd.txtMessage.Text = "For " + Carrier + ", the Date of Birth is required for " + QR.txtNameFirst.Text + " " + QR.txtNameLast.Text + ".";
                        // Prefills the dialog with the current text, so a value flagged pink can
                        // be corrected rather than retyped.
                        fd.txtDate.Text = QR.txtDateOfBirth.Text;
                        // Hides the picker, so the result is whatever is typed in txtDate.
                        fd.dateTimePicker1.Visible = false;
                        fd.TopMost = true;
                        fd.StartPosition = FormStartPosition.CenterParent;
                        // Passing QR makes the quote form the owner. The call blocks until the
                        // dialog closes.
                        fd.ShowDialog(QR);
                        // Copied back even when empty, so a cancelled dialog leaves the control
                        // blank and the check below fails.
                        QR.txtDateOfBirth.Text = fd.txtDate.Text;
                    }
                    // Repeats the entry test, including the pink colour, so a value still flagged
                    // after assignment counts as a failure.
                    if (string.IsNullOrEmpty(QR.txtDateOfBirth.Text) || QR.txtDateOfBirth.BackColor == Color.LightPink) return false;
                }
            }
            return true;
        }
        
        public static bool IsIndustryValid(FormBelmeRo QR, string Carrier)
        {
            // Same pattern as the date check, with no default value: an empty or pink industry
            // opens a combo-box dialog.
            if (string.IsNullOrEmpty(QR.cboIndustry.Text) || QR.cboIndustry.BackColor == Color.LightPink)
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", Industry is required for client " + QR.txtNameFirst.Text + " " + QR.txtNameLast.Text + ".";
                    // The choices come from Employment.GetIndustryOptions. Whatever text the combo
                    // box holds afterward is copied back.
                    fcb.cboComboBox.DataSource = Employment.GetIndustryOptions();
                    fcb.lblEntry.Text = "Industry:";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboIndustry.Text = fcb.cboComboBox.Text;
                }
                // The pink test is repeated, so an industry still flagged after the copy returns
                // false.
                if (string.IsNullOrEmpty(QR.cboIndustry.Text) || QR.cboIndustry.BackColor == Color.LightPink) return false;
            }
            return true;
        }

        public static bool IsOccupationValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboOccupation.Text) || QR.cboOccupation.BackColor == Color.LightPink)
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", Occupation is required for client " + QR.txtNameFirst.Text + " " + QR.txtNameLast.Text + ".";
                    // The occupation list depends on the industry currently on the form. Running
                    // IsIndustryValid first means this list is built from a filled-in industry.
                    fcb.cboComboBox.DataSource = Employment.GetOccupationOptions(QR.cboIndustry.Text);
                    fcb.lblEntry.Text = "Occupation:";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboOccupation.Text = fcb.cboComboBox.Text;
                }
                // Like the industry check, this fails when the text is empty or still pink.
                if (string.IsNullOrEmpty(QR.cboOccupation.Text) || QR.cboOccupation.BackColor == Color.LightPink) return false;
            }
            return true;
        }
        public static bool IsEntityNameValid(FormBelmeRo QR, string Carrier)
        {
            // Only emptiness is tested here. There is no colour check for the entity name.
            if (string.IsNullOrEmpty(QR.txtEntityName.Text))
            {
                using (FormFixEntry fe = new FormFixEntry(new string[] { "Entity Name" }))
                {
                    fe.txtMessage.Text = "For " + Carrier + ", the Entity Name is required for non-Individuals.";
                    fe.TopMost = true;
                    fe.StartPosition = FormStartPosition.CenterParent;
                    fe.ShowDialog(QR);
                    // The entry is copied even when blank, so cancelling leaves the field empty
                    // and the method returns false.
                    QR.txtEntityName.Text = fe.txtEntry.Text;
                }
                if (string.IsNullOrEmpty(QR.txtEntityName.Text)) return false;
            }
            return true;
        }
        public static bool IsPhoneNumberValid(FormBelmeRo QR, string Carrier)
        {
            // The dialog opens only when all three numbers lack 10 digits after CF.GetNumbersOnly.
            // A main number that is blank but a cell number with ten digits passes without any
            // prompt.
            if (string.IsNullOrEmpty(QR.txtPhoneNumber.Text) || CF.GetNumbersOnly(QR.txtPhoneNumber.Text).Length < 10)
                if (string.IsNullOrEmpty(QR.txtPhoneCell.Text) || CF.GetNumbersOnly(QR.txtPhoneCell.Text).Length < 10)
                    if (string.IsNullOrEmpty(QR.txtPhoneNumberAlt.Text) || CF.GetNumbersOnly(QR.txtPhoneNumberAlt.Text).Length < 10)
                    {
                        using (FormFixEntry fe = new FormFixEntry(new string[] { "PhoneNumber" }))
                        {
                            fe.txtMessage.Text = "For " + Carrier + ", the Client's Phone Number is required and must contain 10 digits.";
                            fe.lblEntry.Text = "Phone Number:";
                            // The dialog starts with the main phone number, even when it came from
                            // one of the other two fields' failures.
                            fe.txtEntry.Text = QR.txtPhoneNumber.Text;
                            fe.TopMost = true;
                            fe.StartPosition = FormStartPosition.CenterParent;
                            fe.ShowDialog(QR);
                            // Only a non-empty entry replaces the main number, so cancelling keeps
                            // whatever was there.
                            if (!string.IsNullOrEmpty(fe.txtEntry.Text)) QR.txtPhoneNumber.Text = fe.txtEntry.Text;
                        }
                        // The final verdict looks only at the main phone field. A ten-digit entry
                        // typed in the dialog passes even while the cell and alternate fields stay
                        // short.
                        if (string.IsNullOrEmpty(QR.txtPhoneNumber.Text) || CF.GetNumbersOnly(QR.txtPhoneNumber.Text).Length < 10) return false;
                    }
            return true;
        }
        public static bool IsEmailAddressValid(FormBelmeRo QR, string Carrier)
        {
            // An address counts as invalid when CF.GetValidEMail returns an empty string for it.
            if (string.IsNullOrEmpty(CF.GetValidEMail(QR.txtEmailAddress.Text)))
            {
                FormFixEntry fe = new FormFixEntry();
                fe.txtMessage.Text = "For " + Carrier + ", a Valid Email address is required.";
                fe.lblEntry.Text = "Email Address:";
                fe.TopMost = true;
                fe.StartPosition = FormStartPosition.CenterParent;
                fe.ShowDialog(QR);

                // Validity is judged on GetValidEMail's result, but the control receives the raw
                // typed text. An invalid or blank entry returns false and leaves the old address
                // in place.
                if (!string.IsNullOrEmpty(CF.GetValidEMail(fe.txtEntry.Text))) QR.txtEmailAddress.Text = fe.txtEntry.Text;
                else return false;
            }
            return true;
        }
        public static bool IsPurchaseDateValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtPropertyPurchaseDate.Text) || QR.txtPropertyPurchaseDate.BackColor == Color.LightPink)
            {
                // The "AllowPast" option is passed to the date dialog, whose own code decides how
                // it affects entry.
                using (FormFixDate fd = new FormFixDate(new string[] { "AllowPast" }))
                {
                    fd.txtMessage.Text = "For " + Carrier + ", the Property Purchase Date is required.";
                    fd.txtDate.Text = QR.txtPropertyPurchaseDate.Text;
                    fd.dateTimePicker1.Visible = false;
                    fd.TopMost = true;
                    fd.StartPosition = FormStartPosition.CenterParent;
                    fd.ShowDialog(QR);
                    QR.txtPropertyPurchaseDate.Text = fd.txtDate.Text;
                }
                // After the dialog, validity is decided by CF.IsDate rather than the pink colour,
                // so any text that parses as a date passes.
                if (string.IsNullOrEmpty(QR.txtPropertyPurchaseDate.Text) || !CF.IsDate(QR.txtPropertyPurchaseDate.Text)) return false;
            }
            return true;
        }
        public static bool IsWindHailDeductibleValid(FormBelmeRo QR, string Carrier)
        {
            // Only empty text triggers the prompt. No list membership or colour is checked.
            if (string.IsNullOrEmpty(QR.cboWindHailDeductible.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Wind Hail Deductible is required.";
                    // The choices come from HO.GetWindHailDeductibleOptions, and the chosen text
                    // is copied back unchanged.
                    fcb.cboComboBox.DataSource = HO.GetWindHailDeductibleOptions();
                    fcb.lblEntry.Text = "Wind Hail Deductible:";
                    fcb.cboComboBox.Text = QR.cboWindHailDeductible.Text;
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboWindHailDeductible.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboWindHailDeductible.Text)) return false;
            }
            return true;
        }
        public static bool IsGenderValid(FormBelmeRo QR, string Carrier)
        {
            // Gender uses the plain empty-text pattern, with options from Client.GetGenderOptions.
            if (string.IsNullOrEmpty(QR.cboGender.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", Gender is required. Please Select Gender";
                    fcb.lblEntry.Text = "Gender:";
                    fcb.cboComboBox.DataSource = Client.GetGenderOptions();
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboGender.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboGender.Text)) return false;
            }
            return true;
        }
        public static bool IsCoAppGenderValid(FormBelmeRo QR, string Carrier)
        {
            // Nothing here checks whether a co-applicant exists. The message assumes the caller
            // runs this check only when one has been entered.
            if (string.IsNullOrEmpty(QR.cboCoApplicantGender.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", When CoApplicant is entered, Gender is required. Please Select CoApplicant Gender";
                    fcb.lblEntry.Text = "Gender:";
                    fcb.cboComboBox.DataSource = Client.GetGenderOptions();
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboCoApplicantGender.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboCoApplicantGender.Text)) return false;
            }
            return true;
        }
        public static bool IsWindOnlyEligibleValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboWindOnlyEligible.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", if the Risk is in Wind Pool is required.\r\nPlease Select if the Risk is in the Wind Pool.";
                    fcb.lblEntry.Text = "In Wind Pool:";
                    fcb.cboComboBox.DataSource = PreFlightFlood.yesNoList;
                    // Preselects "No", so closing the dialog without changing it stores "No" and
                    // the check passes.
                    fcb.cboComboBox.SelectedItem = "No";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboWindOnlyEligible.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboWindOnlyEligible.Text)) return false;
            }
            return true;
        }
        public static bool IsPriorLiabilityEntered(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboPropertyPriorLiabilityLimits.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", Prior Liability is required.";
                    fcb.cboComboBox.DataSource = HO.GetPriorLiabilityOptions();
                    // Starts with the empty item selected, so the user must make an explicit
                    // choice to pass.
                    fcb.cboComboBox.SelectedItem = "";
                    fcb.lblEntry.Text = "Prior Liability";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboPropertyPriorLiabilityLimits.Text = fcb.cboComboBox.Text;
                    // This return sits inside the using block. The dialog is still disposed when
                    // the method leaves early.
                    if (string.IsNullOrEmpty(QR.cboPropertyPriorLiabilityLimits.Text)) return false;
                }

            }
            return true;
        }
        public static bool IsUnitInBuildingEntered(FormBelmeRo QR, string Carrier)
        {
            // A value counts as missing when CF.GetNumbersOnlyOrReturnEmpty returns an empty
            // string for the current text.
            if (string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(QR.txtUnitsInBuilding.Text)))
            {
                // The options "Required", "Integer" and "Positive" are passed to the entry dialog,
                // whose own code applies them.
                FormFixEntry fe = new FormFixEntry(new string[] { "Required", "Integer", "Positive" });
                // Carrier is trimmed here, unlike in the other messages.
                fe.txtMessage.Text = "For " + Carrier.Trim() + ", Number of units in the building is required.";
                fe.txtEntry.Text = "";
                fe.lblEntry.Text = "Units in Building";
                fe.TopMost = true;
                fe.StartPosition = FormStartPosition.CenterParent;
                fe.ShowDialog(QR);
                // A blank entry leaves the existing text in place.
                if (!string.IsNullOrEmpty(fe.txtEntry.Text)) QR.txtUnitsInBuilding.Text = fe.txtEntry.Text;
                fe = null;

                // The final test checks only for empty text, not for digits.
                if (string.IsNullOrEmpty(QR.txtUnitsInBuilding.Text)) return false;
            }
            return true;
        }
        public static bool IsFloodZoneEntered(FormBelmeRo QR, string Carrier)
        {
            // The zone is prompted for only when cboFloodZone is empty. cboFloodZoneFlood is not
            // examined.
            if (string.IsNullOrEmpty(QR.cboFloodZone.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Flood Zone is required when the Flood Endorsement is included.";
                    fcb.lblEntry.Text = "Flood Zone:";
                    fcb.cboComboBox.DataSource = HO.GetFloodZoneOptions();
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    // A blank choice changes nothing. A real choice is written to both flood-zone
                    // controls so the two stay in step.
                    if (!string.IsNullOrEmpty(fcb.cboComboBox.Text))
                    {
                        QR.cboFloodZone.Text = fcb.cboComboBox.Text;
                        QR.cboFloodZoneFlood.Text = fcb.cboComboBox.Text;
                    }
                }
                if (string.IsNullOrEmpty(QR.cboFloodZone.Text)) return false;
            }
            return true;
        }
        public static bool IsFloodDeductibleEntered(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboFloodDeductible.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Flood Deductible is required when the Flood Endorsement is included.";
                    fcb.lblEntry.Text = "Flood Deductible:";
                    fcb.cboComboBox.DataSource = Flood.GetFloodDeductibleOptions();
                    // Preselects "No" in the deductible list, so accepting the dialog as it opens
                    // stores that item.
                    fcb.cboComboBox.SelectedItem = "No";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboFloodDeductible.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboFloodDeductible.Text)) return false;
            }
            return true;
        }
        public static bool IsNamedStormDeductibleEntered(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboNamedStormDeductible.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Named Storm Deductible is required.";
                    fcb.lblEntry.Text = "Named Storm Deductible:";
                    fcb.cboComboBox.DataSource = HO.GetNamedStormDeductibleOptions();
                    // Preselects "Excluded", so a user who only clicks through stores that value.
                    fcb.cboComboBox.SelectedItem = "Excluded";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboNamedStormDeductible.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboNamedStormDeductible.Text)) return false;
            }
            return true;
        }
        public static bool IsFloodElevationEntered(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboFloodElevationDifference.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Flood Elevation is required when the Flood Endorsement is included.";
                    fcb.lblEntry.Text = "Flood Elevation:";
                    fcb.cboComboBox.DataSource = Flood.GetElevationDifferenceOptions();
                    // As with the deductible, "No" is preselected, and accepting without a change
                    // keeps it.
                    fcb.cboComboBox.SelectedItem = "No";
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboFloodElevationDifference.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboFloodElevationDifference.Text)) return false;
            }
            return true;
        }
        public static bool IsFloodCarrierTypeEntered(FormBelmeRo QR, string Carrier)
        {
            // The type is required only when a flood carrier is named. With no carrier the method
            // returns true even though the type is blank.
            if (string.IsNullOrEmpty(QR.cboFloodCarrierType.Text) && !string.IsNullOrEmpty(QR.cboFloodCarrier.Text))
            {
                using (FormFixComboBox fcb = new FormFixComboBox())
                {
                    fcb.txtMessage.Text = "For " + Carrier + ", the Flood Carrier Type is required when the Flood Endorsement is included.";
                    fcb.lblEntry.Text = "Flood Carrier Type:";
                    // The choices come from Flood.GetCarrierTypeOptions. Whatever is left in the
                    // combo box is copied back, blank included.
                    fcb.cboComboBox.DataSource = Flood.GetCarrierTypeOptions();
                    fcb.TopMost = true;
                    fcb.StartPosition = FormStartPosition.CenterParent;
                    fcb.ShowDialog(QR);
                    QR.cboFloodCarrierType.Text = fcb.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboFloodCarrierType.Text)) return false;
            }
            return true;
        }
        public static bool IsFloodExpirationDateValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtFloodExpirationDate.Text) || QR.txtFloodExpirationDate.BackColor == Color.LightPink)
            {
                // Follows the purchase-date pattern: empty or pink opens the dialog, and CF.IsDate
                // decides the result.
                using (FormFixDate fd = new FormFixDate(new string[] { "AllowPast" }))
                {
                    fd.txtMessage.Text = "For " + Carrier + ", the Flood Expiration Date is required when there is a Flood Policy.";
                    fd.txtDate.Text = QR.txtFloodExpirationDate.Text;
                    fd.dateTimePicker1.Visible = false;
                    fd.TopMost = true;
                    fd.StartPosition = FormStartPosition.CenterParent;
                    fd.ShowDialog(QR);
                    QR.txtFloodExpirationDate.Text = fd.txtDate.Text;
                }
                // The pink colour is not tested again here; any text CF.IsDate accepts passes.
                if (string.IsNullOrEmpty(QR.txtFloodExpirationDate.Text) || !CF.IsDate(QR.txtFloodExpirationDate.Text)) return false;
            }
            return true;
        }
        private static bool IsMailingAddressValid(FormBelmeRo QR, string Carrier)
        {
            // International addresses need a country and a non-blank province instead of a state
            // and county. Province is checked with IsNullOrWhiteSpace, so spaces alone fail.
            if (QR.chkMailingInternational.Checked)
            {
                if (string.IsNullOrEmpty(QR.txtMailingAddress.Text) || string.IsNullOrEmpty(QR.txtMailingCity.Text) ||
                    string.IsNullOrEmpty(QR.txtMailingZip.Text) || string.IsNullOrEmpty(QR.cboMailingCountry.Text) ||
                    string.IsNullOrWhiteSpace(QR.txtMailingProvince.Text))
                {
                    // Switches to the client tab before the warning, so the fields are visible
                    // when the message closes.
                    QR.tabControlMain.SelectedIndex = QR.tabControlMain.TabPages.IndexOf(QR.tabPageClient);
                    // Parent of the tab page is the tab control, which is given selection here.
                    QR.tabControlMain.TabPages["tabPageClient"].Parent.Select();
                    MessageBox.Show(QR, "For " + Carrier + ", Address, City, Postal Code, Province, and Country are required for international Mailing Addresses.\r\n\r\nPlease complete the information to run a quote.",
                        "Mailing Address Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // No dialog is offered. Focus moves to the address box, and false is returned
                    // so the user fixes the form directly.
                    QR.txtMailingAddress.Focus();
                    return false;
                }
                else return true;
            }
            else
            {
                // Domestic addresses need street, city, zip, state and county. Each is tested only
                // for empty text.
                if (string.IsNullOrEmpty(QR.txtMailingAddress.Text) || string.IsNullOrEmpty(QR.txtMailingCity.Text) ||
                string.IsNullOrEmpty(QR.txtMailingZip.Text) || string.IsNullOrEmpty(QR.cboMailingState.Text) ||
                    string.IsNullOrEmpty(QR.cboMailingCounty.Text))
                {
                    QR.tabControlMain.SelectedIndex = QR.tabControlMain.TabPages.IndexOf(QR.tabPageClient);
                    QR.tabControlMain.TabPages["tabPageClient"].Parent.Select();
                    MessageBox.Show(QR, "For " + Carrier + ", Mailing Address is required and must be complete, make sure Address, City, State, Zip Code and County were entered.",
                        "Mailing Address Requires Verification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    QR.txtMailingAddress.Focus();
                    return false;
                }
                else return true;
            }
        }
        private static bool IsPropertyAddressValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtPropertyAddress.Text) || string.IsNullOrEmpty(QR.txtPropertyCity.Text) ||
                string.IsNullOrEmpty(QR.txtPropertyZip.Text) || string.IsNullOrEmpty(QR.cboPropertyCounty.Text) || string.IsNullOrEmpty(QR.cboPropertyState.Text))
            {
                // Same sequence as the mailing check: show the property tab, select the tab
                // control, warn, then focus the street field.
                QR.tabControlMain.SelectedIndex = QR.tabControlMain.TabPages.IndexOf(QR.tabPageProperty);
                QR.tabControlMain.TabPages["tabPageProperty"].Parent.Select();
                MessageBox.Show(QR, "For " + Carrier + ", Property Address is required and must be complete, make sure Address, City, State, Zip Code and County were entered.",
                    "Property Address Requires Verification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                QR.txtPropertyAddress.Focus();
                return false;
            }
            else return true;
        }
        public static bool CheckForCovA(FormBelmeRo QR, string Carrier)
        {
            // Form types containing "HO-4" skip this check. For any other form, Coverage A fails
            // when CF.GetNumbersOnly of its text equals exactly "0".
            if (!QR.cboFormType.Text.Contains("HO-4") && CF.GetNumbersOnly(QR.txtCoverageA.Text) == "0")
            {
                MessageBox.Show(QR, Carrier + " does not run the RCE.  You must enter a Coverage A to quote.", Carrier + " Coverage A", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else return true;
        }
        private static void GetMilesToCoast(FormBelmeRo qr)
        {
            HomeDetails hd = new HomeDetails();
            hd.Address = qr.txtPropertyAddress.Text;
            hd.Address2 = qr.txtPropertyAddress2.Text;
            hd.City = qr.txtPropertyCity.Text;
            hd.State = qr.cboPropertyState.Text;
            hd.Zip = qr.txtPropertyZip.Text;

            // Keeps only the first five characters of a longer zip. For example, "12345-6789"
            // becomes "12345".
            if (!string.IsNullOrEmpty(hd.Zip) && hd.Zip.Length > 5) hd.Zip = hd.Zip.Substring(0, 5);
            // Unit designators are cut off before the lookup, e.g. "12 Oak St Apt 4" becomes "12
            // OAK ST". The cut is made at the first designator that starts a word (or at "#"),
            // and the address is upper-cased before the cut as before.
            if (System.Text.RegularExpressions.Regex.IsMatch(hd.Address, @"((PH|APT|UNIT|STE|#)([0-9]|\s))", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                hd.Address = hd.Address.ToUpper();
                System.Text.RegularExpressions.Match unitMatch = System.Text.RegularExpressions.Regex.Match(hd.Address, @"(\b(PH|APT|UNIT|STE)|#)([0-9]|\s)");
                if (unitMatch.Success) hd.Address = hd.Address.Remove(unitMatch.Index).Trim();
            }
            //New Thread
            System.Threading.Thread t = new System.Threading.Thread(() => T_MilesToCoast.OpenSite(hd, false));
            // The lookup runs on its own background STA thread. It reports back only through the
            // shared hd object's Error and MilesToCoast.
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.IsBackground = true;
            t.Start();

            while (!t.IsAlive && (t.ThreadState & System.Threading.ThreadState.Unstarted) != 0) Application.DoEvents();
            while (t.IsAlive && !hd.Error) Application.DoEvents();

            // Stops the thread if it is still alive after an error. On normal completion it has
            // already finished.
            t.Abort();
            t = null;

            // The field is overwritten only when the lookup produced a value, so a failed lookup
            // keeps any earlier text.
            if (hd.MilesToCoast != null)
                qr.txtMilesToCoast.Text = hd.MilesToCoast;
        }

        private static bool RunFrontlineUsingSite(FormBelmeRo qr, HO ho)
        {
            bool runFrontlineUsingSite = false;

            List<CarrierDefault> defaults;
            // The site object is created only to read its Carrier_Id, and the using block disposes
            // it right after.
            using (Site_Frontline_Home fl = new Site_Frontline_Home(null, null, null, false, null))
            {
                defaults = QRFrontDoorClient.GetCarrierDefaults(QRGlobals.User.AgencyUser_Id.ToString(), fl.Carrier_Id.ToString());
                // When no default named "FrontlineUseWebSite" exists, FirstOrDefault gives null
                // and the ?. operator passes null on.
                CarrierDefault useSiteDefault = defaults.FirstOrDefault(x => x.DefaultName == "FrontlineUseWebSite");

                // bool.TryParse accepts "true" or "false" in any letter case. Null or any other
                // text leaves the flag false.
                bool.TryParse(useSiteDefault?.DefaultValue, out runFrontlineUsingSite);
            }

            // Every state other than FL and SC uses the site, whatever the stored default says.
            if ((ho.State != "FL" && ho.State != "SC"))
            {
                runFrontlineUsingSite = true;
            }
            // SC Home uses the site except for the agencies in the hardcoded list of company ids
            else if (ho.State == "SC" && !QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                runFrontlineUsingSite = true;
            }
            // Applied last, so it overrides everything above. With RCE checked and a form type
            // containing "HO-3", "DP-3" or "MHO", an FL quote whose default is false still returns
            // true.
            if (qr.chkRCE.Checked && (ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3") || ho.FormType.Contains("MHO")))
            {
                runFrontlineUsingSite = true;
            }
            return runFrontlineUsingSite;
        }
    }
}
