/*
 * Loads a spreadsheet of leads into a grid and prepares one column-position field per lead
 * attribute, for mapping sheet columns to lead data. When the form loads, it reads optional saved
 * import defaults from a JSON file and fills the user, lead-status and lead-source lists. It also
 * reads the USPS username from the options file and deletes any import log left from before.
 * Choosing a file binds the grid to the rows from ExcelTool.ReadXlsx. A background task then
 * resets every position field, and each per-driver and per-vehicle slot, to -1 before calling
 * HeaderRowColumnIndexCheck, so the fields form shared state that is rebuilt on each browse.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using CyviRix.Excel;
using System;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Automation;
using System.Windows.Forms;

namespace CyviRix
{
	public partial class FormImportExcel : Form
	{

        /// <summary>
        /// Saved import defaults deserialized in FormImportExcel_Load. This stays null when the
        /// settings file does not exist, or when reading or parsing it throws, because that error
        /// is swallowed; any code that reads it must allow for null.
        /// </summary>
        ImportExcelDefaults ied = null;
		/// <summary>
		/// Base name of this form's log file. ".log" is appended and the file is looked up in
		/// QRGlobals.LoggingFolder, where FormImportExcel_Load deletes it at every load.
		/// </summary>
		readonly string logFileName = "ExcelImport";
		private bool KeepPastEffectiveDate;
        private bool missigWindMits;
        /// <summary>
        /// Each index field holds a column position in the loaded sheet for one lead attribute.
        /// SetDefaultIndexes sets all of them to -1 on every browse, so -1 is the value for a
        /// column that has not been matched. Before the first browse they hold the C# field default
        /// of 0.
        /// </summary>
        private int indexClientFullName;
		private int indexEntityType;
		private int indexEntityName;
		private int indexNamePrefix;
		private int indexNameFirst;
		private int indexNameMiddle;
		private int indexNameLast;
		private int indexNameSuffix;
		private int indexDOB;
		private int indexGender;
		private int indexMaritalStatus;
		private int indexEducationLevel;
		private int indexIndustry;
		private int indexOccupation;
		private int indexCreditPermission;
		private int indexAssumedCreditScore;
		private int indexNotes;
        private int indexOverviewNotes;
		private int indexPhoneNumber;
		private int indexPhoneNumberAlt;
		private int indexPhoneCell;
		private int indexEmailAddress;
		private int indexAddress;
		private int indexInternational;
		private int indexAddress2;
		private int indexCity;
		private int indexState;
		private int indexZip;
		private int indexMailingCounty;
		private int indexProvince;
		private int indexCountry;
		/// <summary>
		/// Co-applicant positions mirror the primary applicant's name, birth date and profile
		/// fields above, and follow the same -1 reset.
		/// </summary>
		private int indexCoAppNamePrefix;
		private int indexCoAppNameLast;
		private int indexCoAppNameFirst;
		private int indexCoAppNameMiddle;
		private int indexCoAppNameSuffix;
		private int indexCoAppRelationshipToInsured;
		private int indexCoAppDOB;
		private int indexCoAppGender;
		private int indexCoAppMaritalStatus;
		private int indexCoAppEducationLevel;
		private int indexCoAppIndustry;
		private int indexCoAppOccupation;
		/// <summary>
		/// Property, construction, coverage, wind-mitigation, endorsement and dwelling-feature
		/// positions run from here down to the auto-policy group. They are all scalar, so the sheet
		/// has one column per attribute.
		/// </summary>
		private int indexFormType;
		private int indexPropertyAddress;
		private int indexPropertyAddress2;
		private int indexPropertyCity;
		private int indexPropertyState;
		private int indexPropertyZip;
		private int indexPropertyCounty;
		private int indexWithInCityLimits;
		private int indexNewPurchase;
		private int indexMilesToCoast;
		private int indexPurchaseDate;
		private int indexUsageType;
		private int indexRentalTerm;
		private int indexMonthsOwnerOccupied;
		private int indexPurchasePrice;
		private int indexBCEGS;
		private int indexTerritory;
		private int indexFloodZone;
		private int indexProtectionClass;
		private int indexWindOnlyEligible;
		private int indexYearBuilt;
		private int indexStructuretype;
		private int indexNumberOfFamilies;
		private int indexStories;
		private int indexFloorUnitIsOn;
		private int indexUnits;
		private int indexSquareFeet;
		private int indexWallConstruction;
		private int indexWallConstructionType;
		private int indexConstructionPercent;
		private int indexMasonryConstruction;
		private int indexFrameConstruction;
		private int indexUnitsInFirewall;
		private int indexFoundation;
		private int indexBasementPercentFinished;
		private int indexRoofShape;
		private int indexPortionOfRoofFlat;
		private int indexRoofMaterial;
		private int indexPool;
		private int indexScreenedEnclosureSqFt;
		private int indexScreenedEnclosureOverPool;
		private int indexScreenedEnclosureCoverageAmt;
		private int indexPoolFencedOrScreened;
		private int indexDivingBoardSlide;
		private int indexJacuzzi;
		private int indexHotTub;
		private int indexUnderConstruction;
		private int indexUnderRenovation;
		private int indexUpdateYearRoof;
		private int indexRoofTypeUpdate;
		private int indexUpdateYearPlumbing;
		private int indexPlumbingTypeUpdate;
		private int indexUpdateYearWiring;
		private int indexElectricalUpdate;
		private int indexUpdateYearHeat;
		private int indexPrimaryHeatSource;
		private int indexWaterHeaterYear;
		private int indexCoverageA;
		private int indexCoverageB;
		private int indexCoverageBPercent;
		private int indexCoverageC;
		private int indexCoverageCPercent;
		private int indexCoverageD;
		private int indexCoverageDPercent;
		private int indexLiability;
		private int indexMedPay;
		private int indexHurricaneDeductible;
		private int indexAOP;
		private int indexEXWind;
		private int indexWindHail;
		private int indexCurrentlyInsured;
		private int indexLapses;
		private int indexPriorLiabilityLimits;
		private int indexCurrentCarrier;
		private int indexCurrentPolicyNumber;
		private int indexCurrentAnnualPremium;
		private int indexPolicyEffectiveDate;
		private int indexCurrentPolicyExpirationDate;
		private int indexMortgage;
		private int indexBillTo;
		private int indexClaims;
		private int indexClaimNotes;
		private int indexLuxuryItems;
		private int indexHaveWindMitForm;
		private int indexRoofCover;
		private int indexRoofDeckAttachment;
		private int indexRoofWallConnection;
		private int indexSecondaryWater;
		private int indexOpeningProtection;
		private int indexOpeningProtectionA3;
		private int indexTerrain;
		private int indexWindSpeedDesign;
		private int indexBuildingCode;
		private int indexInspectionCompanyName;
		private int indexInspectorName;
		private int indexInspectorFirstName;
		private int indexInspectorLastName;
		private int indexInspectorLicenseNumber;
		private int indexInspectionDate;
		private int indexBurglarAlarm;
		private int indexFireAlarm;
		private int indexMilesToFireStation;
		private int indexFeetToHydrant;
		private int indexSprinklers;
		private int indexSecuredCommunity;
		private int indexBusinessOnPremises;
		private int indexSubdivision;
		private int indexProtectedSubdivision;
		private int indexFireExtinguisher;
		private int indexDeadbolts;
		private int indexAnimalLiability;
		private int indexEPolicy;
		private int indexEquipmentBreakdown;
		private int indexFoundationWaterDamage;
		private int indexFloodEndorsement;
		private int indexHardiplank;
		private int indexIdentityTheft;
		private int indexIncreaseReplacementCostOnDwelling;
		private int indexSmokers;
		private int indexOpenWaterExposure;
		private int indexPersonalInjuryCoverage;
		private int indexPersonalPropReplacementcost;
		private int indexRefrigeratedContents;
		private int indexServiceLine;
		private int indexSinkhole;
		private int indexTheftVandalism;
		private int indexWaterDamageExclusion;
		private int indexWoodStoves;
		private int indexOrdinanceLaw;
		private int indexOrdinanceLaw10;
		private int indexFungusMold;
		private int indexLossAssessmentCoverage;
		private int indexAccreditedBuilder;
		private int indexAccreditedBuilderName;
		private int indexWaterBackUp;
		private int indexWaterBackUpAmount;
		private int indexRoofLossSettlement;
		private int indexASIProgressiveAutoDiscount;
		private int indexKitchenType;
        private int indexKitchenCount;
        private int indexFullBathType;
        private int indexFullBathCount;
        private int indexHalfBathType;
        private int indexHalfBathCount;
        private int indexGarageType;
        private int indexGarageCapacity;
        private int indexGarageSquareFeet;
        private int indexCentralHeatAndAir;
        private int indexFirePlaces;
        private int indexCarpet;
		private int indexHardwood;
		private int indexTile;
		private int indexVinyl;
		private int indexMarble;
		private int indexLaminate;
		private int indexTerrazzo;
        private int indexPorchDeckPation;
        private int indexPorch;
        private int indexDeck;
        private int indexPatio;
        private int indexQualityGrade;
		private int indexWallHeight;
		private int indexFoundationShape;
		private int indexSiteAccess;
		private int indexMHANSICREDIT;
		private int indexMHLength;
		private int indexMHWidth;
		private int indexMHLocation;
		private int indexMHParkSub;
		private int indexMHManufacturer;
		private int indexMHSerno;
		/// <summary>
		/// Auto policy-level positions. The repeating driver and vehicle columns are kept in the
		/// arrays further down.
		/// </summary>
		private int indexAutoRatingState;
        private int indexAutoEffectiveDate;
		private int indexBodilyInjury;
		private int indexPropertyDamage;
		private int indexMedicalPayments;
		private int indexUninsuredMotorist;
		private int indexUMStacked;
		private int indexUnderinsuredMotorist;
		private int indexUMPD;
		private int indexUMPDDeductible;
		private int indexAutoPriorCarrier;
		private int indexAutoPriorExpirationDate;
		private int indexAutoPriorPremium;
		private int indexDesiredTerm;
		private int indexAAAMember;
		private int indexWageLoss;
		private int indexGarageState;
		private int indexAnnualPremium;
		private int indexYearsWithCarrier;
		private int indexCurrentlyInsuredAuto;
		private int indexYearsContinuouslyInsured;
		private int indexAutoResidenceType;
		/// <summary>
		/// Form controls used by the constructor and handlers. The constructor touches txtMaxImport
		/// only after InitializeComponent returns, and that order has to hold for any control read
		/// there.
		/// </summary>
		private Button btnBrowse;
		private TextBox txtExcelFile;
		private Button btnImport;
		private GroupBox gbxSelectExcel;
		private GroupBox gbxImportControls;
		/// <summary>
		/// Public grid holding the rows read from the chosen workbook. Each browse sets DataSource
		/// to null first, so cancelling the file dialog leaves the grid empty rather than showing
		/// the previous file.
		/// </summary>
		public DataGridView dgvLeads;
		private Label lblLeadSource;
		private Label lblProgress;
		private TextBox txtSheetName;
		private Label lblSheetName;
		private Label lblWhatIsSheetName;
		private PictureBox pbSheet1;
		private Label lblLeadSourceRequired;
		private Label lblMaxImport;
		/// <summary>
		/// Holds the import limit as text. For carrier or Demo agencies the constructor fixes it at
		/// "10" and makes it read-only.
		/// </summary>
		private TextBox txtMaxImport;
		private GroupBox gbAssignments;
		private ListBox lstAssignments;
		private ListBox lstUsers;
		private ToolTip toolTip1;
		private Label lblLeadStatus;
		private ComboBox cboLeadStatus;
		private PictureBox picEditStatus;
		private GroupBox gbxUSPS;
		private Button btnSaveUSPS;
		private TextBox txtUSPSUsername;
		private CheckBox chkValidateAddress;
		private Label lblUSPSName;
		private PictureBox picEditSource;
		private ComboBox cboLeadSource;
		private Button btnCreateLog;
		private Button btnDefaults;
		private CheckBox chkUseDefaults;
		/// <summary>
		/// Per-driver column positions, each array with eight slots. InitializeArray overwrites
		/// every slot with -1 in place on each browse, so a slot stays -1 for any position the
		/// sheet does not supply. Changing the slot count means changing every new int[8] here in
		/// step.
		/// </summary>
		private int[] indexDriverPrefixName = new int[8];
		private int[] indexDriverFirstName = new int[8];
		private int[] indexDriverMI = new int[8];
		private int[] indexDriverLastName = new int[8];
		private int[] indexDriverSuffixName = new int[8];
		private int[] indexDriverBirthDate = new int[8];
		private int[] indexDriverSSN = new int[8];
		private int[] indexDriverDL = new int[8];
		private int[] indexDriverDLState = new int[8];
		private int[] indexDriverRelationship = new int[8];
		private int[] indexDriverOccupation = new int[8];
		private int[] indexDriverEducation = new int[8];
		private int[] indexDriverGender = new int[8];
		private int[] indexDriverMaritalStatus = new int[8];
		private int[] indexDriverAgeFirstLicensed = new int[8];
		private int[] indexDriverLicenseStatus = new int[8];
		private int[] indexDriverSusRev = new int[8];
		private int[] indexDriverSR22FR44 = new int[8];
		private int[] indexDriverIndustry = new int[8];
		private int[] indexDriverOccupationYears = new int[8];
		/// <summary>
		/// Per-vehicle column positions, also eight slots each, reset together with the driver
		/// arrays in SetDefaultIndexes.
		/// </summary>
		private int[] indexVehicleVIN = new int[8];
		private int[] indexVehicleYear = new int[8];
		private int[] indexVehicleManufacturer = new int[8];
		private int[] indexVehicleModel = new int[8];
		private int[] indexVehicleBodyType = new int[8];
		private int[] indexVehicleRegisteredState = new int[8];
		private int[] indexVehiclePrincipalOperator = new int[8];
		private int[] indexVehicleComprehensive = new int[8];
		private int[] indexVehicleCollision = new int[8];
		private int[] indexVehicleRental = new int[8];
		private int[] indexVehicleTowing = new int[8];
		private int[] indexVehicleCustomEquip = new int[8];
		private int[] indexVehicleUseType = new int[8];
		private int[] indexVehicleGarageLocation = new int[8];
		private int[] indexVehicleRestraintType = new int[8];
		private int[] indexVehicleOwnershipStatus = new int[8];
		private int[] indexVehicleAnnualMileage = new int[8];
		private int[] indexVehicleDriveType = new int[8];
		private int[] indexVehicleEngine = new int[8];
		private int[] indexVehicleFuel = new int[8];
		private int[] indexVehicleAntiLockBrakes = new int[8];
		private int[] indexVehicleAntiTheft = new int[8];
		private int[] indexVehicleLengthOfOwnership = new int[8];
		private int[] indexVehiclePrimaryDriver = new int[8];
		/// <summary>
		/// Container for designer components. It stays null unless something assigns it.
		/// </summary>
		private IContainer components = null;

        /// <summary>
        /// Builds the controls first, then applies the agency-based import limit. The limit has to
        /// come after InitializeComponent because it writes to txtMaxImport.
        /// </summary>
        public FormImportExcel()
		{
			InitializeComponent();
            // The Status test is an exact, case-sensitive string comparison, so "demo" or "Demo "
            // does not trigger the limit. Either condition alone is enough to lock the value.
            if (QRGlobals.agency.IsCarrier || QRGlobals.agency.Status == "Demo")
            {
                // The value is only placed in the text box. Whether the import stops at ten rows
                // depends on the code that reads txtMaxImport.
                txtMaxImport.Text = "10";
                // Read-only stops the user from raising the limit in the UI. Other agencies get
                // whatever text the designer set and can edit it.
                txtMaxImport.ReadOnly = true;
            }
        }

		/// <summary>
		/// Runs once when the form is shown. It loads optional defaults, fills the selection lists,
		/// restores the USPS username and removes any earlier import log, in that order.
		/// </summary>
		private void FormImportExcel_Load(object sender, EventArgs e)
		{

            // The try covers only the reading of the defaults file. The empty catch swallows any
            // I/O or JSON error, so a bad or locked file leaves ied null and the form still opens.
            try
            {
                // The defaults file sits in QRGlobals.BelmeRoFolder under this fixed name, and
                // Path.Combine joins the two parts with the platform separator.
                string fileName = "importExcelDefaultSettings.json";
                string FullFileName = Path.Combine(QRGlobals.BelmeRoFolder, fileName);

                if (File.Exists(FullFileName))
                {
                    // read file into a string and deserialize JSON to a type
                    StreamReader sr = new StreamReader(FullFileName, Encoding.UTF8);
                    // The whole file is read as UTF-8 text before parsing, so the reader can be
                    // closed before deserialization starts.
                    var json = sr.ReadToEnd();
                    sr.Close();
                    // A file that holds only the JSON literal null yields null here as well, so a
                    // file that exists does not on its own mean ied is set.
                    ied = Newtonsoft.Json.JsonConvert.DeserializeObject<ImportExcelDefaults>(json);
                }

            }
            catch
            {
            }


            // Adds users to lstUsers in the order QRGlobals.AllUsers gives them. Null or empty
            // names are skipped, and duplicate names are added as many times as they occur.
            foreach (string agName in QRGlobals.AllUsers)
            {
                if (!string.IsNullOrEmpty(agName)) lstUsers.Items.Add(agName);
            }
            // The status and source lists are filled on each load, after the user list, so all
            // three selection controls are ready before the user can browse.
            PopulateLeadStatus();
            PopulateLeadSource();
            // Restores the saved USPS username from the Options/USPSUsername node of the options
            // file so address validation can use it without re-entry.
            txtUSPSUsername.Text = XMLClass.GetNodeValue(QRGlobals.OptionsFile, "Options", "USPSUsername");
            // Deletes the previous session's ExcelImport.log, so anything logged during this
            // import starts a new file. The Exists check skips Delete when there is no earlier
            // log.
            if (File.Exists(Path.Combine(QRGlobals.LoggingFolder, logFileName + ".log"))) File.Delete(Path.Combine(QRGlobals.LoggingFolder, logFileName + ".log"));

		}


        /// <summary>
        /// Browse handler. It clears the grid, lets the user pick an .xls or .xlsx file, binds the
        /// parsed rows and then rebuilds the column positions. Being async void, it returns control
        /// to the UI thread while the reset runs.
        /// </summary>
        private async void btnBrowse_ClickAsync(object sender, EventArgs e)
        {
            // Clearing first means a cancelled dialog or a new file never shows rows from the file
            // chosen before.
            dgvLeads.DataSource = null;

            // The filter offers both .xls and .xlsx, and the using block disposes the dialog
            // whatever the result.
            using (OpenFileDialog excelFile = new OpenFileDialog() { Filter = "Excel|*.xls;*.xlsx" })
            {
                // Only an OK result updates the path box and the grid. Cancel leaves the path box
                // showing the earlier path while the grid stays empty.
                if (excelFile.ShowDialog() == DialogResult.OK)
                {
                    txtExcelFile.Text = excelFile.FileName;

                    // ReadXlsx runs on the UI thread, so the form does not respond until the whole
                    // workbook has been read. Its return value becomes the grid's data source
                    // directly.
                    dgvLeads.DataSource = new ExcelTool().ReadXlsx(excelFile.FileName);
                }
            }
            // SetDefaultIndexes runs on a thread-pool thread through Task.Factory.StartNew, and
            // the await resumes here once it finishes. It runs even when the dialog was cancelled,
            // so the positions are reset whether or not a file was chosen. Other code should rely
            // on the index fields only after this await has completed.
            await Task.Factory.StartNew(() => SetDefaultIndexes());
        }

        /// <summary>
        /// Resets every scalar column position to -1 and every driver and vehicle slot to -1, then
        /// calls HeaderRowColumnIndexCheck. The reset has to come first, so each run starts from -1
        /// and not from positions left by a previously loaded file.
        /// </summary>
        private void SetDefaultIndexes()
        {

            #region SetDefaultIndexes
            #region Init Tracking Vars
            // All scalar positions from here to indexAutoResidenceType are set to -1, one line for
            // each field declared above. A field added to the declarations but left out here keeps
            // its old value across browses.
            indexClientFullName = -1;
            indexEntityType = -1;
            indexEntityName = -1;
            indexNamePrefix = -1;
            indexNameFirst = -1;
            indexNameMiddle = -1;
            indexNameLast = -1;
            indexNameSuffix = -1;
            indexDOB = -1;
            indexGender = -1;
            indexMaritalStatus = -1;
            indexEducationLevel = -1;
            indexIndustry = -1;
            indexOccupation = -1;
            indexCreditPermission = -1;
            indexAssumedCreditScore = -1;
            indexNotes = -1;
            indexOverviewNotes = -1;
            indexPhoneNumber = -1;
            indexPhoneNumberAlt = -1;
            indexPhoneCell = -1;
            indexEmailAddress = -1;
            indexAddress = -1;
            indexInternational = -1;
            indexAddress2 = -1;
            indexCity = -1;
            indexState = -1;
            indexZip = -1;
            indexMailingCounty = -1;
            indexProvince = -1;
            indexCountry = -1;
            indexCoAppNamePrefix = -1;
            indexCoAppNameLast = -1;
            indexCoAppNameFirst = -1;
            indexCoAppNameMiddle = -1;
            indexCoAppNameSuffix = -1;
            indexCoAppRelationshipToInsured = -1;
            indexCoAppDOB = -1;
            indexCoAppGender = -1;
            indexCoAppMaritalStatus = -1;
            indexCoAppEducationLevel = -1;
            indexCoAppIndustry = -1;
            indexCoAppOccupation = -1;
            indexFormType = -1;
            indexPropertyAddress = -1;
            indexPropertyAddress2 = -1;
            indexPropertyCity = -1;
            indexPropertyState = -1;
            indexPropertyZip = -1;
            indexPropertyCounty = -1;
            indexWithInCityLimits = -1;
            indexNewPurchase = -1;
            indexMilesToCoast = -1;
            indexPurchaseDate = -1;
            indexUsageType = -1;
            indexRentalTerm = -1;
            indexMonthsOwnerOccupied = -1;
            indexPurchasePrice = -1;
            indexBCEGS = -1;
            indexTerritory = -1;
            indexFloodZone = -1;
            indexProtectionClass = -1;
            indexWindOnlyEligible = -1;
            indexYearBuilt = -1;
            indexStructuretype = -1;
            indexNumberOfFamilies = -1;
            indexStories = -1;
            indexFloorUnitIsOn = -1;
            indexUnits = -1;
            indexSquareFeet = -1;
            indexWallConstruction = -1;
            indexWallConstructionType = -1;
            indexConstructionPercent = -1;
            indexMasonryConstruction = -1;
            indexFrameConstruction = -1;
            indexUnitsInFirewall = -1;
            indexFoundation = -1;
            indexBasementPercentFinished = -1;
            indexRoofShape = -1;
            indexPortionOfRoofFlat = -1;
            indexRoofMaterial = -1;
            indexPool = -1;
            indexScreenedEnclosureSqFt = -1;
            indexScreenedEnclosureOverPool = -1;
            indexScreenedEnclosureCoverageAmt = -1;
            indexPoolFencedOrScreened = -1;
            indexDivingBoardSlide = -1;
            indexJacuzzi = -1;
            indexHotTub = -1;
            indexUnderConstruction = -1;
            indexUnderRenovation = -1;
            indexUpdateYearRoof = -1;
            indexRoofTypeUpdate = -1;
            indexUpdateYearPlumbing = -1;
            indexPlumbingTypeUpdate = -1;
            indexUpdateYearWiring = -1;
            indexElectricalUpdate = -1;
            indexUpdateYearHeat = -1;
            indexPrimaryHeatSource = -1;
            indexWaterHeaterYear = -1;
            indexCoverageA = -1;
            indexCoverageB = -1;
            indexCoverageBPercent = -1;
            indexCoverageC = -1;
            indexCoverageCPercent = -1;
            indexCoverageD = -1;
            indexCoverageDPercent = -1;
            indexLiability = -1;
            indexMedPay = -1;
            indexHurricaneDeductible = -1;
            indexAOP = -1;
            indexEXWind = -1;
            indexWindHail = -1;
            indexCurrentlyInsured = -1;
            indexLapses = -1;
            indexPriorLiabilityLimits = -1;
            indexCurrentCarrier = -1;
            indexCurrentPolicyNumber = -1;
            indexCurrentAnnualPremium = -1;
            indexPolicyEffectiveDate = -1;
            indexCurrentPolicyExpirationDate = -1;
            indexMortgage = -1;
            indexBillTo = -1;
            indexClaims = -1;
            indexClaimNotes = -1;
            indexLuxuryItems = -1;
            indexHaveWindMitForm = -1;
            indexRoofCover = -1;
            indexRoofDeckAttachment = -1;
            indexRoofWallConnection = -1;
            indexSecondaryWater = -1;
            indexOpeningProtection = -1;
            indexOpeningProtectionA3 = -1;
            indexTerrain = -1;
            indexWindSpeedDesign = -1;
            indexBuildingCode = -1;
            indexInspectionCompanyName = -1;
            indexInspectorName = -1;
            indexInspectorFirstName = -1;
            indexInspectorLastName = -1;
            indexInspectorLicenseNumber = -1;
            indexInspectionDate = -1;
            indexBurglarAlarm = -1;
            indexFireAlarm = -1;
            indexMilesToFireStation = -1;
            indexFeetToHydrant = -1;
            indexSprinklers = -1;
            indexSecuredCommunity = -1;
            indexBusinessOnPremises = -1;
            indexSubdivision = -1;
            indexProtectedSubdivision = -1;
            indexFireExtinguisher = -1;
            indexDeadbolts = -1;
            indexAnimalLiability = -1;
            indexEPolicy = -1;
            indexEquipmentBreakdown = -1;
            indexFoundationWaterDamage = -1;
            indexFloodEndorsement = -1;
            indexHardiplank = -1;
            indexIdentityTheft = -1;
            indexIncreaseReplacementCostOnDwelling = -1;
            indexRefrigeratedContents = -1;
            indexServiceLine = -1;
            indexSmokers = -1;
            indexOpenWaterExposure = -1;
            indexPersonalInjuryCoverage = -1;
            indexPersonalPropReplacementcost = -1;
            indexSinkhole = -1;
            indexTheftVandalism = -1;
            indexWaterDamageExclusion = -1;
            indexWoodStoves = -1;
            indexOrdinanceLaw = -1;
            indexOrdinanceLaw10 = -1;
            indexFungusMold = -1;
            indexLossAssessmentCoverage = -1;
            indexAccreditedBuilder = -1;
            indexAccreditedBuilderName = -1;
            indexWaterBackUp = -1;
            indexWaterBackUpAmount = -1;
            indexRoofLossSettlement = -1;
            indexASIProgressiveAutoDiscount = -1;
            indexKitchenType = -1;
            indexKitchenCount = -1;
            indexFullBathType = -1;
            indexFullBathCount = -1;
            indexHalfBathType = -1;
            indexHalfBathCount = -1;
            indexGarageType = -1;
            indexGarageCapacity = -1;
            indexGarageSquareFeet = -1;
            indexCentralHeatAndAir = -1;
            indexFirePlaces = -1;
            indexCarpet = -1;
            indexHardwood = -1;
            indexTile = -1;
            indexVinyl = -1;
            indexMarble = -1;
            indexLaminate = -1;
            indexTerrazzo = -1;
            indexPorchDeckPation = -1;
            indexPorch = -1;
            indexDeck = -1;
            indexPatio = -1;
            indexQualityGrade = -1;
            indexWallHeight = -1;
            indexFoundationShape = -1;
            indexSiteAccess = -1;
            indexMHANSICREDIT = -1;
            indexMHLength = -1;
            indexMHWidth = -1;
            indexMHLocation = -1;
            indexMHParkSub = -1;
            indexMHManufacturer = -1;
            indexMHSerno = -1;
            indexAutoRatingState = -1;
            indexAutoEffectiveDate = -1;
            indexBodilyInjury = -1;
            indexPropertyDamage = -1;
            indexMedicalPayments = -1;
            indexUninsuredMotorist = -1;
            indexUMStacked = -1;
            indexUnderinsuredMotorist = -1;
            indexUMPD = -1;
            indexUMPDDeductible = -1;
            indexAutoPriorCarrier = -1;
            indexAutoPriorExpirationDate = -1;
            indexAutoPriorPremium = -1;
            indexDesiredTerm = -1;
            indexAAAMember = -1;
            indexWageLoss = -1;
            indexGarageState = -1;
            indexAnnualPremium = -1;
            indexYearsWithCarrier = -1;
            indexCurrentlyInsuredAuto = -1;
            indexYearsContinuouslyInsured = -1;
            indexAutoResidenceType = -1;
            // InitializeArray changes each array in place and returns the same instance. Assigning
            // it back therefore leaves the reference unchanged, and after this block every one of
            // the eight slots in every driver and vehicle array is -1.
            indexDriverPrefixName = InitializeArray(indexDriverPrefixName);
            indexDriverFirstName = InitializeArray(indexDriverFirstName);
            indexDriverMI = InitializeArray(indexDriverMI);
            indexDriverLastName = InitializeArray(indexDriverLastName);
            indexDriverSuffixName = InitializeArray(indexDriverSuffixName);
            indexDriverBirthDate = InitializeArray(indexDriverBirthDate);
            indexDriverDL = InitializeArray(indexDriverDL);
            indexDriverDLState = InitializeArray(indexDriverDLState);
            indexDriverEducation = InitializeArray(indexDriverEducation);
            indexDriverOccupation = InitializeArray(indexDriverOccupation);
            indexDriverRelationship = InitializeArray(indexDriverRelationship);
            indexDriverSSN = InitializeArray(indexDriverSSN);
            indexDriverGender = InitializeArray(indexDriverGender);
            indexDriverMaritalStatus = InitializeArray(indexDriverMaritalStatus);
            indexDriverAgeFirstLicensed = InitializeArray(indexDriverAgeFirstLicensed);
            indexDriverLicenseStatus = InitializeArray(indexDriverLicenseStatus);
            indexDriverSusRev = InitializeArray(indexDriverSusRev);
            indexDriverSR22FR44 = InitializeArray(indexDriverSR22FR44);
            indexDriverIndustry = InitializeArray(indexDriverIndustry);
            indexDriverOccupationYears = InitializeArray(indexDriverOccupationYears);
            indexVehicleVIN = InitializeArray(indexVehicleVIN);
            indexVehicleYear = InitializeArray(indexVehicleYear);
            indexVehicleManufacturer = InitializeArray(indexVehicleManufacturer);
            indexVehicleModel = InitializeArray(indexVehicleModel);
            indexVehiclePrincipalOperator = InitializeArray(indexVehiclePrincipalOperator);
            indexVehicleRegisteredState = InitializeArray(indexVehicleRegisteredState);
            indexVehicleRental = InitializeArray(indexVehicleRental);
            indexVehicleTowing = InitializeArray(indexVehicleTowing);
            indexVehicleCustomEquip = InitializeArray(indexVehicleCustomEquip);
            indexVehicleBodyType = InitializeArray(indexVehicleBodyType);
            indexVehicleCollision = InitializeArray(indexVehicleCollision);
            indexVehicleComprehensive = InitializeArray(indexVehicleComprehensive);
            indexVehicleUseType = InitializeArray(indexVehicleUseType);
            indexVehicleGarageLocation = InitializeArray(indexVehicleGarageLocation);
            indexVehicleRestraintType = InitializeArray(indexVehicleRestraintType);
            indexVehicleOwnershipStatus = InitializeArray(indexVehicleOwnershipStatus);
            indexVehicleAnnualMileage = InitializeArray(indexVehicleAnnualMileage);
            indexVehicleDriveType = InitializeArray(indexVehicleDriveType);
            indexVehicleEngine = InitializeArray(indexVehicleEngine);
            indexVehicleFuel = InitializeArray(indexVehicleFuel);
            indexVehicleAntiLockBrakes = InitializeArray(indexVehicleAntiLockBrakes);
            indexVehicleAntiTheft = InitializeArray(indexVehicleAntiTheft);
            indexVehicleLengthOfOwnership = InitializeArray(indexVehicleLengthOfOwnership);
            indexVehiclePrimaryDriver = InitializeArray(indexVehiclePrimaryDriver);
            #endregion Init Tracking Vars

            // Runs only after all positions are -1, on the same background thread as the reset.
            HeaderRowColumnIndexCheck();
            #endregion

        }

        /// <summary>
        /// Overwrites every element of the given array with -1 and returns that same array, not a
        /// copy. For example, a new int[8] holding 0,0,...,0 comes back as eight -1 values. An
        /// empty array comes back unchanged, and passing null throws when Length is read.
        /// </summary>
        private int[] InitializeArray(int[] IndexArray)
        {
            for (int i = 0; i < IndexArray.Length; i++)
            {
                IndexArray[i] = -1;
            }
            return IndexArray;
        }
    }
}
