using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    internal static partial class PreFlightHome
    {
        /// <summary>
        /// Runs before a home carrier is chosen or quoted; false stops it. Every carrier needs the
        /// client name and complete property and mailing addresses; the other checks follow the
        /// lead itself: Coverage A, the applicant's date of birth, a co-applicant's details, the
        /// purchase date of a new purchase, units of a condo, the wind deductibles of the state,
        /// the Florida wind mitigation answers when the form is on hand, claim amounts and the
        /// flood zone with the flood endorsement. Each check prompts for what is missing.
        /// checkRequiredFields also refuses the client and property tabs while they show required
        /// fields; the carrier selection checks those itself and passes false.
        /// </summary>
        public static bool PreFlightCheckList(FormBelmeRo QRForm, string SiteName, bool checkRequiredFields = true)
        {
            FormBelmeRo QR = QRForm;
            // The defaults saved by the Preflight Defaults dialog fill what the checks find missing.
            pfdFile = FormPreflightDefaults.PreflightDefaultsFile;
            defDateOfBirth = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/DateOfBirth");
            defEmailAddress = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/EmailAddress");
            defMaritalStatus = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/MaritalStatus");
            defPriorCarrier = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/PriorCarrier");
            defPriorPolicyNumber = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/PriorPolicyNumber");
            defProtectionClass = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/ProtectionClass");
            defInspectionCompany = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/InspectionCompany");
            defInspectionDate = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/InspectionDate");
            defLicenseNumber = XMLClass.GetNodeValue(pfdFile, "PreflightDefaults/LicenseNumber");
            if (string.IsNullOrWhiteSpace(QR.txtNameFirst.Text) || string.IsNullOrWhiteSpace(QR.txtNameLast.Text))
            {
                MessageBox.Show(QR, "You must enter a Client Name to quote " + SiteName + ". Please update the Client Information", "Client Name");
                return false;
            }

            // Mailing details are offered only when the property address is blank and a mailing
            // address exists.
            if (string.IsNullOrWhiteSpace(QR.txtPropertyAddress.Text) && !string.IsNullOrWhiteSpace(QR.txtMailingAddress.Text))
            {
                if (MessageBox.Show(QR, "The Property address is blank but the Mailing address has been entered.\r\nDo you want to use the Mailing address as the Property Address?", "Property Address Blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    QR.txtPropertyAddress.Text = QR.txtMailingAddress.Text;
                    QR.txtPropertyAddress2.Text = QR.txtMailingAddress2.Text;
                    QR.txtPropertyCity.Text = QR.txtMailingCity.Text;
                    QR.cboPropertyState.Text = QR.cboMailingState.Text;
                    QR.txtPropertyZip.Text = QR.txtMailingZip.Text;
                    QR.cboPropertyCounty.Text = QR.cboMailingCounty.Text;
                }
            }

            if (checkRequiredFields)
            {
                foreach (TabPage tab in new[] { QR.tabPageClient, QR.tabPageProperty })
                {
                    List<string> invalidFields = QR.GetInvalidFields(tab);
                    if (invalidFields.Count > 0)
                    {
                        QR.tabControlMain.SelectedIndex = QR.tabControlMain.TabPages.IndexOf(tab);
                        MessageBox.Show(QR, $"{invalidFields.Count} invalid field(s) in the {tab.Text} Section.{Environment.NewLine}" +
                            $"Please fill and/or correct the following field(s) from the {tab.Text} Section.{Environment.NewLine}{Environment.NewLine}" +
                            string.Join(Environment.NewLine, invalidFields), "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            if (!IsPropertyAddressValid(QR, SiteName)) return false;
            if (!IsMailingAddressValid(QR, SiteName)) return false;
            if (!CheckForCovA(QR, SiteName)) return false;

            if (QR.cboEntityType.Text == "Individual" || string.IsNullOrWhiteSpace(QR.cboEntityType.Text))
            {
                if (!IsDateOfBirthValid(QR, SiteName)) return false;
            }
            else if (!IsEntityNameValid(QR, SiteName)) return false;

            // A co-applicant is checked once either of the names is entered.
            if (!string.IsNullOrWhiteSpace(QR.txtCoApplicantNameFirst.Text) || !string.IsNullOrWhiteSpace(QR.txtCoApplicantNameLast.Text))
            {
                if (!IsCoAppFirstNameValid(QR, SiteName)) return false;
                if (!IsCoAppLastNameValid(QR, SiteName)) return false;
                if (!IsCoAppDateOfBirthValid(QR, SiteName)) return false;
                if (!IsCoApplicantRelationshipValid(QR, SiteName)) return false;
            }

            if (QR.cboPropertyNewPurchase.Text == "Yes" && !IsPurchaseDateValid(QR, SiteName)) return false;

            if (QR.cboFormType.Text.Contains("HO-6") && !IsUnitInBuildingEntered(QR, SiteName)) return false;

            if (FormBelmeRo.statesNamedStormDeductible.Contains(QR.cboPropertyState.Text) && !IsNamedStormDeductibleEntered(QR, SiteName)) return false;
            if (FormBelmeRo.statesWindHailDeductible.Contains(QR.cboPropertyState.Text) && !IsWindHailDeductibleValid(QR, SiteName)) return false;

            // The Florida wind mitigation answers are needed once the agent has the form.
            if (QR.cboPropertyState.Text == "FL" && QR.chkHaveWindMitFormFL.Checked)
            {
                if (!IsRoofCoveringValid(QR, SiteName)) return false;
                if (!IsRoofDeckAttachmentValid(QR, SiteName)) return false;
                if (!IsRoofWallConnectionValid(QR, SiteName)) return false;
                if (!IsSecondaryWaterResistanceValid(QR, SiteName)) return false;
                if (!IsOpeningProtectionValid(QR, SiteName)) return false;
                if (!IsWindMitigationInspectionDateValid(QR, SiteName)) return false;
                if (!IsWindMitInspectionCompanyValid(QR, SiteName)) return false;
                if (!IsInspectorNameValid(QR, SiteName)) return false;
                if (!IsInspectorLicenseNumberValid(QR, SiteName)) return false;
            }

            if (QR.cboClaims.Text == "Yes" && !IsClaimAmountValid(QR, SiteName)) return false;

            if (QR.chkFloodEndorsement.Checked && !IsFloodZoneEntered(QR, SiteName)) return false;

            return true;
        }
    }
}
