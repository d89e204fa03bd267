/*
 * Startup and data-source half of the main quoting form: it creates the working folders and XML
 * settings files, moves last session's logs aside, reads saved options into menu check states, and
 * shows or hides menus and panels based on the signed-in agency's services and flags.
 * LoadDropDownData then fills the client, property, RCE, auto and flood combo boxes from static
 * option lists and remote lookups, in an order where the flood carrier list depends on the
 * property state combo already being bound. The settings files are shared state: CheckServices and
 * SetOptions both read them and write some values back. The last two methods open the
 * carrier-defaults dialogs modally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {

        /// <summary>
        /// Turns on features from the current agency's data and the saved defaults and options
        /// files. UseGarageList is set before the null check, so it is true even when no agency is
        /// loaded; everything else is skipped in that case.
        /// </summary>
        private void CheckServices()
        {
            QRGlobals.UseGarageList = true;


            if (QRGlobals.agency != null)
            {
                if (QRGlobals.QuoteRushCompanyQRIDs.Contains(QRGlobals.agency.QRId))
                {
                    mnuFileImportQRClientLead.Visible = true;
                    flpAgencyIQ.Visible = true;
                }

                // The three import/export menus appear only when one of the agency's services has
                // this exact, case-sensitive name.
                if (QRGlobals.agency.AgencyServices.Any(x => x.Name == "Hawksoft"))
                {
                    mnuImportFromHawksoft.Visible = true;
                    mnuExportToHawksoft.Visible = true;
                    mnuExportToHawksoftAuto.Visible = true;
                }

                // Chrome
                chromeWindowedModeToolStripMenuItem.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/OpenBrowserWindowed");
                // Menu check states mirror the Defaults file, so the settings are restored on
                // every start.
                mnuDisableChromeSandboxing.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing");
                mnuEnableLegacyScopedDirectory.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory");

                // If the legacy scoped directory is off but the user lacks full control of the
                // Selenium temp folder, the setting is forced on. It is written back to the
                // Defaults file so the next start keeps it, and an entry naming the agency and PC
                // goes to the remote error log. If the setting is already on, the folder is not
                // checked.
                if (!mnuEnableLegacyScopedDirectory.Checked)
                {
                    if (!Security.UserHasFullControl(QRGlobals.SeleniumTempFolder))
                    {
                        mnuEnableLegacyScopedDirectory.Checked = true;
                        XMLClass.SetNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory", mnuEnableLegacyScopedDirectory.Checked.ToString());
                        QRFrontDoorClient.WriteToErrorLog("QuoteRUSH", "EnableLegacyScopedDirectory", ("Automatically enabled for " + QRGlobals.agency.AgencyName + " on " + QRGlobals.PCName));
                    }
                }

                if (QRGlobals.agency.HasHandsFree)
                    gbHandsFree.Visible = true;

                // Masters and virtual-bot machines see all three hands-free group boxes even when
                // the agency lacks the feature. The label then marks the section as visible only
                // because of that override.
                if (QRGlobals.IsQRMaster || XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot"))
                {
                    if (!QRGlobals.agency.HasHandsFree)
                        lblQRMasterHandsFreeSection.Visible = true;

                    gbHandsFree.Visible = true;
                    gbxFLoodHandsFree.Visible = true;
                    gbAutoHandsFree.Visible = true;
                }

                // Agencies with neither bot flag get StartServer forced to False in the remote
                // quote file. A value saved earlier cannot then leave the local bot checked or
                // started.
                if (QRGlobals.agency.HasQuoteBot || QRGlobals.agency.HasVirtualBot)
                {
                    mnuBotManager.Enabled = true;

                    // Don't want agents starting their own local quote bot.
                    if ((QRGlobals.agency.HasQuoteBot || XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/IsVirtualBot")) || QRGlobals.IsQRMaster)
                    {
                        mnuStartLocalBot.Visible = true;
                        mnuLocalBotSettings.Visible = true;
                    }

                    // The check state is read from the remote quote file, not the options file,
                    // and is set even when the start/settings menus stay hidden.
                    mnuStartLocalBot.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer");
                }
                else
                {
                    XMLClass.SetNodeValue(QRGlobals.RemoteQuoteFile, "Options/StartServer", "False");
                }

                // Runs after StartServer is settled in both branches, so it sees the final value.
                ToggleLocalBot();

                if (QRGlobals.agency != null && QRGlobals.User != null && QRGlobals.User.EmailAddress != null && !string.IsNullOrWhiteSpace(QRGlobals.agency.ManagedQRIDs))
                {
                    mnuFileImportQRClientLead.Visible = true;
                }
            }
        }

        /// <summary>
        /// Fills all section header panels, including the UG header panels, with one opaque color.
        /// Color.FromArgb throws ArgumentException if any component is outside 0–255, e.g. (0, 0,
        /// 256).
        /// </summary>
        private void SetSeparatorBackColor(int R, int G, int B)
        {
            Color color = Color.FromArgb(R, G, B);
            pnlContactInformation.BackColor = color;
            pnlApplicantInformation.BackColor = color;
            pnlCoApplicantInformation.BackColor = color;
            pnlPropertyInformation.BackColor = color;
            pnlConstructionInformation.BackColor = color;
            pnlCoverageInformation.BackColor = color;
            pnlSecurityInformation.BackColor = color;
            pnlOptional.BackColor = color;
            pnlKitchensBathsGarages.BackColor = color;
            pnlClimateControl.BackColor = color;
            pnlFlooring.BackColor = color;
            pnlPorches.BackColor = color;
            pnlQuality.BackColor = color;
            pnlUGAnimalHeader.BackColor = color;
            pnlUGConstructionHeader.BackColor = color;
            pnlUGInsuredHeader.BackColor = color;
            pnlUGLocationHeader.BackColor = color;
            pnlUGMiscHeader.BackColor = color;
        }

        /// <summary>
        /// Sets header text color for the same panels as the back-color method, except the UG
        /// headers.
        /// </summary>
        private void SetSeparatorForeColor(int R, int G, int B)
        {
            Color color = Color.FromArgb(R, G, B);
            pnlContactInformation.ForeColor = color;
            pnlApplicantInformation.ForeColor = color;
            pnlCoApplicantInformation.ForeColor = color;
            pnlPropertyInformation.ForeColor = color;
            pnlConstructionInformation.ForeColor = color;
            pnlCoverageInformation.ForeColor = color;
            // Both wind-mitigation panels always get blue text, whatever arguments are passed; the
            // back-color method never touches them.
            pnlWindMitFL.ForeColor = Color.FromArgb(0, 0, 255);
            pnlSecurityInformation.ForeColor = color;
            pnlWindMitOtherStates.ForeColor = Color.FromArgb(0, 0, 255);
            pnlOptional.ForeColor = color;
            pnlKitchensBathsGarages.ForeColor = color;
            pnlClimateControl.ForeColor = color;
            pnlFlooring.ForeColor = color;
            pnlPorches.ForeColor = color;
            pnlQuality.ForeColor = color;
        }


        /// <summary>
        /// The parent folders are created before their Request and Response subfolders.
        /// CreateDirectory would also create missing parents. A failure on one folder does not stop
        /// the rest.
        /// </summary>
        private void CreateFolders()
        {
            CreateFolder(QRGlobals.LoggingFolder);
            CreateFolder(QRGlobals.SiteOptionsFolder);
            CreateFolder(QRGlobals.ExportFolder);
            CreateFolder(QRGlobals.HistoryFolder);
            CreateFolder(QRGlobals.XMLFileFolder);
            CreateFolder(QRGlobals.JSONFileFolder);
            CreateFolder(QRGlobals.SeleniumTempFolder);
            CreateFolder(Path.Combine(QRGlobals.XMLFileFolder, "Request"));
            CreateFolder(Path.Combine(QRGlobals.XMLFileFolder, "Response"));
            CreateFolder(Path.Combine(QRGlobals.JSONFileFolder, "Request"));
            CreateFolder(Path.Combine(QRGlobals.JSONFileFolder, "Response"));
        }

        /// <summary>
        /// An existing folder is left alone with no logging. A failed create is shown to the user
        /// in a message box and not rethrown, so startup continues without that folder.
        /// </summary>
        private void CreateFolder(string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                Logging.writeLog(folderPath + " folder not found", "QuoteRush");
                try
                {
                    Logging.writeLog("Creating " + folderPath, "QuoteRush");
                    Directory.CreateDirectory(folderPath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Error Creating " + folderPath + ".");
                }
            }
        }

        /// <summary>
        /// Moves the last session's main log aside, so the new session starts an empty file. The
        /// copy overwrites any older previous-session file.
        /// </summary>
        private void CreateNewBelmeRoLogFile()
        {
            string quoteRushLogFile = Path.Combine(QRGlobals.LoggingFolder, "QuoteRush.log");

            try
            {
                if (File.Exists(quoteRushLogFile))
                {
                    string previousSessionQuoteRushLogFile = Path.Combine(QRGlobals.LoggingFolder, "PreviousSessionQuoteRush.log");

                    // The copy must succeed before the delete runs. If the copy throws, the empty
                    // catch skips the delete and the current log is kept. If only the delete
                    // fails, both files remain.
                    File.Copy(quoteRushLogFile, previousSessionQuoteRushLogFile, true);
                    File.Delete(quoteRushLogFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same rotation as the main log, for the hands-free log and its previous-session copy.
        /// </summary>
        private void CreateNewHandsFreeLogFile()
        {
            string quoteRushHandsFreeLogFile = Path.Combine(QRGlobals.LoggingFolder, "HandsFree.log");

            try
            {
                if (File.Exists(quoteRushHandsFreeLogFile))
                {
                    string previousSessionQuoteRushHandsFreeLogFile = Path.Combine(QRGlobals.LoggingFolder, "PreviousSessionHandsFree.log");

                    File.Copy(quoteRushHandsFreeLogFile, previousSessionQuoteRushHandsFreeLogFile, true);
                    File.Delete(quoteRushHandsFreeLogFile);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only a missing options file is created. CreateNewIEProcess is seeded as true only at
        /// that moment, so an existing file keeps its own values. A creation failure is reported
        /// but startup is not stopped here.
        /// </summary>
        private void CreateOptionsXMLFile()
        {
            if (!File.Exists(QRGlobals.OptionsFile))
            {
                Logging.writeLog(QRGlobals.OptionsFile + "file not found", "QuoteRush");
                try
                {
                    Logging.writeLog("Creating " + QRGlobals.OptionsFile, "QuoteRush");
                    XMLClass.CreateXML(QRGlobals.OptionsFile, "Options");
                    XMLClass.SetNodeValue(QRGlobals.OptionsFile, "Options/CreateNewIEProcess", "true");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Error Creating " + QRGlobals.OptionsFile + ". Unable to load QuoteRush");
                }
            }
        }

        /// <summary>
        /// Same rotation for the remote quote error log. The existence check here sits outside the
        /// try, and copy or delete errors are swallowed.
        /// </summary>
        private void CreateNewRemoteQuoteLogFile()
        {
            string remteQuoteErrorLogFile = System.IO.Path.Combine(QRGlobals.LoggingFolder, "RemoteQuoteError.log");
            string previousSessionRemoteQuoteErrorLogFile = System.IO.Path.Combine(QRGlobals.LoggingFolder, "PreviousSessionRemoteQuoteError.log");

            if (System.IO.File.Exists(remteQuoteErrorLogFile))
            {
                try
                {
                    System.IO.File.Copy(remteQuoteErrorLogFile, previousSessionRemoteQuoteErrorLogFile, true);
                    System.IO.File.Delete(remteQuoteErrorLogFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// First adds a default-true flag to the carrier-defaults file in the site options folder
        /// if the node is missing. Any error there, such as a missing file, is ignored.
        /// </summary>
        private void SetOptions()
        {
            try
            {
                string carrierDefaultsFilePath = Path.Combine(QRGlobals.SiteOptionsFolder, "Monarch.xml");
                if (!XMLClass.NodeExists(carrierDefaultsFilePath, "Options/MonarchOnePackageOnlyChecked"))
                {
                    XMLClass.AppendXML(carrierDefaultsFilePath, "Options", "MonarchOnePackageOnlyChecked", "True");
                }
            }
            catch { }


            try
            {
                Logging.writeLog("Entering SetOptions", "QuoteRush");
                mnuEnableUserSelection.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/MultiUser");
            }
            catch
            {
            }

            QRGlobals.MultiUser = mnuEnableUserSelection.Checked;
            Logging.writeLog("Multi User Selection is set to: " + QRGlobals.MultiUser, "QuoteRush");

            // This read is not wrapped in a try, so an error here propagates to the caller. The
            // Save As New menu is shown only while the option is enabled.
            mnuEnableSaveAsNew.Checked = XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/EnableSaveAsNew");
            mnuSaveAsNewLead.Visible = mnuEnableSaveAsNew.Checked;
        }

        /// <summary>
        /// Creates an empty Defaults root if the file is absent. CheckServices reads its
        /// Defaults/... paths from this file, and SetNodeValue writes into it.
        /// </summary>
        private void CreateDefaultsXMLFile()
        {
            if (!File.Exists(QRGlobals.DefaultsFile))
                XMLClass.CreateXML(QRGlobals.DefaultsFile, "Defaults");
        }

        /// <summary>
        /// Order matters: the property tab is bound before the flood tab because
        /// SetFloodTabDataSources reads cboPropertyState.Text to filter flood carriers.
        /// </summary>
        private void LoadDropDownData()
        {
            Logging.writeLog("Entering LoadDropDownData", "QuoteRush");

            SetClientTabDataSources();
            SetPropertyTabDataSources();

            cboDogBreeds.Items.AddRange(dogBreedList.ToArray());
            // Selecting index 0 throws ArgumentOutOfRangeException if dogBreedList is empty.
            cboDogBreeds.SelectedIndex = 0;

            SetRCETabDataSources();
            SetAutoTabDataSources();
            SetFloodTabDataSources();

            var FLCity = QRFrontDoorClient.GetStateCities("FL");
            var SCCity = QRFrontDoorClient.GetStateCities("SC");
            var TXCity = QRFrontDoorClient.GetStateCities("TX");
            // Cities are concatenated FL, then TX, then SC, even though they are fetched FL, SC,
            // TX. The shared array feeds autocomplete for both the mailing and property city
            // boxes.
            QRGlobals.AllCities = FLCity.Concat(TXCity).Concat(SCCity).ToArray();
            txtMailingCity.AutoCompleteCustomSource.AddRange(QRGlobals.AllCities);
            txtPropertyCity.AutoCompleteCustomSource.AddRange(QRGlobals.AllCities);

            Logging.writeLog("Leaving LoadDropDownData", "QuoteRush");
        }

        /// <summary>
        /// Primary and co-applicant combos each take the result of a separate call rather than one
        /// shared reference. The county list is keyed on the agency's primary quoting state, so a
        /// null agency throws here.
        /// </summary>
        private void SetClientTabDataSources()
        {
            cboEntityType.DataSource = Client.GetEntityTypeOptions();
            cboNamePrefix.DataSource = Client.GetPrefixOptions();
            cboCoApplicantNamePrefix.DataSource = Client.GetPrefixOptions();
            cboNameSuffix.DataSource = Client.GetSuffixOptions();
            cboCoApplicantNameSuffix.DataSource = Client.GetSuffixOptions();
            cboGender.DataSource = Client.GetGenderOptions();
            cboCoApplicantGender.DataSource = Client.GetGenderOptions();
            cboCoApplicantRelationship.DataSource = Client.GetRelationshipOptions();
            cboMaritalStatus.DataSource = Client.GetMaritalStatusOptions();
            cboCoApplicantMaritalStatus.DataSource = Client.GetMaritalStatusOptions();
            cboEducationLevel.DataSource = Client.GetEducationOptions();
            cboCoApplicantEducation.DataSource = Client.GetEducationOptions();
            cboIndustry.DataSource = Employment.GetIndustryOptions();
            cboCoApplicantIndustry.DataSource = Employment.GetIndustryOptions();
            cboAssumedCreditScore.DataSource = Client.GetAssumedCreditOptions();
            // Mailing state uses the postal-state list, while the property and garage states use
            // GetStates.
            cboMailingState.DataSource = Address.GetPostalStates(true);
            cboMailingCounty.DataSource = QRFrontDoorClient.GetStateCounties(QRGlobals.agency.PrimaryQuotingState);
            cboMailingCountry.DataSource = Address.GetCountryOptions();
        }

        private void SetPropertyTabDataSources()
        {
            cboPropertyState.DataSource = Address.GetStates(true);
            // Counties follow the agency's primary quoting state, not the property state combo
            // bound just above.
            cboPropertyCounty.DataSource = QRFrontDoorClient.GetStateCounties(QRGlobals.agency.PrimaryQuotingState);
            cboFormType.DataSource = HO.GetFormTypeOptions();
            cboPredictorFormType.DataSource = HO.GetFormTypeOptions();
            cboPropertyNewPurchase.DataSource = HO.GetNewPurchaseOptions();
            cboUsageType.DataSource = HO.GetUsageTypeOptions("HO3");
            cboRentalTerm.DataSource = HO.GetRentalTermOptions();
            cboPropertyMonthsOwnerOccupied.DataSource = HO.GetMonthsOwnerOccupiedOptions();
            cboFloodZone.DataSource = HO.GetFloodZoneOptions();
            cboBCEG.DataSource = HO.GetBCEGOptions();
            cboProtectionClass.DataSource = HO.GetProtectionClassOptions();
            cboWindOnlyEligible.DataSource = yesNoList;
            cboStructureType.DataSource = HO.GetStructureTypeOptions("HO3");
            cboFamilies.DataSource = HO.GetFamilyOptions();
            cboStories.DataSource = HO.GetStoriesOptions(false);
            cboConstructionType.DataSource = HO.GetConstructionTypeOptions();
            cboMasonryConstruction.DataSource = HO.GetConstructionOptions("Masonry");
            // One specific agency QRId gets its own frame construction list. All others get the
            // standard Frame options.
            if (QRGlobals.agency.QRId == "QR9818884463")
                cboFrameConstruction.DataSource = constructionFrameListMA;
            else
                cboFrameConstruction.DataSource = HO.GetConstructionOptions("Frame");
            cboUnitsInFirewall.DataSource = HO.GetUnitsInFirewallOptions();
            cboFoundation.DataSource = HO.GetFoundationOptions();
            cboBasementPercentFinished.DataSource = HO.GetFoundationFinishedOptions();
            cboRoofShape.DataSource = HO.GetRoofShapeOptions();
            cboRoofHipPercent.DataSource = HO.GetHipPercentOptions();
            cboRoofMaterial.DataSource = HO.GetRoofMaterialOptions();
            cboPoolType.DataSource = HO.GetPoolOptions();
            cboScreenedCoverage.DataSource = HO.GetScreenedEnclosureCoverageOptions();
            cboCoverageBPercent.DataSource = HO.GetCoverageBPercentOptions(true);
            cboCoverageCPercent.DataSource = HO.GetCoverageCPercentOptions(true);
            cboCoverageDPercent.DataSource = HO.GetCoverageDPercentOptions(true);
            cboCoverageE.DataSource = HO.GetCoverageEOptions();
            cboCoverageF.DataSource = HO.GetCoverageFOptions();
            cboHurricaneDeductible.DataSource = HO.GetHurricaneDeductibleOptions("HO3");
            cboNamedStormDeductible.DataSource = HO.GetNamedStormDeductibleOptions();
            cboWindHailDeductible.DataSource = HO.GetWindHailDeductibleOptions();
            cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions("");
            cboPropertyCurrentlyInsured.DataSource = HO.GetCurrentlyInsuredOptions(true);
            cboAnyLapses.DataSource = HO.GetLapseInCoverageOptions();
            cboPropertyPriorLiabilityLimits.DataSource = HO.GetPriorLiabilityOptions();
            List<string> naicCarriers;
            // A blank property state falls back to all home carriers; otherwise carriers are
            // filtered by the state text.
            if (String.IsNullOrWhiteSpace(cboPropertyState.Text))
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(LineOfBusiness.Home);
            else
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness.Home, cboPropertyState.Text);
            // The two inserts put a blank and "Other" at the top. For example, ["A","B"] becomes
            // ["","Other","A","B"]. The list returned by the lookup is modified in place.
            naicCarriers.Insert(0, "");
            naicCarriers.Insert(1, "Other");
            cboCurrentCarrier.DataSource = naicCarriers;
            cboMortgage.DataSource = HO.GetMortgageOptions();
            cboBillTo.DataSource = HO.GetBillToOptions();
            cboClaims.DataSource = HO.GetClaimsOptions();
            cboElectricalType.DataSource = HO.GetElectricalType();
            cboPrimaryHeatSource.DataSource = HO.GetPrimaryHeatSource();
            cboPlumbingType.DataSource = HO.GetPlumbingType();
            cboUpdateRoofType.DataSource = HO.GetRoofUpdateType();
            cboWaterHeaterLocation.DataSource = HO.GetWaterHeaterLocation();
            cboRoofCovering.DataSource = WindMit.GetRoofCoveringOptions();
            cboRoofDeckAttachment.DataSource = WindMit.GetRoofDeckAttachmentOptions();
            cboRoofWallConnection.DataSource = WindMit.GetRoofWallConnectionOptions();
            cboSecondaryWaterResistance.DataSource = WindMit.GetSecondaryWaterResistanceOptions();
            cboOpeningProtection.DataSource = WindMit.GetOpeningProtectionOptions("");
            cboIBHS.DataSource = WindMit.GetIBHSOptions("");
            cboBuildingCodeDiscount.DataSource = WindMit.GetBuildingCodeDiscountOptions();
            cboBurglarAlarm.DataSource = HO.GetBurglarAlarmOptions();
            cboFireAlarm.DataSource = HO.GetFireAlarmOptions();
            cboFireStationDistance.DataSource = HO.GetFireStationDistanceOptions();
            cboHydrantDistance.DataSource = HO.GetFireHydrantDistanceOptions();
            cboSprinklers.DataSource = HO.GetSprinklerOptions();
            cboGatedCommunity.DataSource = HO.GetGatedCommunityOptions();
            cboBusinessOrDaycare.DataSource = HO.GetBusinessPremiseOptions();
            cboAdditionalLaw.DataSource = HO.GetLawAndOrdinanceOptions();
            cboFungusMold.DataSource = HO.GetMoldAndFungiOptions();
            cboWaterBackupAmount.DataSource = HO.GetWaterBackupOptions();
            cboEarthquakeDeductible.DataSource = HO.GetEarthQuakeDeductibleOptions();
            cboAccreditedBuilder.DataSource = AccreditedBuildersList;
            cboLossAssessment.DataSource = HO.GetLossAssessmentOptions();
            cboRoofLossSettlement.DataSource = HO.GetRoofLossSettlementOptions();
        }

        /// <summary>
        /// Binds the replacement-cost estimate combos. Both bath count combos take a separate call
        /// to the same option list.
        /// </summary>
        private void SetRCETabDataSources()
        {
            cboKitchenType1.DataSource = HO.GetKitchTypeOptions();
            cboBathType1.DataSource = HO.GetBathroomTypeOptions();
            cboBathCount1.DataSource = HO.GetBathroomCountOptions();
            cboBathType2.DataSource = HO.GetBathroomSecondaryOptions();
            cboBathCount2.DataSource = HO.GetBathroomCountOptions();
            cboGarageType.DataSource = HO.GetGarageTypeOptions(false);
            cboGarageCapacity.DataSource = HO.GetGarageCapacityOptions(false);
            cboCentralHeatAndAir.DataSource = HO.GetCentralHeatAndAirOptions();
            cboFireplaces.DataSource = HO.GetFirePlaceOptions();
            cboStoves.DataSource = HO.GetWoodStoveOptions();
            cboPorchDeckPatio.DataSource = HO.GetPorchDeckPatioOptions();
            cboQualityGrade.DataSource = HO.GetQualityGradeOptions();
            cboWallHeight.DataSource = HO.GetWallHeightOptions();
            cboFoundationShape.DataSource = HO.GetFoundationShapeOptions();
            cboSiteAccess.DataSource = HO.GetSiteAccessOptions();
        }

        /// <summary>
        /// The auto carrier list follows the same rule as home: the state filter applies only when
        /// the garage state text is not blank, then blank and "Other" are inserted at the top.
        /// </summary>
        private void SetAutoTabDataSources()
        {
            cboAutoPolicyType.DataSource = AutoPolicy.GetAutoPolicyTypeOptions();
            cboAutoPolicyYearsAtCurrentResidence.DataSource = AutoPolicy.GetYearsAtCurrentResidenceOptions();
            List<string> naicCarriers;
            if (String.IsNullOrWhiteSpace(cboAutoPolicyGarageState.Text))
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(LineOfBusiness.Auto);
            else
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness.Auto, cboAutoPolicyGarageState.Text);
            naicCarriers.Insert(0, "");
            naicCarriers.Insert(1, "Other");
            cboAutoPolicyCurrentCarrier.DataSource = naicCarriers;
            cboAutoPolicyCurrentPolicyTerm.DataSource = AutoPolicy.GetPriorPolicyTermOptions();
            cboAutoPolicyYearsContinuouslyInsured.DataSource = AutoPolicy.GetYearsContinuousCoverageOptions();
            cboAutoPolicyGarageState.DataSource = Address.GetStates(true);
            // Bodily injury and prior liability limits use the same option set, and all four
            // coverage lists are keyed on the agency's State.
            cboAutoPolicyBodilyInjury.DataSource = AutoPolicy.GetBodilyInjuryOptions(QRGlobals.agency.State);
            cboAutoPolicyPriorLiabilityLimits.DataSource = AutoPolicy.GetBodilyInjuryOptions(QRGlobals.agency.State);
            cboAutoPolicyUninsuredMotorist.DataSource = AutoPolicy.GetUninsuredMotoristsOptions(QRGlobals.agency.State);
            cboAutoPolicyPIPCoverage.DataSource = AutoPolicy.GetPIPCoverageOptions(QRGlobals.agency.State);
        }

        /// <summary>
        /// Flood carriers are filtered by the property state combo, not a flood-specific state.
        /// This is why the property tab must already be bound.
        /// </summary>
        private void SetFloodTabDataSources()
        {
            cboFloodPolicyType.DataSource = Flood.GetPolicyTypeOptions();
            cboWaitingPeriod.DataSource = Flood.GetWaitingPeriodOptions();
            cboFloodDeductible.DataSource = Flood.GetFloodDeductibleOptions();
            cboMapPanelSuffix.DataSource = Flood.GetMapPanelSuffixOptions();
            cboDiagram.DataSource = Flood.GetFloodDiagramOptions();
            // The flood tab's zone combo takes the same homeowner flood zone options as
            // cboFloodZone, through a separate call.
            cboFloodZoneFlood.DataSource = HO.GetFloodZoneOptions();
            List<string> naicCarriers;
            if (String.IsNullOrWhiteSpace(cboPropertyState.Text))
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(LineOfBusiness.Flood);
            else
                naicCarriers = QRFrontDoorClient.GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness.Flood, cboPropertyState.Text);
            // Same blank-then-Other prefix as the home and auto carrier lists.
            naicCarriers.Insert(0, "");
            naicCarriers.Insert(1, "Other");
            cboFloodCarrier.DataSource = naicCarriers;
            cboFloodCarrierType.DataSource = Flood.GetCarrierTypeOptions();
            cboPriorFloodLoss.DataSource = Flood.GetPriorFloodLossOptions();
            cboFloodElevationDifference.DataSource = Flood.GetElevationDifferenceOptions();
        }

        /// <summary>
        /// Opens the carrier defaults dialog modally. The form itself is passed to the dialog's
        /// constructor, and the using block disposes the dialog once it closes.
        /// </summary>
        private void siteManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logging.writeLog("Starting FormCarrierDefaults", "QuoteRush");
            using (FormCarrierDefaults frmCarrierDefaults = new FormCarrierDefaults(this) { StartPosition = FormStartPosition.CenterParent })
            {
                frmCarrierDefaults.ShowDialog(this);
            }
            // Resets the form's vertical scroll to the top after the dialog closes.
            VerticalScroll.Value = 0;
        }

        /// <summary>
        /// Flood variant of the carrier defaults dialog. Unlike the other, its constructor is not
        /// given this form, which is only its owner for ShowDialog. The scroll is then reset to the
        /// top.
        /// </summary>
        private void mnuCarrierDefaultsFlood_Click(object sender, EventArgs e)
        {
            Logging.writeLog("Starting FormCarrierDefaults Flood", "QuoteRush");
            using (FormCarrierDefaultsFlood frmCarrierDefaults = new FormCarrierDefaultsFlood { StartPosition = FormStartPosition.CenterParent })
            {
                frmCarrierDefaults.ShowDialog(this);
            }
            VerticalScroll.Value = 0;
        }
    }
}
