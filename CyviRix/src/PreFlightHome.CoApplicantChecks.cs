/*
 * Runs pre-flight checks on the co-applicant fields of a FormBelmeRo form, one field per method,
 * before a carrier submission. When a field is blank or malformed, the method opens a modal fix
 * dialog centred over the form and copies the answer back into the form's control. It returns
 * false if the field is still unusable afterwards, and true otherwise. The Carrier string only
 * appears in the dialog's message text. The only state shared beyond the form is
 * PreFlightHome.defDateOfBirth, which the date-of-birth check reads.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    internal static partial class PreFlightHome
    {
        public static Boolean IsCoAppDateOfBirthValid(CyviRix.FormBelmeRo QR, String Carrier)
        {
            // Date of birth is only required once a co-applicant first name is entered. With a
            // blank first name the method returns true without looking at the date.
            if (!String.IsNullOrWhiteSpace(QR.txtCoApplicantNameFirst.Text) && String.IsNullOrWhiteSpace(QR.txtCoApplicantDateOfBirth.Text))
            {
                // A non-blank default fills the field silently, and the method returns true
                // without checking the date's format.
                if (!String.IsNullOrWhiteSpace(PreFlightHome.defDateOfBirth))
                {
                    QR.txtCoApplicantDateOfBirth.Text = PreFlightHome.defDateOfBirth;
                }
                else
                {
                    // The using block disposes the dialog after its text is read back. The picker
                    // is hidden, so only the typed text counts.
                    using (FormFixDate formFixDate = new FormFixDate("DateOfBirth"))
                    {
                        formFixDate.txtMessage.Text = "For " + Carrier + ", the Co-applicant's Date of Birth is required.";
                        formFixDate.txtDate.Text = QR.txtCoApplicantDateOfBirth.Text;
                        formFixDate.dateTimePicker1.Visible = false;
                        formFixDate.TopMost = true;
                        formFixDate.StartPosition = FormStartPosition.CenterParent;
                        formFixDate.ShowDialog((IWin32Window)QR);
                        // The value is copied back even when it is empty, so clearing the dialog
                        // also clears the field. The test below checks only for emptiness, not for
                        // a valid date.
                        QR.txtCoApplicantDateOfBirth.Text = formFixDate.txtDate.Text;
                    }
                    if (String.IsNullOrEmpty(QR.txtCoApplicantDateOfBirth.Text))
                        return false;
                }
            }
            return true;
        }

        public static Boolean IsCoApplicantPhoneNumberValid(CyviRix.FormBelmeRo QR, String Carrier)
        {
            // Digits are counted after CF.GetNumbersOnly strips the text. For example, "(555)
            // 123-4567" gives 10 digits and passes, while "555-1234" gives 7 and opens the dialog.
            // More than 10 digits also passes. This check runs even when no co-applicant name is
            // entered.
            if (String.IsNullOrEmpty(QR.txtCoApplicantPhoneNumber.Text) || CF.GetNumbersOnly(QR.txtCoApplicantPhoneNumber.Text).Length < 10)
            {
                FormFixEntry formFixEntry = new FormFixEntry("PhoneNumber");
                formFixEntry.txtMessage.Text = "For " + Carrier + ", the Co Applicant's Phone Number is required and must contain 10 digits.";
                formFixEntry.lblEntry.Text = "Co Applicant Phone Number:";
                formFixEntry.txtEntry.Text = QR.txtCoApplicantPhoneNumber.Text;
                formFixEntry.TopMost = true;
                formFixEntry.StartPosition = FormStartPosition.CenterParent;
                formFixEntry.ShowDialog((IWin32Window)QR);
                // An empty answer keeps the original text, so the recheck below decides the result
                // from whatever the field already held.
                if (!String.IsNullOrEmpty(formFixEntry.txtEntry.Text))
                    QR.txtCoApplicantPhoneNumber.Text = formFixEntry.txtEntry.Text;
                if (String.IsNullOrEmpty(QR.txtCoApplicantPhoneNumber.Text) || CF.GetNumbersOnly(QR.txtCoApplicantPhoneNumber.Text).Length < 10)
                    return false;
            }
            return true;
        }

        public static Boolean IsCoApplicantEmailAddressValid(CyviRix.FormBelmeRo QR, String Carrier)
        {
            // The address counts as valid when CF.GetValidEMail returns a non-empty string for it.
            if (String.IsNullOrEmpty(CF.GetValidEMail(QR.txtCoApplicantEmailAddress.Text)))
            {
                // Unlike the phone dialog, the entry box here starts empty rather than showing the
                // current address.
                FormFixEntry formFixEntry = new FormFixEntry();
                formFixEntry.txtMessage.Text = "For " + Carrier + ", a Valid Co Applicant Email address is required.";
                formFixEntry.lblEntry.Text = "Co Applicant Email Address:";
                formFixEntry.TopMost = true;
                formFixEntry.StartPosition = FormStartPosition.CenterParent;
                formFixEntry.ShowDialog((IWin32Window)QR);
                // The field is overwritten only with an address that passes; otherwise it stays
                // unchanged and the method returns false.
                if (!String.IsNullOrEmpty(CF.GetValidEMail(formFixEntry.txtEntry.Text)))
                    QR.txtCoApplicantEmailAddress.Text = formFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }

        public static Boolean IsCoApplicantRelationshipValid(CyviRix.FormBelmeRo QR, String Carrier)
        {
            if (String.IsNullOrEmpty(QR.cboCoApplicantRelationship.Text))
            {
                FormFixComboBox formFixComboBox = new FormFixComboBox();
                formFixComboBox.txtMessage.Text = "For " + Carrier + ", when a coapplicant is entered, coapplicant Relationship is required.  Please Select Relationship";
                formFixComboBox.lblEntry.Text = "Co Applicant Relationship to Insured:";
                // Client.GetRelationshipOptions supplies the choices shown in the dialog's combo
                // box.
                formFixComboBox.cboComboBox.DataSource = (object)Client.GetRelationshipOptions();
                formFixComboBox.TopMost = true;
                formFixComboBox.StartPosition = FormStartPosition.CenterParent;
                formFixComboBox.ShowDialog((IWin32Window)QR);
                // Whatever text the combo box holds is copied back, even if it is empty. The check
                // below then returns false for an empty value.
                QR.cboCoApplicantRelationship.Text = formFixComboBox.cboComboBox.Text;
                formFixComboBox = null;
                if (String.IsNullOrEmpty(QR.cboCoApplicantRelationship.Text))
                    return false;
            }
            return true;
        }

        public static Boolean IsCoApplicantMaritalStatusValid(CyviRix.FormBelmeRo QR, String Carrier)
        {
            if (String.IsNullOrEmpty(QR.cboCoApplicantMaritalStatus.Text))
            {
                FormFixComboBox formFixComboBox = new FormFixComboBox();
                formFixComboBox.txtMessage.Text = "For " + Carrier + ", the Co Applicant Marital Status is required.";
                formFixComboBox.lblEntry.Text = "Co Applicant Marital Status:";
                formFixComboBox.cboComboBox.DataSource = (object)Client.GetMaritalStatusOptions();
                formFixComboBox.TopMost = true;
                formFixComboBox.StartPosition = FormStartPosition.CenterParent;
                formFixComboBox.ShowDialog((IWin32Window)QR);
                // The value is copied only when a choice was made. An empty choice returns false
                // and leaves the form's field blank.
                if (!String.IsNullOrEmpty(formFixComboBox.cboComboBox.Text))
                    QR.cboCoApplicantMaritalStatus.Text = formFixComboBox.cboComboBox.Text;
                else
                    return false;
            }
            return true;
        }
    }
}
