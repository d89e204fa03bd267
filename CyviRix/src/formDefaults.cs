using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
	public partial class formDefaults : Form
	{
		/// <summary>
		/// Index 0 is the empty string, so a combo box bound to this list starts on a blank entry
		/// rather than on "Yes". A value nobody picked can then be told apart from an explicit
		/// answer. It is internal, so other code in the assembly can reach the same list.
		/// </summary>
		internal List<string> yesNoList = new List<string>() { "", "Yes", "No" };//Added Initial empty string for default selection line

		/// <summary>
		/// This field has no initializer, so it is null until code in this class assigns it.
		/// </summary>
		List<AgencyUserDefault> defaults;

		/// <summary>
		/// Both dictionaries are declared without initializers and start null, so any code that
		/// indexes them must run after they have been assigned.
		/// </summary>
		Dictionary<string, QRFormSection> defaultSections;
		Dictionary<string, string> defaultFieldNames;

		private IContainer components = null;

		/// <summary>
		/// Public controls below can be read or set from outside the form; private ones only from
		/// inside this class.
		/// </summary>
		private GroupBox groupBox1;
		public ComboBox cboGatedCommunity;
		public Label lblSecuredCommunity;
		public ComboBox cboFireAlarm;
		public Label lblFireAlarm;
		public ComboBox cboBurglarAlarm;
		public Label lblBurglarAlarm;
		private GroupBox gbPropertyCoverage;
		public ComboBox cboAllOtherPerils;
		private Label lblAOP;
		public ComboBox cboHurricaneDeductible;
		private Label lblHurricaneDeduct;
		public ComboBox cboCoverageF;
		public ComboBox cboCoverageE;
		private Label lblCoverageF;
		private Label lblCoverageE;
		private GroupBox gbDiscounts;
		public CheckBox chkEPolicy;
		public CheckBox chkAccreditedBuilder;
		public CheckBox chkWoodBurningStove;
		public CheckBox chkOpenWaterExposure;
		public CheckBox chkSmokers;
		private CheckBox chkOptionalPersonalInjuryCoverage;
		private CheckBox chkSinkholeCoverage;
		private CheckBox chkIncreaseReplacementCostOnDwelling;
		private CheckBox chkPersonalPropertyReplacementCost;
		private CheckBox chkWaterDamageExclusion;
		private Button btnDefaultsSave;
		private Button btnDefaultsCancel;

		private FlowLayoutPanel flowLayoutPanel1;
		public ComboBox cboFBCWindDesign;
		public ComboBox cboWindSpeed;
		public ComboBox cboFireStationDistance;
		public ComboBox cboHydrantDistance;
		public Label lblDistanceToStation;
		public Label lblDistanceToHydrant;
		private CheckBox chkDogLiability;
		private Label lblAdvanceEffectiveDate;
		private NumericUpDown numAdvanceHOPolicyEffectiveDate;
		private ComboBox cboIncreaseLawOrdinance;
		private Label lblLawAndOrd;
		public ComboBox cboBusinessOrDaycare;
		public Label lblBusinessPremises;
		public ComboBox cboSprinklers;
		public Label lblSprinklers;
		public ComboBox cboPropertyCurrentlyInsured;
		public Label lblCurrentlyInsured;
		private ComboBox cboClaims;
		private Label lblClaims;
		public ComboBox cboAnyLapses;
		private Label lblAnyLapses;
		private GroupBox groupBox2;
		public ComboBox cboKitchen1Type;
		public Label lblKitchenType;
		public ComboBox cboQualityGrade;
		public Label lblQualityGrade;
		public ComboBox cboFireplaces;
		public Label lblFireplaces;
		public ComboBox cboCentralHeatAir;
		public Label lblCentralHeatAndAir;
		private GroupBox groupBox3;
		public ComboBox cboOccupation;
		public Label lblOccupation;
		private TextBox txtDateOfBirth;
		private Label lblDateOfBirth;
		public ComboBox cboCoverageC;
		private Label lblCoverageC;
		private CheckBox chkWithinCityLimits;
		private GroupBox groupBox4;
		public ComboBox cboPropertyNewPurchase;
		public Label lblNewPurchase;
		public ComboBox cboUsageType;
		public Label lblUsageType;
		public ComboBox cboPropertyMonthsOwnerOccupied;
		public Label lblMonthsOccupied;
		private CheckBox chkMilesToCoast;
		private CheckBox chkSqFtGaragePool;
		private Label lblCarpet;
		public TextBox txtFlooringCarpet;
		private Label lblTotal;
		public TextBox txtFlooringTotal;
		private Label lblTerrazzo;
		public TextBox txtFlooringTerrazzo;
		private Label lblLaminate;
		public TextBox txtFlooringLaminate;
		private Label lblMarble;
		public TextBox txtFlooringMarble;
		private Label lblVinyl;
		public TextBox txtFlooringVinyl;
		private Label lblTile;
		public TextBox txtFlooringTile;
		private Label lblHardwood;
		public TextBox txtFlooringHardwood;
		private GroupBox groupBox5;
		private ComboBox cboConstructionType;
		private Label lblWallType;
		private ComboBox cboFoundation;
		private Label lblFoundation;
		private Label lblWallConstruction;
		private ComboBox cboConstruction;
		private ComboBox cboFamilies;
		private Label lblNumberOfFamilies;
		private ComboBox cboCoverageB;
		private Label lblCoverageB;
		private ComboBox cboFungusMold;
		private Label lblFungusMold;
		private ComboBox cboAllOtherPerilsHO6;
		private Label lblAllOtherPerilsHO6;
		private ComboBox cboUnitsInFirewall;
		private Label lblUnitsInFirewall;
		private GroupBox groupBox6;
		private Label lblSetTo;
		private Label lblYearAfterLawAndOrd;
		public TextBox txtOrdLawAfterYear;
		private Label lblLawAndOrdAfterYear;
		private ComboBox cboOrdLawAfterYearAmount;
		private ComboBox cboWallHeight;
		private Label lblWallHeight;
		public ComboBox cboIndustry;
		public Label lblIndustry;
		private ComboBox cboCoverageD;
		private Label lblCoverageD;
		private ComboBox cboWaterBackupLimit;
		private Label lblWaterBackupLimit;
		private CheckBox chkDeadbolts;
		private CheckBox chkFireExtinguisher;
		public ComboBox cboAssumedCredit;
		private Label lblAssumedCredit;
		private GroupBox gbNewWindMitDefaults;
		private Button btnWindMitDefaults;
		private Label lblLossAssessment;
		private ComboBox cboLossAssessment;
		public CheckBox chkEquipmentBreakdownIfPool;
		private Label lblQuoteHistorySlider;
		private TrackBar tbQuoteHistory;
		private Label lblDefaultQuoteHistory;
		private Label lblMortgage;
		private ComboBox cboBillTo;
		private Label lblBillTo;
		private ComboBox cboMortgage;
		private GroupBox groupBox8;
		private ComboBox cboPrimaryHeatSource;
		private Label lblPrimaryHeatSource;
		private ComboBox cboElectricalType;
		private Label lblElectrical;
		private ComboBox cboWaterHeaterLocation;
		private Label lblWaterHeaterLocation;
		private ComboBox cboPlumbingType;
		private Label lblPlumbing;
		private ComboBox cboUpdateRoofType;
		private Label lblRoofRenovationType;
		public ComboBox cboProtectionClass;
		public Label lblProtectionClass;
		public ComboBox cboWindOnlyEligible;
		public Label lblInWindPool;
		private TextBox txtInspectorLicenseNumber;
		public Label lblInspectorNumber;
		private TextBox txtInspectorName;
		public Label lblInspectorName;
		private TextBox txtWindMitInspectionCompany;
		public Label lblInspectionCompanyName;
		private ComboBox cboRoofMaterial;
		private Label lblRoofMaterial;
		private CheckBox chkMediationArbitration;
		private ComboBox cboRoofLossSettlement;
		private Label lblRoofLossSettlement;
		private CheckBox chkFoundWaterDmg;
		private CheckBox chkIdentityTheftCoverage;
		public CheckBox chkFloodEndorsement;
		public CheckBox chkServiceLineCoverage;
		private CheckBox chkRefridgeratedContentsCoverage;
		private ComboBox cboPoolType;
		private Label lblPoolType;
		public ComboBox cboWindHailDeductible;
		private Label lblWindHailDeductible;
		private ComboBox cboFoundationShape;

		private Label lblFoundationShape;
		private ComboBox cboMasonryConstruction;
		private Label lblFrameConstruction;
		private ComboBox cboFrameConstruction;
		private Label lblMasonryConstruction;
		private CheckBox chkHaveWindMitCredits;

		public formDefaults()
		{
			// SetDataSources dereferences nearly every combo box field, and those fields have no
			// initializers, so the controls have to exist before it runs; InitializeComponent is
			// therefore called first.
			InitializeComponent();
			// The option lists are bound before the dictionary setup and the tag-id load steps, so
			// every combo box already holds its items when those later calls run.
			SetDataSources();
			SetDictionaries();
			SetPreviousDefaultsTagId();
			// LoadDefaultFromTagId is called only after SetPreviousDefaultsTagId and receives this
			// form instance itself as its argument.
			LoadDefaultFromTagId(this);
			// This runs last, after every combo box on the form has been created and bound.
			this.AddMouseWheelHandle<ComboBox>();
		}


		/// <summary>
		/// When a list is assigned as a ComboBox DataSource, WinForms fills the items from that
		/// list and selects its first element. A list that starts with an empty string, such as
		/// yesNoList or the lapses list below, therefore shows a blank choice at first.
		/// </summary>
		private void SetDataSources()
		{
			cboIndustry.DataSource = Employment.GetIndustryOptions();
			cboAssumedCredit.DataSource = Client.GetAssumedCreditOptions();
			cboPropertyNewPurchase.DataSource = HO.GetNewPurchaseOptions();
			// The literal "ALL" is passed through unchanged as the only argument to the usage-type
			// options.
			cboUsageType.DataSource = HO.GetUsageTypeOptions("ALL");
			cboPropertyMonthsOwnerOccupied.DataSource = HO.GetMonthsOwnerOccupiedOptions();
			cboProtectionClass.DataSource = HO.GetProtectionClassOptions();
			// This is the only combo box here that is bound to the form's own yesNoList field
			// rather than to a list returned by an options method.
			cboWindOnlyEligible.DataSource = yesNoList;
			cboConstructionType.DataSource = HO.GetConstructionTypeOptions();
			// One options method is called twice with different string arguments. The masonry and
			// frame combo boxes are each bound to the result of their own call.
			cboMasonryConstruction.DataSource = HO.GetConstructionOptions("Masonry");
			cboFrameConstruction.DataSource = HO.GetConstructionOptions("Frame");
			cboFoundation.DataSource = HO.GetFoundationOptions();
			cboFamilies.DataSource = HO.GetFamilyOptions();
			cboUnitsInFirewall.DataSource = HO.GetUnitsInFirewallOptions();
			cboRoofMaterial.DataSource = HO.GetRoofMaterialOptions();
			cboPoolType.DataSource = HO.GetPoolOptions();
			cboElectricalType.DataSource = HO.GetElectricalType();
			cboPrimaryHeatSource.DataSource = HO.GetPrimaryHeatSource();
			cboPlumbingType.DataSource = HO.GetPlumbingType();
			cboUpdateRoofType.DataSource = HO.GetRoofUpdateType();
			cboWaterHeaterLocation.DataSource = HO.GetWaterHeaterLocation();

			//Coverages
			cboCoverageB.DataSource = HO.GetCoverageBPercentOptions(false);
			// Coverage B, C and D all pass the same literal false to their percent-option methods.
			// Keep the three consistent when changing one of them.
			cboCoverageC.DataSource = HO.GetCoverageCPercentOptions(false);
			cboCoverageD.DataSource = HO.GetCoverageDPercentOptions(false);
			cboCoverageE.DataSource = HO.GetCoverageEOptions();
			cboCoverageF.DataSource = HO.GetCoverageFOptions();
			cboWindHailDeductible.DataSource = HO.GetWindHailDeductibleOptions();
			// Only the hurricane deductible list is requested with the literal "HO3". The two
			// all-other-perils lists below pass an empty string instead.
			cboHurricaneDeductible.DataSource = HO.GetHurricaneDeductibleOptions("HO3");

			//ALL Other pearil Deductible
			cboAllOtherPerils.DataSource = HO.GetAllOtherPerilsDeductibleOptions("");
			// The HO6 combo box makes its own call rather than reusing the list bound to
			// cboAllOtherPerils. If two combo boxes are bound to one list object in the same
			// BindingContext, they share a single position, so picking a value in one would move
			// the other.
			cboAllOtherPerilsHO6.DataSource = HO.GetAllOtherPerilsDeductibleOptions("");
			// The literal true passed here contrasts with the false used for the coverage percent
			// lists.
			cboPropertyCurrentlyInsured.DataSource = HO.GetCurrentlyInsuredOptions(true);
			cboAnyLapses.DataSource = new List<string>() { "", "No" };  //Only blank or No, not Yes/No.  If user is not sure we use (no).
			// Claims, mortgage and bill-to each take their options from a parameterless method.
			cboClaims.DataSource = HO.GetClaimsOptions();
			cboMortgage.DataSource = HO.GetMortgageOptions();
			cboBillTo.DataSource = HO.GetBillToOptions();
			// The protection-related combo boxes (alarms, distances, sprinklers, gated community)
			// are each bound to their own options call.
			cboBurglarAlarm.DataSource = HO.GetBurglarAlarmOptions();
			cboFireAlarm.DataSource = HO.GetFireAlarmOptions();
			cboFireStationDistance.DataSource = HO.GetFireStationDistanceOptions();
			cboHydrantDistance.DataSource = HO.GetFireHydrantDistanceOptions();
			cboSprinklers.DataSource = HO.GetSprinklerOptions();
			cboGatedCommunity.DataSource = HO.GetGatedCommunityOptions();
			cboBusinessOrDaycare.DataSource = HO.GetBusinessPremiseOptions();
			cboWaterBackupLimit.DataSource = HO.GetWaterBackupOptions();
			cboFungusMold.DataSource = HO.GetMoldAndFungiOptions();
			cboRoofLossSettlement.DataSource = HO.GetRoofLossSettlementOptions();
			cboLossAssessment.DataSource = HO.GetLossAssessmentOptions();
			cboIncreaseLawOrdinance.DataSource = HO.GetLawAndOrdinanceOptions();
			// Like the all-other-perils pair, cboIncreaseLawOrdinance and cboOrdLawAfterYearAmount
			// are each bound to the result of a separate GetLawAndOrdinanceOptions call instead of
			// sharing one list reference.
			cboOrdLawAfterYearAmount.DataSource = HO.GetLawAndOrdinanceOptions();

			// The building-detail combo boxes are bound last. Each takes the list returned by a
			// parameterless options method.
			cboKitchen1Type.DataSource = HO.GetKitchTypeOptions();
			cboCentralHeatAir.DataSource = HO.GetCentralHeatAndAirOptions();
			cboFireplaces.DataSource = HO.GetFirePlaceOptions();
			cboQualityGrade.DataSource = HO.GetQualityGradeOptions();
			cboWallHeight.DataSource = HO.GetWallHeightOptions();
			// This is the last binding in the method. A combo box added to the form shows no
			// option list after the constructor finishes unless it also gets a line in this
			// method.
			cboFoundationShape.DataSource = HO.GetFoundationShapeOptions();
		}
	}
}
