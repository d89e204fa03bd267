/*
 * Moves data between this form's controls and shared model objects, in both directions. The three
 * create methods copy control values into objects kept in QRGlobals (the home underwriting record,
 * the flood record and the auto policy), creating each object only when it is null and otherwise
 * overwriting fields in place, so callers read the results from QRGlobals.
 * PopulateFormWithClientInfo goes the other way. It reads a casing option from the options XML
 * file and raises LoadingLead while it fills the controls from a Client. Along the way it
 * normalizes several client fields on the passed object itself, looks up a previous address, and
 * runs each required control through CheckControl before clearing LoadingLead.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Management;
using CyviRix.EllaNia;
using AngleSharp.Common;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Xml;
using DataTable = System.Data.DataTable;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Writes every underwriting control into QRGlobals.ho.underwriting, reusing the existing
        /// object so properties not assigned here keep their values. QRGlobals.ho itself must
        /// already exist, because the null check only covers its underwriting member and
        /// dereferencing a null ho throws NullReferenceException.
        /// </summary>
        private void CreateUnderwritingObjectFromForm()
        {
            Logging.writeLog("Entering CreateUnderwritingObjectFromForm", "BelmeRo");

            if (QRGlobals.ho.underwriting == null)
            { QRGlobals.ho.underwriting = new Underwriting(); }

            QRGlobals.ho.underwriting.Bankruptcy = chkUGBankruptcy.Checked;
            QRGlobals.ho.underwriting.BankruptcyYears = txtUGBankruptcyYears.Text;
            QRGlobals.ho.underwriting.InsuranceCanceled = chkUGInsuranceCanceled.Checked;
            QRGlobals.ho.underwriting.Conviction = chkUGConviction.Checked;
            QRGlobals.ho.underwriting.MoreThan5Acres = chkUGMoreThan5Acres.Checked;
            QRGlobals.ho.underwriting.NotVisible = chkUGNotVisible.Checked;
            QRGlobals.ho.underwriting.OnCliff = chkUGOnCliff.Checked;
            QRGlobals.ho.underwriting.OverEarthquake = chkUGOverEarthquake.Checked;
            QRGlobals.ho.underwriting.NearIndustrial = chkUGNearIndustrial.Checked;
            QRGlobals.ho.underwriting.OverWater = chkUGOverWater.Checked;
            QRGlobals.ho.underwriting.ForSale = chkUGForSale.Checked;
            QRGlobals.ho.underwriting.Foreclosure = chkUGForeclosure.Checked;
            QRGlobals.ho.underwriting.SinkholeActivity = chkUGSinkholeActivity.Checked;
            QRGlobals.ho.underwriting.ExistingDamage = chkUGExistingDamage.Checked;
            QRGlobals.ho.underwriting.FireViolations = chkUGFireViolations.Checked;

            // Checkbox values are copied without negation, so each boolean property holds exactly
            // the Checked state of the control it is paired with here, whatever the property name
            // suggests.
            QRGlobals.ho.underwriting.CircuitBreakerType = chkUGCircuitBreakerType.Checked;
            QRGlobals.ho.underwriting.ElectricAmps = txtUGElectricAmps.Text;
            QRGlobals.ho.underwriting.PropertyConverted = chkUGPropertyConverted.Checked;
            QRGlobals.ho.underwriting.GarageConverted = chkUGGargageConverted.Checked;
            QRGlobals.ho.underwriting.FoundationNotSecured = chkUGFoundationSecured.Checked;            
            QRGlobals.ho.underwriting.WaterHeaterNotSecured = chkUGWaterHeaterSecured.Checked;
            QRGlobals.ho.underwriting.OilStorage = chkUGOilStorageTank.Checked;
            QRGlobals.ho.underwriting.CrippleWalls = chkUGCrippleWalls.Checked;
            QRGlobals.ho.underwriting.CrippleWallsBraced = chkUGCrippleWallBraced.Checked;
            QRGlobals.ho.underwriting.DogWithBiteHistory = chkUGDogWithBiteHistory.Checked;

            QRGlobals.ho.underwriting.ViciousDog = chkUGViciousDog.Checked;
            QRGlobals.ho.underwriting.FarmAnimals = chkUGFarmAnimals.Checked;
            QRGlobals.ho.underwriting.FarmAnimalDesc = txtFarmAnimalDesc.Text;
            QRGlobals.ho.underwriting.ExoticAnimals = chkUGExoticAnimals.Checked;
            QRGlobals.ho.underwriting.ExoticAnimalDesc = txtExoticAnimalDesc.Text;
            // DogBreeds is reset before the loop so repeated calls rebuild the string rather than
            // appending to an earlier result. The list items are joined with "*" between them:
            // items "Boxer" and "Akita" give "Boxer*Akita", a single item gives "Boxer", and an
            // empty list leaves "".
            QRGlobals.ho.underwriting.DogBreeds = "";
            for (int i = 0; i < lstDogBreeds.Items.Count; i++)
            {
                // Only the last item is appended without a following "*", which keeps the string
                // free of a trailing separator.
                if (i != lstDogBreeds.Items.Count - 1)
                {
                    QRGlobals.ho.underwriting.DogBreeds += lstDogBreeds.Items[i].ToString() + "*";
                }
                else
                    QRGlobals.ho.underwriting.DogBreeds += lstDogBreeds.Items[i].ToString();
            }
            QRGlobals.ho.underwriting.AbandonedVehicle = chkUGAbandonedVehicle.Checked;
            QRGlobals.ho.underwriting.RoommatesBoarders = chkUGRoommatesBoarders.Checked;
            QRGlobals.ho.underwriting.DomesticEmployee = chkUGDomesticEmployee.Checked;
            QRGlobals.ho.underwriting.Trampoline = chkUGTrampoline.Checked;
            QRGlobals.ho.underwriting.SkateboardRamp = chkUGSkateboardRamp.Checked;
            QRGlobals.ho.underwriting.Unoccupied8Weeks = chkUGUnoccupied8Weeks.Checked;
            QRGlobals.ho.underwriting.Rented = chkUGRented.Checked;
            // RentalTerm and DaysVacant are stored as the raw control text, untrimmed and not
            // checked for being numeric.
            QRGlobals.ho.underwriting.RentalTerm = cboRentalTerm.Text;

            QRGlobals.ho.underwriting.FireExtinguisher = chkFireExtinguisher.Checked;
            QRGlobals.ho.underwriting.Deadbolts = chkDeadbolts.Checked;
            QRGlobals.ho.underwriting.DaysVacant = txtDaysVacant.Text;

            Logging.writeLog("Leaving CreateUnderwritingObjectFromForm", "BelmeRo");
        }

        /// <summary>
        /// Fills QRGlobals.flood from the flood tab and returns that same global instance rather
        /// than a copy, so later edits through the return value also change the global.
        /// </summary>
        private Flood createFloodObjectFromForm()
        {
            Logging.writeLog("Entering createFloodObjectFromForm", "BelmeRo");

            // A newly created Flood does not take its Id from the label; the Id is only refreshed
            // on an existing object, and only when CF.IsNumeric accepts the label text, so a blank
            // or non-numeric label leaves the current Id untouched.
            if (QRGlobals.flood == null)
            { QRGlobals.flood = new Flood(); }
            else
            { if (CF.IsNumeric(lblFloodId.Text)) { QRGlobals.flood.Id = CF.ConvertStringToInteger(CF.GetNumbersOnly(lblFloodId.Text)); } }

            QRGlobals.flood.PolicyType = cboFloodPolicyType.Text;
            QRGlobals.flood.WaitingPeriod = cboWaitingPeriod.Text;
            // Text fields handled this way are trimmed, and null or empty text becomes "".
            // Whitespace-only input also ends up as "" after Trim. Fields assigned directly from a
            // combo's Text, such as PolicyType, are stored untrimmed.
            if (!String.IsNullOrEmpty(txtFloodBuildingCoverage.Text)) { QRGlobals.flood.BuildingCoverage = txtFloodBuildingCoverage.Text.Trim(); } else { QRGlobals.flood.BuildingCoverage = ""; }
            if (!String.IsNullOrEmpty(txtFloodContentsCoverage.Text)) { QRGlobals.flood.ContentsCoverage = txtFloodContentsCoverage.Text.Trim(); } else { QRGlobals.flood.ContentsCoverage = ""; }
            QRGlobals.flood.PriorFloodLoss = cboPriorFloodLoss.Text;            
            QRGlobals.flood.FloodDeductible = cboFloodDeductible.Text;
            if (!String.IsNullOrEmpty(cboFloodCarrier.Text)) { QRGlobals.flood.FloodCarrier = cboFloodCarrier.Text.Trim(); } else { QRGlobals.flood.FloodCarrier = ""; }
            QRGlobals.flood.CarrierType = cboFloodCarrierType.Text;
            QRGlobals.flood.FloodPriorPolicyId = txtFloodPriorPolicyId.Text;
            if (!String.IsNullOrEmpty(txtFloodExpirationDate.Text)) { QRGlobals.flood.FloodExpirationDate = txtFloodExpirationDate.Text.Trim(); } else { QRGlobals.flood.FloodExpirationDate = ""; }
            QRGlobals.flood.HaveFloodElevationCert = chkHaveFloodElevationCert.Checked;            
            QRGlobals.flood.FloodZone = cboFloodZoneFlood.Text;
            if (!String.IsNullOrEmpty(txtMapPanel.Text)) { QRGlobals.flood.MapPanel = txtMapPanel.Text.Trim(); } else { QRGlobals.flood.MapPanel = ""; }
            QRGlobals.flood.MapPanelSuffix = cboMapPanelSuffix.Text;
            if (!String.IsNullOrEmpty(txtCommunityNumber.Text)) { QRGlobals.flood.CommunityNumber = txtCommunityNumber.Text.Trim(); } else { QRGlobals.flood.CommunityNumber = ""; }
            if (!String.IsNullOrEmpty(txtCommunityDesc.Text)) { QRGlobals.flood.CommunityDescription = txtCommunityDesc.Text.Trim(); } else { QRGlobals.flood.CommunityDescription = ""; }
            // The two date fields are copied as raw text with no trimming or date parsing, unlike
            // FloodExpirationDate above.
            QRGlobals.flood.ElevationCertDate = txtElevationCertDate.Text;
            QRGlobals.flood.PhotographDate = txtPhotographDate.Text;
            QRGlobals.flood.Diagram = cboDiagram.Text;
            QRGlobals.flood.ElevationDifference = cboFloodElevationDifference.Text;
            QRGlobals.flood.Grandfathering = chkFloodGrandfathering.Checked;
            QRGlobals.flood.CBRAZone = chkFloodCBRAZone.Checked;
            QRGlobals.flood.NonParticipatingFloodCommunity = chkFloodNonParticipatingCommunity.Checked;

            Logging.writeLog("Leaving createFloodObjectFromForm", "BelmeRo");
            return QRGlobals.flood;
        }

        /// <summary>
        /// Fills QRGlobals.autoPolicy from the auto policy controls, creating it when null. Fields
        /// not set here, including Id and an existing Notes value, carry over from the previous
        /// state of the object.
        /// </summary>
        private void createAutoPolicyObjectFromForm()
        {
            Logging.writeLog("Entering createAutoPolicyObject", "BelmeRo");
            if (QRGlobals.autoPolicy == null)
            { QRGlobals.autoPolicy = new AutoPolicy(); }

            int id = QRGlobals.autoPolicy.Id;
            // The year counts are reduced with CF.GetNumbersOnly before storing; an empty combo
            // stores "" rather than passing through that helper.
            if (!String.IsNullOrEmpty(cboAutoPolicyYearsAtCurrentResidence.Text)) { QRGlobals.autoPolicy.YearsAtCurrentResidence = CF.GetNumbersOnly(cboAutoPolicyYearsAtCurrentResidence.Text); } else { QRGlobals.autoPolicy.YearsAtCurrentResidence = ""; }
            QRGlobals.autoPolicy.CurrentCarrier = cboAutoPolicyCurrentCarrier.Text;
            if (!String.IsNullOrEmpty(txtAutoPolicyCurrentExpirationDate.Text)) { QRGlobals.autoPolicy.CurrentExpirationDate = txtAutoPolicyCurrentExpirationDate.Text.Trim(); } else { QRGlobals.autoPolicy.CurrentExpirationDate = ""; }
            if (!String.IsNullOrEmpty(cboAutoPolicyYearsWithCurrentCarrier.Text)) { QRGlobals.autoPolicy.YearsWithCurrentCarrier = CF.GetNumbersOnly(cboAutoPolicyYearsWithCurrentCarrier.Text); } else { QRGlobals.autoPolicy.YearsWithCurrentCarrier = ""; }
            QRGlobals.autoPolicy.CurrentPolicyTerm = cboAutoPolicyCurrentPolicyTerm.Text;
            if (!String.IsNullOrEmpty(cboAutoPolicyYearsContinuouslyInsured.Text)) { QRGlobals.autoPolicy.YearsContinuouslyInsured = CF.GetNumbersOnly(cboAutoPolicyYearsContinuouslyInsured.Text); } else { QRGlobals.autoPolicy.YearsContinuouslyInsured = ""; }
            // The premium text is filtered once for the comparison and again for storage. When the
            // filtered result is exactly "0", the property is set to null instead of "0"; any
            // other result, including an empty string, is stored as returned.
            if (CF.GetNumbersAndDecimalOnly(txtAutoPolicyCurrentAnnualPremium.Text) == "0") { QRGlobals.autoPolicy.CurrentAnnualPremium = null; } else { QRGlobals.autoPolicy.CurrentAnnualPremium = CF.GetNumbersAndDecimalOnly(txtAutoPolicyCurrentAnnualPremium.Text); }
            QRGlobals.autoPolicy.PriorLiabilityLimits = cboAutoPolicyPriorLiabilityLimits.Text;
            // The policy ID is stored without Trim, unlike the expiration and effective dates on
            // the neighbouring lines.
            if (!String.IsNullOrEmpty(txtAutoPolicyID.Text)) { QRGlobals.autoPolicy.CurrentPolicyID = txtAutoPolicyID.Text; } else { QRGlobals.autoPolicy.CurrentPolicyID = ""; }
            if (!String.IsNullOrEmpty(txtAutoPolicyEffectiveDate.Text)) { QRGlobals.autoPolicy.EffectiveDate = txtAutoPolicyEffectiveDate.Text.Trim(); } else { QRGlobals.autoPolicy.EffectiveDate = ""; }
            QRGlobals.autoPolicy.CurrentlyInsured = cboAutoPolicyCurrentlyInsured.Text;
            QRGlobals.autoPolicy.BodilyInjury = cboAutoPolicyBodilyInjury.Text;
            QRGlobals.autoPolicy.UninsuredMotorist = cboAutoPolicyUninsuredMotorist.Text;
            QRGlobals.autoPolicy.PropertyDamage = cboAutoPolicyPropertyDamage.Text;
            QRGlobals.autoPolicy.MedicalPayments = cboAutoPolicyMedicalPayments.Text;
            QRGlobals.autoPolicy.PIPDeductible = cboAutoPolicyPIPDeductible.Text;
            QRGlobals.autoPolicy.PIPCoverge = cboAutoPolicyPIPCoverage.Text;
            QRGlobals.autoPolicy.PIPMedicalCoverage = cboPIPMedicalCoverage.Text;
            QRGlobals.autoPolicy.PIPMedicalDeductible = cboPIPMedicalDeductible.Text;
            QRGlobals.autoPolicy.WageLoss = cboAutoPolicyWageLoss.Text;
            QRGlobals.autoPolicy.AAAMember = cboAutoPolicyAAAMember.Text;
            QRGlobals.autoPolicy.ResidenceType = cboAutoPolicyResidenceType.Text;
            QRGlobals.autoPolicy.StackedCoverage = chkAutoPolicyStackedCoverage.Checked;
            QRGlobals.autoPolicy.GarageState = cboAutoPolicyGarageState.Text;
            QRGlobals.autoPolicy.EFT = chkAutoPolicyEFT.Checked;
            QRGlobals.autoPolicy.CombatTheft = chkAutoPolicyCombatTheft.Checked;
            QRGlobals.autoPolicy.SpousalLiability = chkautoPolicySpousalLiability.Checked;
            QRGlobals.autoPolicy.OBEL = chkAutoPolicyOBEL.Checked;
            QRGlobals.autoPolicy.PIPAddlCoverage = cboAutoPolicyAddlPIP.Text;

            // Notes is not read from any control; a null value is only replaced with "" so later
            // string use does not meet null, and an existing note is kept.
            if (QRGlobals.autoPolicy.Notes == null)
            { QRGlobals.autoPolicy.Notes = ""; }

            Logging.writeLog("Leaving createAutoPolicyObjectFromForm", "BelmeRo");
        }

        /// <summary>
        /// Loads a Client into the form's controls. It also mutates the passed client: it defaults
        /// EntityType, moves the alternate phone into the primary slot, rewrites the "D.D.S" suffix
        /// and converts line endings in both notes fields. These changes persist on the object
        /// after the call.
        /// </summary>
        internal void PopulateFormWithClientInfo(Client client)
        {
            bool disableUppercase = false;
            // Reads the DisableNameAllUppercase option. A missing node or the exact text "False"
            // gives false, and any other text gives true. The comparison is case-sensitive, so
            // "false" in lower case turns the option on.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external resources that the XML refers
                // to, such as DTDs or external entities.
                doc.XmlResolver = null;
                doc.Load(QRGlobals.OptionsFile);

                XmlNode rootNode = doc.DocumentElement;

                XmlNode node = rootNode.SelectSingleNode("DisableNameAllUppercase");

                if (node == null || node.InnerText.ToString() == "False")
                { disableUppercase = false; }
                else
                { disableUppercase = true; }
            }
            catch(Exception ex)
            {
                Logging.writeLog("Error in PopulateFormWithClientInfo Method setting disable/enable Uppercase from Default XML:" + ex.Message, "BelmeRo");
            }
            // The flag stays raised until the last line of this method, so every control
            // assignment in between runs with it set.
            LoadingLead = true;  // Set variable to prevent events being thrown during creation

            lblQuickViewClientId.Text = client.Id.ToString();
            txtAgencyIQLeadId.Text = client.AgencyIQLeadId;
            txtAgencyIQClientId.Text = client.AgencyIQClientId;
            txtAgencyIQPropertyId.Text = client.AgencyIQPropertyId;
            txtAgencyIQAutoPolicyId.Text = client.AgencyIQAutoPolicyId;
            txtZoho_Id.Text = client.Zoho_Id;

            cboStatus.Text = client.LeadStatus;
            cboAssigned.Text = client.Assigned;
            // The && binds tighter than ||. The source list is rebuilt when it is empty, or when
            // the client has a non-null source that the list lacks, so the Text assignment on the
            // next line can match an existing item.
            if (cboSource.Items.Count == 0 || client.LeadSource != null && !cboSource.Items.Contains(client.LeadSource))
                PopulateSource(null);
            cboSource.Text = client.LeadSource;
            // A null or empty entity type is saved back on the client as "Individual" before the
            // combo is set.
            if (client.EntityType == "" || client.EntityType is null)
                client.EntityType = "Individual";

            // When only the alternate number is present it is promoted to the primary number and
            // the alternate is blanked. For example, PhoneNumber "" with PhoneNumberAlt "555-0100"
            // becomes PhoneNumber "555-0100" with PhoneNumberAlt "".
            if (!String.IsNullOrEmpty(client.PhoneNumberAlt) && String.IsNullOrEmpty(client.PhoneNumber))
            {
                client.PhoneNumber = client.PhoneNumberAlt;
                client.PhoneNumberAlt = "";
            }


            chkLob_Auto.Checked = client.Lob_Auto;
            chkLob_Flood.Checked = client.Lob_Flood;
            chkLob_Home.Checked = client.Lob_Home;
            cboEntityType.Text = client.EntityType;
            txtEntityName.Text = client.EntityName;

            cboNamePrefix.Text = client.NamePrefix;
            try
            {
                // With the option on, each name part goes through CF.FirstLetterUpperCase;
                // otherwise the stored text is shown unchanged. If the helper throws, the catch
                // below falls back to the raw values, so the fields are never left unset.
                if (disableUppercase)
                {
                    txtNameFirst.Text = CF.FirstLetterUpperCase(client.NameFirst);
                    txtNameMiddle.Text = CF.FirstLetterUpperCase(client.NameMiddle);
                    txtNameLast.Text = CF.FirstLetterUpperCase(client.NameLast);
                }
                else
                {
                    txtNameFirst.Text = client.NameFirst;
                    txtNameMiddle.Text = client.NameMiddle;
                    txtNameLast.Text = client.NameLast;
                }
            }
            catch(Exception ex)
            {
                Logging.writeLog("Error in PopulateFormWithClientInfo Method and setting disableUppercase:" + ex.Message, "BelmeRo");
                txtNameFirst.Text = client.NameFirst;
                txtNameMiddle.Text = client.NameMiddle;
                txtNameLast.Text = client.NameLast;
            }            

            // Fix for D.D.S and D.D.S. displaying in the drop down
            if (client.NameSuffix == "D.D.S")
            {
                // Only the exact text "D.D.S" is rewritten, and the rewrite is also saved on the
                // client object.
                client.NameSuffix = "D.D.S.";
            }
            cboNameSuffix.Text = client.NameSuffix;
            // A null, empty or "01/01/0001" birth date leaves the box blank, so that placeholder
            // value is never shown to the user.
            if (!String.IsNullOrEmpty(client.DateOfBirth) && client.DateOfBirth != "01/01/0001")
                txtDateOfBirth.Text = client.DateOfBirth;
            else
                txtDateOfBirth.Text = "";
                  
            cboGender.Text = client.Gender;
            txtPhoneNumber.Text = client.PhoneNumber;           
            txtPhoneNumberAlt.Text = client.PhoneNumberAlt;
            txtPhoneCell.Text = client.PhoneCell;
            cboIndustry.Text = client.Industry;
            cboOccupation.Text = client.Occupation;
            chkMilitaryDiscount.Checked = client.MilitaryDiscount;
            cboCreditPermission.Text = client.CreditPermission;
            cboAssumedCreditScore.Text = client.AssumedCreditScore;
            cboMaritalStatus.Text = client.MaritalStatus;
            cboEducationLevel.Text = client.EducationLevel;
            txtEmailAddress.Text = client.EmailAddress;

            cboCoApplicantNamePrefix.Text = client.CoApplicantNamePrefix;
                        
            try
            {
                // Same casing rule and fallback as the primary applicant's names above, using the
                // disableUppercase value read from the options file.
                if (disableUppercase)
                {                   
                    txtCoApplicantNameFirst.Text = CF.FirstLetterUpperCase(client.CoApplicantNameFirst);
                    txtCoApplicantNameMiddle.Text = CF.FirstLetterUpperCase(client.CoApplicantNameMiddle);
                    txtCoApplicantNameLast.Text = CF.FirstLetterUpperCase(client.CoApplicantNameLast);
                }
                else
                {                  
                    txtCoApplicantNameFirst.Text = client.CoApplicantNameFirst;
                    txtCoApplicantNameMiddle.Text = client.CoApplicantNameMiddle;
                    txtCoApplicantNameLast.Text = client.CoApplicantNameLast;
                }
            }
            catch (Exception ex)
            {                
                Logging.writeLog("Error in PopulateFormWithClientInfo Method and setting disableUppercase:" + ex.Message, "BelmeRo");                
                txtCoApplicantNameFirst.Text = client.CoApplicantNameFirst;
                txtCoApplicantNameMiddle.Text = client.CoApplicantNameMiddle;
                txtCoApplicantNameLast.Text = client.CoApplicantNameLast;
            }

            // Fix for D.D.S and D.D.S. displaying in the drop down
            if (client.CoApplicantNameSuffix == "D.D.S")
            {
                client.CoApplicantNameSuffix = "D.D.S.";
            }
            cboCoApplicantNameSuffix.Text = client.CoApplicantNameSuffix;
            cboCoApplicantRelationship.Text = client.CoApplicantRelationship;
            // The co-applicant birth date follows the same rule: "01/01/0001", null or empty all
            // show as blank.
            if (!String.IsNullOrEmpty(client.CoApplicantDateOfBirth) && client.CoApplicantDateOfBirth != "01/01/0001")
                txtCoApplicantDateOfBirth.Text = client.CoApplicantDateOfBirth;
            else
                txtCoApplicantDateOfBirth.Text = "";
           
            cboCoApplicantGender.Text = client.CoApplicantGender;
            cboCoApplicantMaritalStatus.Text = client.CoApplicantMaritalStatus;

            //sync marital status if they are married and the co-applicant status is missing
            if ((client.MaritalStatus == "Married") && String.IsNullOrEmpty(cboCoApplicantMaritalStatus.Text)) cboCoApplicantMaritalStatus.Text = client.MaritalStatus;
                                              
                                   
            cboCoApplicantEducation.Text = client.CoApplicantEducation;
            cboCoApplicantIndustry.Text = client.CoApplicantIndustry;
            cboCoApplicantOccupation.Text = client.CoApplicantOccupation;
            chkCoApplicantMilitaryDiscount.Checked = client.CoApplicantMilitaryDiscount;
            txtCoApplicantPhoneNumber.Text = client.CoApplicantPhone;            
            txtCoApplicantEmailAddress.Text=client.CoApplicantEmail;            

            txtMailingAddress.Text = client.Address;
            txtMailingAddress2.Text = client.Address2;
            txtMailingCity.Text = client.City;
            cboMailingCounty.Text = client.County;
            cboMailingState.Text = client.State;
            // The state is upper-cased after the combo is set, so "fl" from the client shows as
            // "FL"; client.State itself is not changed.
            cboMailingState.Text = cboMailingState.Text.ToUpper();
            chkMailingInternational.Checked = client.International;
            txtMailingZip.Text = client.Zip;
            txtMailingProvince.Text = client.Province;
            // The country is shown only for international addresses. For domestic ones the combo
            // is cleared, but client.Country keeps its value.
            if (chkMailingInternational.Checked)
                cboMailingCountry.Text = client.Country;
            else
                cboMailingCountry.Text = "";

            chkLob_Home.Checked = client.Lob_Home;
            chkLob_Auto.Checked = client.Lob_Auto;
            chkLob_Flood.Checked = client.Lob_Flood;
            // The lookup uses QRGlobals.client.Id rather than the client parameter's Id. The
            // checkbox is ticked only when a record comes back with a non-empty Address, and any
            // exception from the lookup simply leaves it unticked.
            try
            {
                PreviousAddress previousAddress = new PreviousAddress();
                previousAddress = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
                if (previousAddress != null && !String.IsNullOrEmpty(previousAddress.Address))
                    chkPreviousAddress.Checked = true;
                else
                    chkPreviousAddress.Checked = false;
            }
            catch
            {
                chkPreviousAddress.Checked = false;
            }

            // Converts bare LF line breaks to CRLF for the multiline text box while leaving
            // existing CRLF intact. "a\n\nb" becomes "a\r\n\r\nb" after the first Replace,
            // "a\r\r\n\r\r\nb" after the second, and "a\r\n\r\nb" after the third. An input of
            // "a\r\nb" passes through the second Replace as "a\r\r\nb", and the third Replace
            // turns it back into "a\r\nb".
            if (!String.IsNullOrWhiteSpace(client.OverviewNotes))
                client.OverviewNotes = client.OverviewNotes.Replace("\n\n", "\r\n\r\n").Replace("\n", "\r\n").Replace("\r\r", "\r");
            txtOverviewNotes.Text = client.OverviewNotes;

            // Applies the same line-ending conversion to the general notes, again saving the
            // result on the client.
            if (!String.IsNullOrWhiteSpace(client.Notes))
                client.Notes = client.Notes.Replace("\n\n", "\r\n\r\n").Replace("\n", "\r\n").Replace("\r\r", "\r");
            txtNotes.Text = client.Notes;

            List<Object> controlObjects = new List<Object>();

            // International clients leave the state combo out of the list, so only domestic
            // addresses have cboMailingState passed to CheckControl.
            if (client.International)
            {
                controlObjects = new List<Object>() { this.txtNameFirst, this.txtNameLast, this.txtMailingAddress, this.txtMailingCity, this.txtMailingZip };
            }
            else
            {
                controlObjects = new List<Object>() { this.txtNameFirst, this.txtNameLast, this.txtMailingAddress, this.txtMailingCity, this.cboMailingState, this.txtMailingZip };
            }

            foreach (var control in controlObjects)
                this.CheckControl(control);

            // Cleared only after every control is filled and checked, so events raised by the
            // assignments above see LoadingLead as true.
            LoadingLead = false;
        }
    }
}
