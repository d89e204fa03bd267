using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Compiles all of the data in the form object and exports it as a client object (BelmeRo library object).
        /// </summary>
        /// <returns>A client object (BelmeRo library object).</returns>
        Client createClientObjectFromForm()
        {
            StringBuilder sb = new StringBuilder();

            if (QRGlobals.client == null)
            {
                QRGlobals.client = new Client();
                sb.AppendLine("Created new Client Object");
            }

            if (QRGlobals.client.Agency_Id == Guid.Empty)
                QRGlobals.client.Agency_Id = QRGlobals.agency.Agency_Id;

            if (string.IsNullOrEmpty(cboStatus.Text))
            {
                if (!CheckForPinkClient() && !CheckForPinkProperty() && !CheckForPinkRCE())
                    QRGlobals.client.LeadStatus = "Verified";
                else
                    QRGlobals.client.LeadStatus = "New Lead";
            }
            else
            {
                QRGlobals.client.LeadStatus = cboStatus.Text;
            }
            QRGlobals.client.AgencyIQLeadId = txtAgencyIQLeadId.Text;
            QRGlobals.client.AgencyIQClientId = txtAgencyIQClientId.Text;
            QRGlobals.client.AgencyIQPropertyId = txtAgencyIQPropertyId.Text;
            QRGlobals.client.AgencyIQAutoPolicyId = txtAgencyIQAutoPolicyId.Text;
            QRGlobals.client.Lob_Home = chkLob_Home.Checked;
            QRGlobals.client.Lob_Auto = chkLob_Auto.Checked;
            QRGlobals.client.Lob_Flood = chkLob_Flood.Checked;
            QRGlobals.client.EntityType = cboEntityType.Text;
            sb.AppendLine("EntityType = " + QRGlobals.client.EntityType);
            QRGlobals.client.EntityName = txtEntityName.Text;
            sb.AppendLine("EntityName = " + QRGlobals.client.EntityName);
            if (!string.IsNullOrEmpty(cboNamePrefix.Text))
                QRGlobals.client.NamePrefix = cboNamePrefix.Text;
            else
                QRGlobals.client.NamePrefix = "";
            sb.AppendLine("NamePrefix = " + QRGlobals.client.NamePrefix);
            if (!string.IsNullOrEmpty(txtNameFirst.Text))
                QRGlobals.client.NameFirst = txtNameFirst.Text.Trim();
            else
                QRGlobals.client.NameFirst = "";
            sb.AppendLine("NameFirst = " + QRGlobals.client.NameFirst);
            if (!string.IsNullOrEmpty(txtNameMiddle.Text))
                QRGlobals.client.NameMiddle = txtNameMiddle.Text.Trim();
            else
                QRGlobals.client.NameMiddle = "";
            sb.AppendLine("NameMiddle = " + QRGlobals.client.NameMiddle);
            if (!string.IsNullOrEmpty(txtNameLast.Text))
                QRGlobals.client.NameLast = txtNameLast.Text.Trim().Replace(":", "").Replace("/", "").Replace("\\", "");
            else
                QRGlobals.client.NameLast = "";
            sb.AppendLine("NameLast = " + QRGlobals.client.NameLast);
            if (!string.IsNullOrEmpty(cboNameSuffix.Text))
                QRGlobals.client.NameSuffix = cboNameSuffix.Text;
            else
                QRGlobals.client.NameSuffix = "";
            sb.AppendLine("NameSuffix = " + QRGlobals.client.NameSuffix);
            if (!string.IsNullOrEmpty(txtDateOfBirth.Text))
                QRGlobals.client.DateOfBirth = txtDateOfBirth.Text.Trim();
            else
                QRGlobals.client.DateOfBirth = "";
            sb.AppendLine("DateOfBirth = " + QRGlobals.client.DateOfBirth);
            QRGlobals.client.Gender = cboGender.Text;
            sb.AppendLine("Gender = " + QRGlobals.client.Gender);
            QRGlobals.client.EducationLevel = cboEducationLevel.Text;
            sb.AppendLine("EducationLevel = " + QRGlobals.client.EducationLevel);
            QRGlobals.client.Industry = cboIndustry.Text;
            sb.AppendLine("Industry = " + QRGlobals.client.Industry);
            QRGlobals.client.Occupation = cboOccupation.Text;
            sb.AppendLine("Occupation = " + QRGlobals.client.Occupation);
            QRGlobals.client.MilitaryDiscount = chkMilitaryDiscount.Checked;
            sb.AppendLine("MilitaryDiscount = " + QRGlobals.client.MilitaryDiscount.ToString());
            QRGlobals.client.CreditPermission = cboCreditPermission.Text;
            sb.AppendLine("CreditPermission = " + QRGlobals.client.CreditPermission);
            QRGlobals.client.AssumedCreditScore = cboAssumedCreditScore.Text;
            sb.AppendLine("AssumedCreditScore = " + QRGlobals.client.AssumedCreditScore);
            if (!string.IsNullOrEmpty(txtPhoneNumber.Text))
                QRGlobals.client.PhoneNumber = txtPhoneNumber.Text.Trim();
            else
                QRGlobals.client.PhoneNumber = "";
            sb.AppendLine("PhoneDay = " + QRGlobals.client.PhoneNumber);
            if (!string.IsNullOrEmpty(txtPhoneNumberAlt.Text))
                QRGlobals.client.PhoneNumberAlt = txtPhoneNumberAlt.Text.Trim();
            else
                QRGlobals.client.PhoneNumberAlt = "";
            sb.AppendLine("PhoneEvening = " + QRGlobals.client.PhoneNumberAlt);
            if (!string.IsNullOrEmpty(txtPhoneCell.Text))
                QRGlobals.client.PhoneCell = txtPhoneCell.Text.Trim();
            else
                QRGlobals.client.PhoneCell = "";
            sb.AppendLine("PhoneCell = " + QRGlobals.client.PhoneCell);
            QRGlobals.client.MaritalStatus = cboMaritalStatus.Text;
            sb.AppendLine("MaritalStatus = " + QRGlobals.client.MaritalStatus);
            if (!string.IsNullOrEmpty(txtEmailAddress.Text))
                QRGlobals.client.EmailAddress = txtEmailAddress.Text.Trim();
            else
                QRGlobals.client.EmailAddress = "";
            sb.AppendLine("EmailAddress = " + QRGlobals.client.EmailAddress);
            if (!string.IsNullOrEmpty(txtMailingAddress.Text))
                QRGlobals.client.Address = txtMailingAddress.Text.Replace(".", "").Trim();
            else
                QRGlobals.client.Address = "";
            sb.AppendLine("Address = " + QRGlobals.client.Address);
            if (!string.IsNullOrEmpty(txtMailingAddress2.Text))
                QRGlobals.client.Address2 = txtMailingAddress2.Text.Trim();
            else
                QRGlobals.client.Address2 = "";
            sb.AppendLine("Address2 = " + QRGlobals.client.Address2);
            if (!string.IsNullOrEmpty(txtMailingCity.Text))
                QRGlobals.client.City = txtMailingCity.Text.Trim();
            else
                QRGlobals.client.City = "";
            sb.AppendLine("City = " + QRGlobals.client.City);
            QRGlobals.client.State = cboMailingState.Text;
            sb.AppendLine("State = " + QRGlobals.client.State);
            QRGlobals.client.International = chkMailingInternational.Checked;
            sb.AppendLine("International = " + QRGlobals.client.International.ToString());
            QRGlobals.client.Province = txtMailingProvince.Text;
            sb.AppendLine("Province = " + QRGlobals.client.Province);
            if (!string.IsNullOrEmpty(cboMailingCountry.Text))
                QRGlobals.client.Country = cboMailingCountry.Text.Trim();
            else
                QRGlobals.client.Country = "";
            sb.AppendLine("Country = " + QRGlobals.client.Country);
            if (!string.IsNullOrEmpty(txtMailingZip.Text))
                QRGlobals.client.Zip = txtMailingZip.Text.Trim();
            else
                QRGlobals.client.Zip = "";
            sb.AppendLine("Zip = " + QRGlobals.client.Zip);
            QRGlobals.client.County = cboMailingCounty.Text;
            sb.AppendLine("County = " + QRGlobals.client.County);
            if (!string.IsNullOrEmpty(cboCoApplicantNamePrefix.Text))
                QRGlobals.client.CoApplicantNamePrefix = cboCoApplicantNamePrefix.Text;
            else
                QRGlobals.client.CoApplicantNamePrefix = "";
            sb.AppendLine("CoApplicantNamePrefix = " + QRGlobals.client.CoApplicantNamePrefix);
            if (!string.IsNullOrEmpty(txtCoApplicantNameFirst.Text))
                QRGlobals.client.CoApplicantNameFirst = txtCoApplicantNameFirst.Text.Trim();
            else
                QRGlobals.client.CoApplicantNameFirst = "";
            sb.AppendLine("CoApplicantNameFirst = " + QRGlobals.client.CoApplicantNameFirst);
            if (!string.IsNullOrEmpty(txtCoApplicantNameMiddle.Text))
                QRGlobals.client.CoApplicantNameMiddle = txtCoApplicantNameMiddle.Text.Trim();
            else
                QRGlobals.client.CoApplicantNameMiddle = "";
            sb.AppendLine("CoApplicantNameMiddle = " + QRGlobals.client.CoApplicantNameMiddle);
            if (!string.IsNullOrEmpty(txtCoApplicantNameLast.Text))
                QRGlobals.client.CoApplicantNameLast = txtCoApplicantNameLast.Text.Trim();
            else
                QRGlobals.client.CoApplicantNameLast = "";
            sb.AppendLine("CoApplicantNameLast = " + QRGlobals.client.CoApplicantNameLast);
            if (!string.IsNullOrEmpty(cboCoApplicantNameSuffix.Text))
                QRGlobals.client.CoApplicantNameSuffix = cboCoApplicantNameSuffix.Text.Trim();
            else
                QRGlobals.client.CoApplicantNameSuffix = "";
            sb.AppendLine("CoApplicantNameSuffix = " + QRGlobals.client.CoApplicantNameSuffix);
            QRGlobals.client.CoApplicantRelationship = cboCoApplicantRelationship.Text;
            sb.AppendLine("CoApplicantRelationship = " + QRGlobals.client.CoApplicantRelationship);
            if (!string.IsNullOrEmpty(txtCoApplicantDateOfBirth.Text))
                QRGlobals.client.CoApplicantDateOfBirth = txtCoApplicantDateOfBirth.Text.Trim();
            else
                QRGlobals.client.CoApplicantDateOfBirth = "";
            sb.AppendLine("CoApplicantDateOfBirth = " + QRGlobals.client.CoApplicantDateOfBirth);
            QRGlobals.client.CoApplicantGender = cboCoApplicantGender.Text;
            sb.AppendLine("CoApplicantGender = " + QRGlobals.client.CoApplicantGender);
            QRGlobals.client.CoApplicantEducation = cboCoApplicantEducation.Text;
            sb.AppendLine("CoApplicantEducationLevel = " + QRGlobals.client.CoApplicantEducation);
            QRGlobals.client.CoApplicantIndustry = cboCoApplicantIndustry.Text;
            sb.AppendLine("CoApplicantIndustry = " + QRGlobals.client.CoApplicantIndustry);
            QRGlobals.client.CoApplicantOccupation = cboCoApplicantOccupation.Text;
            sb.AppendLine("CoApplicantOccupation = " + QRGlobals.client.CoApplicantOccupation);
            QRGlobals.client.CoApplicantMilitaryDiscount = chkCoApplicantMilitaryDiscount.Checked;
            sb.AppendLine("CoApplicantMilitaryDiscount = " + QRGlobals.client.CoApplicantMilitaryDiscount.ToString());
            QRGlobals.client.CoApplicantPhone = txtCoApplicantPhoneNumber.Text;
            sb.AppendLine("CoApplicantPhone = " + QRGlobals.client.CoApplicantPhone);
            QRGlobals.client.CoApplicantEmail = txtCoApplicantEmailAddress.Text;
            sb.AppendLine("CoApplicantEmail = " + QRGlobals.client.CoApplicantEmail);
            QRGlobals.client.CoApplicantMaritalStatus = cboCoApplicantMaritalStatus.Text;
            sb.AppendLine("CoApplicantMaritalStatus = " + QRGlobals.client.CoApplicantMaritalStatus);
            if (QRGlobals.User != null && QRGlobals.User.EmailAddress != null)
            {
                if (string.IsNullOrEmpty(cboAssigned.Text))
                    cboAssigned.Text = QRGlobals.User.EmailAddress.Trim();

                QRGlobals.client.Assigned = cboAssigned.Text;
                sb.AppendLine("Assigned = " + QRGlobals.client.Assigned);
            }
            QRGlobals.client.LeadSource = cboSource.Text;
            sb.AppendLine("LeadSource = " + QRGlobals.client.LeadSource);
            if (QRGlobals.client.Notes == null) QRGlobals.client.Notes = "";
            QRGlobals.client.OverviewNotes = txtOverviewNotes.Text;
            sb.AppendLine("OverviewNotes = " + QRGlobals.client.OverviewNotes);
            QRGlobals.client.Notes = txtNotes.Text;
            sb.AppendLine("Notes = " + QRGlobals.client.Notes);
            QRGlobals.client.Lob_Home = chkLob_Home.Checked;
            QRGlobals.client.Lob_Auto = chkLob_Auto.Checked;
            QRGlobals.client.Lob_Flood = chkLob_Flood.Checked;
            return QRGlobals.client;
        }
    }
}
