/*
 * Fills the quote form's controls with the agency's stored defaults from
 * QRGlobals.AgencyUserDefaults when the apply-defaults button is clicked. The click handler runs
 * the per-section methods in a fixed order, with the replacement-cost section last. Each lookup
 * takes the first entry whose field name matches, and most assignments write only into empty
 * controls, so values the user typed stay. Some steps overwrite anyway: flooring percentages that
 * don't total "100", the renters-form hurricane deductible, coverage percentages still at their
 * listed values, the e-policy box, and three fields for one agency id. A missing default yields
 * null, which empties a text control and makes Convert.ToBoolean return false.
 */
using AngleSharp;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.DevTools;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Properties;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Mail;
using System.Net.Mime;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Windows.Automation;
using System.Windows.Forms;
using static System.Net.WebRequestMethods;
using CheckBox = System.Windows.Forms.CheckBox;



namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
		/// <summary>
		/// Fills six replacement-cost combo boxes by field name only, with no section filter. It
		/// tests with IsNullOrEmpty, so a box holding only spaces counts as filled here, unlike in
		/// the other methods.
		/// </summary>
		void ApplyRCEDefaults()
        {
			if (string.IsNullOrEmpty(cboKitchenType1.Text))
				cboKitchenType1.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Kitchen1Type")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrEmpty(cboCentralHeatAndAir.Text))
				cboCentralHeatAndAir.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CentralHeatAndAir")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrEmpty(cboFireplaces.Text))
				cboFireplaces.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Fireplaces")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrEmpty(cboQualityGrade.Text))
				cboQualityGrade.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "QualityGrade")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrEmpty(cboWallHeight.Text))
				cboWallHeight.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WallHeight")?.FirstOrDefault()?.DefaultValue;

			if(string.IsNullOrEmpty(cboFoundationShape.Text))
				cboFoundationShape.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "FoundationShape")?.FirstOrDefault()?.DefaultValue;

			// The total is compared as exact text, so an empty box or "100.0" also counts as not
			// 100. For example, carpet 60 and tile 30 with a total of "90" causes all seven boxes
			// to be replaced by their defaults, and a material with no default is left empty.
			if (txtFlooringTotal.Text != "100")
			{
				txtFlooringCarpet.Text = string.Empty;
				txtFlooringHardwood.Text = string.Empty;
				txtFlooringTile.Text = string.Empty;
				txtFlooringVinyl.Text = string.Empty;
				txtFlooringMarble.Text = string.Empty;
				txtFlooringLaminate.Text = string.Empty;
				txtFlooringTerrazzo.Text = string.Empty;

				txtFlooringCarpet.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Carpet")?.FirstOrDefault()?.DefaultValue;
				txtFlooringHardwood.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Hardwood")?.FirstOrDefault()?.DefaultValue;
				txtFlooringTile.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Tile")?.FirstOrDefault()?.DefaultValue;
				txtFlooringVinyl.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Vinyl")?.FirstOrDefault()?.DefaultValue;
				txtFlooringMarble.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Marble")?.FirstOrDefault()?.DefaultValue;
				txtFlooringLaminate.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Laminate")?.FirstOrDefault()?.DefaultValue;
				txtFlooringTerrazzo.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Terrazzo")?.FirstOrDefault()?.DefaultValue;
			}
		}

		/// <summary>
		/// The sections run in this order, so a later section sees the values an earlier one wrote.
		/// Replacement-cost defaults come last.
		/// </summary>
		void btnApplyDefaultsCoverages_Click(object sender, EventArgs e)
		{
			btnApplyDefaultsCoverages.FlatStyle = FlatStyle.System;

			ApplyApplicantDefaults();
			ApplyPropertyInformationDefaults();
			ApplyConstructionDefaults();
			ApplyDefaults4PointInspection();
			ApplyDefaultsWindMitCredit();
			ApplyCoverageDefaults();
			ApplySecurityDefaults();
			ApplyOptionalDefaults();

			ApplyRCEDefaults();
		}

		/// <summary>
		/// Date of birth, industry and occupation must also match the ApplicantInformation section,
		/// so a same-named default from another section is ignored. The credit-score lookup matches
		/// on name alone.
		/// </summary>
		void ApplyApplicantDefaults()
		{
			// Applicant information
			if (string.IsNullOrWhiteSpace(txtDateOfBirth.Text))
				txtDateOfBirth.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "DateOfBirth" && x.Field.Section == QRFormSection.ApplicantInformation)?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboIndustry.Text))
				cboIndustry.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Industry" && x.Field.Section == QRFormSection.ApplicantInformation)?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboOccupation.Text))
				cboOccupation.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Occupation" && x.Field.Section == QRFormSection.ApplicantInformation)?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboAssumedCreditScore.Text))
				cboAssumedCreditScore.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "AssumedCreditScore")?.FirstOrDefault()?.DefaultValue;

			// Assigned without an emptiness check, so a checked box becomes unchecked when the
			// default is missing or "false". A non-empty value that isn't a boolean string makes
			// Convert.ToBoolean throw a FormatException.
			chkEPolicy.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "EPolicy")?.FirstOrDefault()?.DefaultValue);
		}

		/// <summary>
		/// The city-limits box can only be switched on here. When it is already checked, it stays
		/// checked whatever the default says.
		/// </summary>
		void ApplyPropertyInformationDefaults()
		{
			// Property information
			if (!chkWithInCityLimits.Checked)
				chkWithInCityLimits.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WithinCityLimits")?.FirstOrDefault()?.DefaultValue);

			if (string.IsNullOrWhiteSpace(cboPropertyNewPurchase.Text))
				cboPropertyNewPurchase.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "NewPurchase")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboPropertyMonthsOwnerOccupied.Text))
				cboPropertyMonthsOwnerOccupied.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "MonthsOwnerOccupied")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboUsageType.Text))
				cboUsageType.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "UsageType")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboProtectionClass.Text))
                cboProtectionClass.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "ProtectionClass")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboWindOnlyEligible.Text))
				cboWindOnlyEligible.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WindOnlyEligible")?.FirstOrDefault()?.DefaultValue;

			// The default is tested first, and the miles-to-coast lookup runs only when that
			// default reads true and a property address has been entered.
			if (Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "AutoClickMilesToCoast")?.FirstOrDefault()?.DefaultValue)
				&& !string.IsNullOrEmpty(this.txtPropertyAddress.Text))
				GetMilesToCoast();
		}

		void ApplyCoverageDefaults()
		{
			// Coverages
			var CoverageBPercent = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CoverageBPercent")?.FirstOrDefault()?.DefaultValue;
			// Besides empty, a box showing exactly "2%" is replaced when the default differs and
			// isn't empty. For example, "2%" with default "5%" becomes "5%", while "2%" with no
			// default stays "2%". C and D follow the same rule with "50%" and "10%".
			if (string.IsNullOrWhiteSpace(cboCoverageBPercent.Text)
				|| (cboCoverageBPercent.Text == "2%" && CoverageBPercent != "2%" && !string.IsNullOrEmpty(CoverageBPercent)))
				cboCoverageBPercent.Text = CoverageBPercent;

			var CoverageCPercent = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CoverageCPercent")?.FirstOrDefault()?.DefaultValue;
			if (string.IsNullOrWhiteSpace(cboCoverageCPercent.Text)
				|| (cboCoverageCPercent.Text == "50%" && CoverageCPercent != "50%" && !string.IsNullOrEmpty(CoverageCPercent)))
				cboCoverageCPercent.Text = CoverageCPercent;

			var CoverageDPercent = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CoverageDPercent")?.FirstOrDefault()?.DefaultValue;
			if (string.IsNullOrWhiteSpace(cboCoverageDPercent.Text)
				|| (cboCoverageDPercent.Text == "10%" && CoverageDPercent != "10%" && !string.IsNullOrEmpty(CoverageDPercent)))
				cboCoverageDPercent.Text = CoverageDPercent;

			if (string.IsNullOrWhiteSpace(cboCoverageE.Text))
				cboCoverageE.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CoverageE")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboCoverageF.Text))
				cboCoverageF.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CoverageF")?.FirstOrDefault()?.DefaultValue;
			
			if (string.IsNullOrWhiteSpace(cboWindHailDeductible.Text))
				cboWindHailDeductible.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WindHailDeductible")?.FirstOrDefault()?.DefaultValue;

			// With the renters form selected, the hurricane deductible is blanked even if the user
			// entered one. Any other form text fills it only when empty.
			if (cboFormType.Text == "HO-4: Renters Policy. (Renting property and just insuring contents.)")
			{
				cboHurricaneDeductible.Text = "";
			}
			else
			{
				if (string.IsNullOrWhiteSpace(cboHurricaneDeductible.Text))
					cboHurricaneDeductible.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "HurricaneDeductible")?.FirstOrDefault()?.DefaultValue;
			}


			// Condo policies take their all-other-perils value from the AllOtherPerilsHO6 default,
			// and every other form type uses AllOtherPerilsDeductible.
			if (cboFormType.Text == "HO-6: Condo Owners Policy")
			{
				if (string.IsNullOrWhiteSpace(cboAllOtherPerils.Text))
					cboAllOtherPerils.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "AllOtherPerilsHO6")?.FirstOrDefault()?.DefaultValue;
			}
			else
			{

				if (string.IsNullOrWhiteSpace(cboAllOtherPerils.Text))
					cboAllOtherPerils.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "AllOtherPerilsDeductible")?.FirstOrDefault()?.DefaultValue;
			}


			// If wind/hail is still empty after its own default, it takes the HurricaneDeductible
			// default instead.
			if (string.IsNullOrWhiteSpace(cboWindHailDeductible.Text))
				cboWindHailDeductible.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "HurricaneDeductible")?.FirstOrDefault()?.DefaultValue;

			// Convert.ToInt32 turns a missing default into 0, giving "0" and skipping the block. A
			// non-numeric value throws a FormatException. The resulting string is never empty, so
			// the "0" comparison is the test that decides.
			var DaysToAdvancePolicyEffectiveDate = Convert.ToInt32(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "DaysToAdvancePolicyEffectiveDate")?.FirstOrDefault()?.DefaultValue).ToString();
			if (!string.IsNullOrWhiteSpace(DaysToAdvancePolicyEffectiveDate) && DaysToAdvancePolicyEffectiveDate != "0")
			{
				// The date is replaced when it is empty or when CF.DateIsPastOrAfter5PM returns
				// true for the current text.
				if (string.IsNullOrWhiteSpace(txtPropertyEffectiveDate.Text)
					|| CF.DateIsPastOrAfter5PM(txtPropertyEffectiveDate.Text))
				{
					// A default of 3 gives the date three days from now. Only the date part is
					// written, and the "/" in the format uses the current culture's date
					// separator.
					var date = DateTime.Now.AddDays(Convert.ToDouble(DaysToAdvancePolicyEffectiveDate));
					txtPropertyEffectiveDate.Text = date.ToString("MM/dd/yyyy");
				}
			}

			if (string.IsNullOrWhiteSpace(cboPropertyCurrentlyInsured.Text))
			{
				cboPropertyCurrentlyInsured.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "CurrentlyInsured")?.FirstOrDefault()?.DefaultValue;

				// The Massachusetts wording replaces "Yes" only when the value was just filled
				// from the default, not when the user chose it.
				if(cboPropertyCurrentlyInsured.Text == "Yes" && QRGlobals.agency.State == "MA")
					cboPropertyCurrentlyInsured.Text = "Maintained Continuous Insurance";
			}

            if (string.IsNullOrWhiteSpace(cboAnyLapses.Text))
                cboAnyLapses.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "AnyLapses")?.FirstOrDefault()?.DefaultValue;

            if (string.IsNullOrWhiteSpace(cboClaims.Text))
				cboClaims.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Claims")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboMortgage.Text))
				cboMortgage.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "Mortgage")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(cboBillTo.Text))
				cboBillTo.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "BillTo")?.FirstOrDefault()?.DefaultValue;

			// For this one agency id, the three values are forced even over user input. They are
			// set after cboAnyLapses was defaulted, so they win.
			if (QRGlobals.agency.QRId == "QR9818884463")
			{
				cboPlumbingType.Text = "Copper";
				cboAnyLapses.Text = "More than 5 years";
				cboPropertyPriorLiabilityLimits.Text = "Less than $1 million";
			}
		}

		/// <summary>
		/// Florida and South Carolina use chkHaveWindMitFormFL, while other states use
		/// chkHaveWindMitForm. Both read the same HaveWindMitForm default and are switched on only
		/// when unchecked.
		/// </summary>
		void ApplyDefaultsWindMitCredit()
		{
			// Mitigation Credit
			if (cboPropertyState.Text == "FL" || cboPropertyState.Text == "SC")
			{ 
				if (!chkHaveWindMitFormFL.Checked)
					chkHaveWindMitFormFL.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "HaveWindMitForm")?.FirstOrDefault()?.DefaultValue);
			}
			else
			{
				if (!chkHaveWindMitForm.Checked)
					chkHaveWindMitForm.Checked = Convert.ToBoolean(QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "HaveWindMitForm")?.FirstOrDefault()?.DefaultValue);
			}

			// Only Florida calls ApplyWindMidDefaults, passing false.
			if (cboPropertyState.Text == "FL")
				ApplyWindMidDefaults(false);

			// The inspection company, inspector name and license number are filled for every state
			// whenever they are blank.
			if (string.IsNullOrWhiteSpace(txtWindMitInspectionCompany.Text))
				txtWindMitInspectionCompany.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WindMitInspectionCompany")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(txtInspectorName.Text))
				txtInspectorName.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WindMitInspectorName")?.FirstOrDefault()?.DefaultValue;

			if (string.IsNullOrWhiteSpace(txtInspectorLicenseNumber.Text))
				txtInspectorLicenseNumber.Text = QRGlobals.AgencyUserDefaults.Where(x => x.Field.Name == "WindMitInspectorLicenseNumber")?.FirstOrDefault()?.DefaultValue;
		}
	}
}
