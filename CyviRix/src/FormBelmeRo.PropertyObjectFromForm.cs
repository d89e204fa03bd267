/*
 * Copies the property-quote form's controls into the shared QRGlobals.ho object and returns that
 * same object. The object is created on first use and otherwise overwritten field by field in
 * place. Text boxes are mostly trimmed, with blank input stored as "", while most combo boxes and
 * checkboxes are copied exactly as shown. A few fields choose between state-specific controls for
 * TX, FL and SC. Garage list items are parsed into a fresh GarageList, and zero-size entries that
 * carry an id are flagged deleted through QRFrontDoorClient instead of being added. Porch, deck
 * and patio items are joined with '*', and most values are also written as "Name = value" text
 * into a local StringBuilder as they are read.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security;
using System.Text;
using System.Windows.Automation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Reads the controls named below into QRGlobals.ho and returns that shared object itself,
        /// not a copy, so later edits through the returned reference are seen by everything reading
        /// QRGlobals.ho. args is a params array: with no arguments it is empty and the manual RCE
        /// checkbox is used, and passing "RemoteQuote" among the arguments switches RCE to the
        /// quote-bot checkbox. An explicit null for args makes the LINQ Contains call throw an
        /// ArgumentNullException.
        /// </summary>
        private HO createPropertyObjectFromForm(params string[] args)
        {
            // Collects "Name = value" text for the fields as they are assigned. It is a local, so
            // each call starts from an empty builder.
            StringBuilder debugHo = new StringBuilder();
            // A new object is created only when none exists. Otherwise the existing one is updated
            // in place, so any field this method does not assign keeps whatever an earlier call or
            // another caller left there. Notes is one example.
            if (QRGlobals.ho == null)
            {
                debugHo.AppendLine("Creating NEW Property Object");
                QRGlobals.ho = new HO();
            }

            // The insured and quote ids are copied raw, without the Trim or blank check used for
            // the address fields below, so surrounding spaces are kept.
            QRGlobals.ho.AMSInsuredId = txtAMSInsured.Text;
            QRGlobals.ho.AMSInsured2Id = txtAMSInsured2.Text;
            QRGlobals.ho.AMSInsQuoteId = txtAMSInsQuote.Text;
            // Combo box fields like this one copy Text as displayed, with no trim or blank check,
            // so the stored value is exactly the text the box shows at this moment.
            QRGlobals.ho.FormType = cboFormType.Text;
            debugHo.AppendLine("FormType = " + QRGlobals.ho.FormType);
            // Periods are removed before trimming, so "12 N. Main St. " becomes "12 N Main St".
            // Blank text stores "" rather than leaving the previous address in place.
            if (!string.IsNullOrEmpty(txtPropertyAddress.Text)) QRGlobals.ho.Address = txtPropertyAddress.Text.Replace(".", "").Trim(); else QRGlobals.ho.Address = "";
            debugHo.AppendLine("Address = " + QRGlobals.ho.Address);
            // Address2 keeps its periods. Only the main address line has them stripped.
            if (!string.IsNullOrEmpty(txtPropertyAddress2.Text)) QRGlobals.ho.Address2 = txtPropertyAddress2.Text.Trim(); else QRGlobals.ho.Address2 = "";
            debugHo.AppendLine("Address2 = " + QRGlobals.ho.Address2);
            if (!string.IsNullOrEmpty(txtPropertyCity.Text)) QRGlobals.ho.City = txtPropertyCity.Text.Trim(); else QRGlobals.ho.City = "";
            debugHo.AppendLine("City = " + QRGlobals.ho.City);
            // State is copied untrimmed from the combo box. The TX, FL and SC checks further down
            // compare cboPropertyState.Text directly, using exact, case-sensitive equality, rather
            // than this stored copy.
            QRGlobals.ho.State = cboPropertyState.Text;
            debugHo.AppendLine("State = " + QRGlobals.ho.State);
            if (!string.IsNullOrEmpty(txtPropertyZip.Text)) QRGlobals.ho.Zip = txtPropertyZip.Text.Trim(); else QRGlobals.ho.Zip = "";
            debugHo.AppendLine("Zip = " + QRGlobals.ho.Zip);
            QRGlobals.ho.County = cboPropertyCounty.Text;
            debugHo.AppendLine("County = " + QRGlobals.ho.County);
            // The purchase date stays as trimmed text. No date parse or format check happens here,
            // so whatever form was typed is stored.
            if (!string.IsNullOrEmpty(txtPropertyPurchaseDate.Text)) QRGlobals.ho.PurchaseDate = txtPropertyPurchaseDate.Text.Trim(); else QRGlobals.ho.PurchaseDate = "";
            debugHo.AppendLine("PurchaseDate = " + QRGlobals.ho.PurchaseDate);
            QRGlobals.ho.UsageType = cboUsageType.Text;
            debugHo.AppendLine("UsageType = " + QRGlobals.ho.UsageType);
            QRGlobals.ho.MonthsOwnerOccupied = cboPropertyMonthsOwnerOccupied.Text;
            debugHo.AppendLine("MonthsOwnerOccupied = " + QRGlobals.ho.MonthsOwnerOccupied);
            QRGlobals.ho.NewPurchase = cboPropertyNewPurchase.Text;
            debugHo.AppendLine("NewPurchase = " + QRGlobals.ho.NewPurchase);
            if (!string.IsNullOrEmpty(txtMilesToCoast.Text)) QRGlobals.ho.MilesToCoast = txtMilesToCoast.Text.Trim(); else QRGlobals.ho.MilesToCoast = "";
            debugHo.AppendLine("MilesToCoast = " + QRGlobals.ho.MilesToCoast);
            // Dollar signs and thousands separators are removed before trimming, so "$250,000.00"
            // is stored as "250000.00". The decimal point is kept, and no numeric parse happens
            // here.
            if (!string.IsNullOrEmpty(txtPurchasePrice.Text))
                QRGlobals.ho.PurchasePrice = txtPurchasePrice.Text.Replace("$", "").Replace(",", "").Trim(); else QRGlobals.ho.PurchasePrice = "";
            debugHo.AppendLine("PurchasePrice = " + QRGlobals.ho.PurchasePrice);
            // Checkbox states are stored as bools, and the debug line renders them as "True" or
            // "False" through bool.ToString.
            QRGlobals.ho.WithinCityLimits = chkWithInCityLimits.Checked;
            debugHo.AppendLine("WithinCityLimits = " + QRGlobals.ho.WithinCityLimits.ToString());
            if (!string.IsNullOrEmpty(txtTerritory.Text)) QRGlobals.ho.Territory = txtTerritory.Text.Trim(); else QRGlobals.ho.Territory = "";
            debugHo.Append("Territory = " + QRGlobals.ho.Territory);
            QRGlobals.ho.BCEG = cboBCEG.Text;
            debugHo.Append("BCEG = " + QRGlobals.ho.BCEG);
            // The flood zone combo box is trimmed, with blank stored as "", unlike most combo
            // boxes in this method, whose Text is stored exactly as shown.
            if (!string.IsNullOrEmpty(cboFloodZone.Text)) QRGlobals.ho.FloodZone = cboFloodZone.Text.Trim(); else QRGlobals.ho.FloodZone = "";
            debugHo.Append("Flood Zone = " + QRGlobals.ho.FloodZone);
            QRGlobals.ho.FloodPolicy = chkActiveFloodPolicy.Checked;
            debugHo.Append("Flood Policy = " + QRGlobals.ho.FloodPolicy.ToString());
            QRGlobals.ho.WindOnlyEligible = cboWindOnlyEligible.Text;
            debugHo.Append("WindOnlyEligible = " + QRGlobals.ho.WindOnlyEligible);
            // Year built goes through CF.GetNumbersOnly only when the box has text. A blank box
            // goes straight to "".
            if (!string.IsNullOrEmpty(txtYearBuilt.Text))
            {
                QRGlobals.ho.YearBuilt = CF.GetNumbersOnly(txtYearBuilt.Text);
                // A result of exactly "0" is turned back into "", so the year is stored as empty
                // rather than zero. Any other result is kept as returned.
                if (QRGlobals.ho.YearBuilt == "0") QRGlobals.ho.YearBuilt = "";
            }
            else
            {
                QRGlobals.ho.YearBuilt = "";
            }
            debugHo.AppendLine("YearBuilt = " + QRGlobals.ho.YearBuilt);
            QRGlobals.ho.StructureType = cboStructureType.Text;
            debugHo.AppendLine("StructureType = " + QRGlobals.ho.StructureType);
            QRGlobals.ho.RoofShape = cboRoofShape.Text;
            debugHo.AppendLine("RoofShape = " + QRGlobals.ho.RoofShape);
            QRGlobals.ho.RoofHipPercent = cboRoofHipPercent.Text;
            debugHo.AppendLine("RoofHipPercent = " + QRGlobals.ho.RoofHipPercent);
            QRGlobals.ho.RoofPortionFlat = chkRoofFlat.Checked;
            debugHo.AppendLine("RoofPortionFlat = " + QRGlobals.ho.RoofPortionFlat.ToString());
            QRGlobals.ho.ConstructionType = cboConstructionType.Text;
            debugHo.AppendLine("ConstructionType = " + QRGlobals.ho.ConstructionType);
            QRGlobals.ho.Construction = cboConstruction.Text;
            debugHo.AppendLine("Construction = " + QRGlobals.ho.Construction);
            QRGlobals.ho.MasonryConstruction = cboMasonryConstruction.Text;
            debugHo.AppendLine("MasonryConstruction = " + QRGlobals.ho.MasonryConstruction);
            QRGlobals.ho.FrameConstruction = cboFrameConstruction.Text;
            debugHo.AppendLine("FrameConstruction = " + QRGlobals.ho.FrameConstruction);
            // The roof update year is kept as trimmed text with no digit filtering, unlike
            // YearBuilt above, so "2015 approx" is stored verbatim.
            if (!string.IsNullOrEmpty(txtRoofUpdateYear.Text)) QRGlobals.ho.UpdateRoofYear = txtRoofUpdateYear.Text.Trim(); else QRGlobals.ho.UpdateRoofYear = "";
            debugHo.AppendLine("UpdateRoofYear = " + QRGlobals.ho.UpdateRoofYear);
            QRGlobals.ho.UpdateRoofType = cboUpdateRoofType.Text;
            debugHo.AppendLine("UpdateRoofType = " + QRGlobals.ho.UpdateRoofType);
            // Families, units in firewall, foundation and stories are combo box text copied as
            // shown. Only Floor and UnitsInBuilding below use the trim-and-blank pattern.
            QRGlobals.ho.Families = cboFamilies.Text;
            debugHo.AppendLine("Families = " + QRGlobals.ho.Families);
            QRGlobals.ho.UnitsInFirewall = cboUnitsInFirewall.Text;
            debugHo.AppendLine("UnitsInFirewall = " + QRGlobals.ho.UnitsInFirewall);
            QRGlobals.ho.FoundationType = cboFoundation.Text;
            debugHo.AppendLine("FoundationType = " + QRGlobals.ho.FoundationType);
            QRGlobals.ho.Stories = cboStories.Text;
            debugHo.AppendLine("Stories = " + QRGlobals.ho.Stories);
            if (!string.IsNullOrEmpty(txtFloor.Text)) QRGlobals.ho.Floor = txtFloor.Text.Trim(); else QRGlobals.ho.Floor = "";
            debugHo.AppendLine("Floor = " + QRGlobals.ho.Floor);
            if (!string.IsNullOrEmpty(txtUnitsInBuilding.Text)) QRGlobals.ho.UnitsInBuilding = txtUnitsInBuilding.Text.Trim(); else QRGlobals.ho.UnitsInBuilding = "";
            debugHo.AppendLine("UnitsInBuilding = " + QRGlobals.ho.UnitsInBuilding);
            // Square feet is stored as trimmed text without the CF.GetNumbersOnly call used for
            // the coverage amounts, so "2,400" keeps its comma.
            if (!string.IsNullOrEmpty(txtSquareFeet.Text)) QRGlobals.ho.SquareFeet = txtSquareFeet.Text.Trim(); else QRGlobals.ho.SquareFeet = "";
            debugHo.AppendLine("SquareFeet = " + QRGlobals.ho.SquareFeet);
            QRGlobals.ho.RoofMaterial = cboRoofMaterial.Text;
            debugHo.AppendLine("RoofMaterial = " + QRGlobals.ho.RoofMaterial);
            QRGlobals.ho.UpdateRoofType = cboUpdateRoofType.Text;
            debugHo.AppendLine("UpdateRoofType = " + QRGlobals.ho.UpdateRoofType);
            QRGlobals.ho.PlumbingType = cboPlumbingType.Text;
            debugHo.AppendLine("PlumbingType = " + QRGlobals.ho.PlumbingType);
            if (!string.IsNullOrEmpty(txtPlumbingUpdateYear.Text)) QRGlobals.ho.UpdatePlumbingYear = txtPlumbingUpdateYear.Text.Trim(); else QRGlobals.ho.UpdatePlumbingYear = "";
            debugHo.AppendLine("PlumbingUpdateYear = " + QRGlobals.ho.UpdatePlumbingYear);
            QRGlobals.ho.ElectricalType = cboElectricalType.Text;
            debugHo.AppendLine("ElectricalType = " + QRGlobals.ho.ElectricalType);
            if (!string.IsNullOrEmpty(txtElectricalYear.Text)) QRGlobals.ho.UpdateElectricalYear = txtElectricalYear.Text.Trim(); else QRGlobals.ho.UpdateElectricalYear = "";
            debugHo.AppendLine("ElectricalYear = " + QRGlobals.ho.UpdateElectricalYear);
            QRGlobals.ho.PrimaryHeatSource = cboPrimaryHeatSource.Text;
            debugHo.AppendLine("PrimaryHeatSource = " + QRGlobals.ho.PrimaryHeatSource);
            if (!string.IsNullOrEmpty(txtHeatingUpdateYear.Text)) QRGlobals.ho.UpdateHeatingYear = txtHeatingUpdateYear.Text.Trim(); else QRGlobals.ho.UpdateHeatingYear = "";
            debugHo.AppendLine("HeatingUpdateYear = " + QRGlobals.ho.UpdateHeatingYear);
            QRGlobals.ho.PrimaryHeatSource = cboPrimaryHeatSource.Text;
            debugHo.AppendLine("PrimaryHeatSource = " + QRGlobals.ho.PrimaryHeatSource);
            QRGlobals.ho.WaterHeaterLocation = cboWaterHeaterLocation.Text;
            debugHo.AppendLine("WaterHeaterLocation = " + QRGlobals.ho.WaterHeaterLocation);
            if (!string.IsNullOrEmpty(txtWaterHeaterYear.Text)) QRGlobals.ho.WaterHeaterYear = txtWaterHeaterYear.Text.Trim(); else QRGlobals.ho.WaterHeaterYear = "";
            debugHo.AppendLine("WaterHeaterYear = " + QRGlobals.ho.WaterHeaterYear);
            QRGlobals.ho.BasementPercentFinished = cboBasementPercentFinished.Text;
            debugHo.AppendLine("BasementPercentFinished = " + QRGlobals.ho.BasementPercentFinished);
            QRGlobals.ho.GatedCommunity = cboGatedCommunity.Text;
            debugHo.AppendLine("GatedCommunity = " + QRGlobals.ho.GatedCommunity);
            // Fire Alarm
            QRGlobals.ho.FireAlarm = cboFireAlarm.Text;
            debugHo.AppendLine("FireAlarm = " + QRGlobals.ho.FireAlarm);
            // Sprinklers
            if (string.IsNullOrEmpty(cboSprinklers.Text)) cboSprinklers.Text = "None";
            // The blank check just above assigns "None" to the sprinklers combo box's own Text
            // before it is read here. This changes what the form shows as well as the stored
            // value.
            QRGlobals.ho.Sprinklers = cboSprinklers.Text;
            debugHo.AppendLine("Sprinklers = " + QRGlobals.ho.Sprinklers);
            QRGlobals.ho.BurglarAlarm = cboBurglarAlarm.Text;
            debugHo.AppendLine("BurglarAlarm = " + QRGlobals.ho.BurglarAlarm);
            QRGlobals.ho.FireHydrant = cboHydrantDistance.Text;
            debugHo.AppendLine("FireHydrant = " + QRGlobals.ho.FireHydrant);
            QRGlobals.ho.FireStation = cboFireStationDistance.Text;
            debugHo.AppendLine("FireStation = " + QRGlobals.ho.FireStation);
            QRGlobals.ho.ProtectionClass = cboProtectionClass.Text;
            debugHo.AppendLine("ProtectionClass = " + QRGlobals.ho.ProtectionClass);
            QRGlobals.ho.BusinessOnPremises = cboBusinessOrDaycare.Text;
            debugHo.AppendLine("BusinessOnPremises = " + QRGlobals.ho.BusinessOnPremises);
            QRGlobals.ho.Subdivision = txtSubdivision.Text;
            debugHo.AppendLine("Subdivision = " + QRGlobals.ho.Subdivision);
            QRGlobals.ho.ProtectedSubdivision = chkProtectedSubdivision.Checked;
            debugHo.AppendLine("ProtectedSubdivision = " + QRGlobals.ho.ProtectedSubdivision.ToString());
            // Coverage amounts A through D store "" for a blank box and otherwise the
            // CF.GetNumbersOnly result. The percent combo boxes beside them are copied separately,
            // and amount and percent are not checked against each other here.
            if (string.IsNullOrEmpty(txtCoverageA.Text)) QRGlobals.ho.CoverageA = "";
            else QRGlobals.ho.CoverageA = CF.GetNumbersOnly(txtCoverageA.Text);
            debugHo.AppendLine("CoverageA = " + QRGlobals.ho.CoverageA);
            QRGlobals.ho.CovAFromClient = chkCovAFromClient.Checked;
            debugHo.AppendLine("CovAFromClient = " + QRGlobals.ho.CovAFromClient.ToString());
            if (string.IsNullOrEmpty(txtCoverageB.Text)) QRGlobals.ho.CoverageB = "";
            else QRGlobals.ho.CoverageB = CF.GetNumbersOnly(txtCoverageB.Text);
            debugHo.AppendLine("CoverageB = " + QRGlobals.ho.CoverageB);
            QRGlobals.ho.CoverageBPercent = cboCoverageBPercent.Text;
            debugHo.AppendLine("CoverageBPercent = " + QRGlobals.ho.CoverageBPercent);
            if (string.IsNullOrEmpty(txtCoverageC.Text)) QRGlobals.ho.CoverageC = "";
            else QRGlobals.ho.CoverageC = CF.GetNumbersOnly(txtCoverageC.Text);
            debugHo.AppendLine("CoverageC = " + QRGlobals.ho.CoverageC);
            QRGlobals.ho.CoverageCPercent = cboCoverageCPercent.Text;
            debugHo.AppendLine("CoverageCPercent = " + QRGlobals.ho.CoverageCPercent);
            if (string.IsNullOrEmpty(txtCoverageD.Text)) QRGlobals.ho.CoverageD = "";
            else QRGlobals.ho.CoverageD = CF.GetNumbersOnly(txtCoverageD.Text);
            debugHo.AppendLine("CoverageD = " + QRGlobals.ho.CoverageD);
            QRGlobals.ho.CoverageDPercent = cboCoverageDPercent.Text;
            debugHo.AppendLine("CoverageDPercent = " + QRGlobals.ho.CoverageDPercent);
            QRGlobals.ho.CoverageE = cboCoverageE.Text;
            debugHo.AppendLine("CoverageE = " + QRGlobals.ho.CoverageE);
            QRGlobals.ho.CoverageF = cboCoverageF.Text;
            debugHo.AppendLine("CoverageF = " + QRGlobals.ho.CoverageF);
            // Mortgage, bill-to and the deductible combo boxes are copied as displayed. The
            // hurricane, named storm, wind/hail and all-other-perils deductibles are independent
            // fields, and none is derived from another here.
            QRGlobals.ho.Mortgage = cboMortgage.Text;
            debugHo.AppendLine("Mortgage = " + QRGlobals.ho.Mortgage);
            QRGlobals.ho.BillTo = cboBillTo.Text;
            debugHo.AppendLine("BillTo = " + QRGlobals.ho.BillTo);
            QRGlobals.ho.HurricaneDeductible = cboHurricaneDeductible.Text;
            debugHo.AppendLine("HurricaneDeductible = " + QRGlobals.ho.HurricaneDeductible);
            QRGlobals.ho.NamedStormDeductible = cboNamedStormDeductible.Text;
            debugHo.AppendLine("NamedStormDeductible = " + QRGlobals.ho.NamedStormDeductible);
            QRGlobals.ho.WindHailDeductible = cboWindHailDeductible.Text;
            debugHo.AppendLine("WindHailDeductible = " + QRGlobals.ho.WindHailDeductible);
            QRGlobals.ho.AllOtherPerilsDeductible = cboAllOtherPerils.Text;
            debugHo.AppendLine("AllOtherPerilsDeductible = " + QRGlobals.ho.AllOtherPerilsDeductible);
            if (!string.IsNullOrEmpty(txtPropertyCurrentPolicyExpDate.Text)) QRGlobals.ho.PropertyCurrentPolicyExpDate = txtPropertyCurrentPolicyExpDate.Text.Trim(); else QRGlobals.ho.PropertyCurrentPolicyExpDate = "";
            debugHo.AppendLine("PropertyCurrentPolicyExpDate = " + QRGlobals.ho.PropertyCurrentPolicyExpDate);
            // The effective date is copied without the blank check or Trim applied to the
            // expiration date above it.
            QRGlobals.ho.PolicyEffectiveDate = txtPropertyEffectiveDate.Text;
            QRGlobals.ho.AnyLapses = cboAnyLapses.Text;
            debugHo.AppendLine("AnyLapses = " + QRGlobals.ho.AnyLapses);
            QRGlobals.ho.PriorLiabilityLimits = cboPropertyPriorLiabilityLimits.Text;
            debugHo.AppendLine("PriorLiabilityLimits = " + QRGlobals.ho.PriorLiabilityLimits);
            // Claims is the combo box choice. ClaimsInfo below holds the free text from txtClaims,
            // which is escaped but not trimmed.
            QRGlobals.ho.Claims = cboClaims.Text;
            debugHo.AppendLine("Claims = " + QRGlobals.ho.Claims);
            // Claims text is stored XML-escaped. For example, "roof & hail" becomes "roof &amp;
            // hail". Consumers must not escape it a second time, and the debug line shows the
            // escaped form.
            QRGlobals.ho.ClaimsInfo = SecurityElement.Escape(txtClaims.Text);
            debugHo.AppendLine("ClaimsInfo = " + QRGlobals.ho.ClaimsInfo);
            QRGlobals.ho.LuxuryItems = cboLuxuryItems.Text;
            debugHo.AppendLine("LuxuryItems = " + QRGlobals.ho.LuxuryItems);
            // The current carrier is a combo box but is trimmed like a text box, with blank stored
            // as "".
            if (!string.IsNullOrEmpty(cboCurrentCarrier.Text)) QRGlobals.ho.CurrentCarrier = cboCurrentCarrier.Text.Trim(); else QRGlobals.ho.CurrentCarrier = "";
            debugHo.AppendLine("CurrentCarrier = " + QRGlobals.ho.CurrentCarrier);
            if (!string.IsNullOrEmpty(txtPropertyCurrentPolicyNumber.Text)) QRGlobals.ho.CurrentPolicyNumber = txtPropertyCurrentPolicyNumber.Text.Trim(); else QRGlobals.ho.CurrentPolicyNumber = "";
            debugHo.AppendLine("CurrentPolicyNumber = " + QRGlobals.ho.CurrentPolicyNumber);
            if (!string.IsNullOrEmpty(txtCurrentAnnualPremium.Text)) QRGlobals.ho.CurrentAnnualPremium = txtCurrentAnnualPremium.Text.Trim(); else QRGlobals.ho.CurrentAnnualPremium = "";
            // The stored premium is the trimmed text as typed, for example "$1,200". Only this
            // debug line passes it through CF.GetNumbersOnly, so the logged form can differ from
            // what is stored.
            debugHo.AppendLine("CurrentAnnualPremium = " + CF.GetNumbersOnly(QRGlobals.ho.CurrentAnnualPremium));
            QRGlobals.ho.CurrentlyInsured = cboPropertyCurrentlyInsured.Text;
            debugHo.AppendLine("CurrentlyInsured = " + QRGlobals.ho.CurrentlyInsured);
            QRGlobals.ho.SecondaryWaterResistance = cboSecondaryWaterResistance.Text;
            debugHo.AppendLine("SecondaryWaterResistance = " + QRGlobals.ho.SecondaryWaterResistance);
            QRGlobals.ho.RoofCovering = cboRoofCovering.Text;
            debugHo.AppendLine("RoofCovering = " + QRGlobals.ho.RoofCovering);
            QRGlobals.ho.RoofDeckAttachment = cboRoofDeckAttachment.Text;
            debugHo.AppendLine("RoofDeckAttachment = " + QRGlobals.ho.RoofDeckAttachment);
            // Texas reads its own opening-protection combo box, and every other state, including a
            // blank state, reads the general one. Both write the same OpeningProtection field, so
            // only the chosen control's value survives.
            if (cboPropertyState.Text == "TX")
            {
                QRGlobals.ho.OpeningProtection = cboOpeningProtectionTX.Text;
                debugHo.AppendLine("OpeningProtection TX= " + QRGlobals.ho.OpeningProtection);
            }
            else
            {
                QRGlobals.ho.OpeningProtection = cboOpeningProtection.Text;
                debugHo.AppendLine("OpeningProtection = " + QRGlobals.ho.OpeningProtection);
            }
            // WPI-8 and the A3 opening-protection checkbox are read for every state, whichever
            // opening-protection combo box the state check chose.
            QRGlobals.ho.WPI8 = chkWPI8.Checked;
            debugHo.AppendLine("WPI-8 = " + QRGlobals.ho.WPI8.ToString());
            QRGlobals.ho.OpeningProtectionA3 = chkOpeningProtectionA3.Checked;
            debugHo.AppendLine("OpeningProtectionA3 = " + QRGlobals.ho.OpeningProtectionA3.ToString());
            QRGlobals.ho.RoofWallConnection = cboRoofWallConnection.Text;
            debugHo.AppendLine("RoofWallConnection = " + QRGlobals.ho.RoofWallConnection);
            // FL and SC read a separate wind mitigation form checkbox, and all other states read
            // the general one. Either result lands in the same HaveWindMitForm field.
            if (cboPropertyState.Text == "FL" || cboPropertyState.Text == "SC")
            {
                QRGlobals.ho.HaveWindMitForm = chkHaveWindMitFormFL.Checked;
                debugHo.AppendLine("HaveWindMitForm FL / SC = " + QRGlobals.ho.HaveWindMitForm.ToString());
            }
            else
            {
                QRGlobals.ho.HaveWindMitForm = chkHaveWindMitForm.Checked;
                debugHo.AppendLine("HaveWindMitForm = " + QRGlobals.ho.HaveWindMitForm.ToString());
            }
            // The inspection company, inspector name, license number and inspection date are each
            // trimmed, with blank boxes stored as "", whichever state branch chose the checkbox
            // above.
            if (!string.IsNullOrEmpty(txtWindMitInspectionCompany.Text)) QRGlobals.ho.WindMitInspectionCompany = txtWindMitInspectionCompany.Text.Trim(); else QRGlobals.ho.WindMitInspectionCompany = "";
            debugHo.AppendLine("WindMitInspectionCompany = " + QRGlobals.ho.WindMitInspectionCompany);
            if (!string.IsNullOrEmpty(txtInspectorName.Text)) QRGlobals.ho.WindMitInspectorName = txtInspectorName.Text.Trim(); else QRGlobals.ho.WindMitInspectorName = "";
            debugHo.AppendLine("WindMitInspectorName = " + QRGlobals.ho.WindMitInspectorName);
            if (!string.IsNullOrEmpty(txtInspectorLicenseNumber.Text)) QRGlobals.ho.WindMitInspectorLicenseNumber = txtInspectorLicenseNumber.Text.Trim(); else QRGlobals.ho.WindMitInspectorLicenseNumber = "";
            debugHo.AppendLine("WindMitInspectorLicenseNumber = " + QRGlobals.ho.WindMitInspectorLicenseNumber);
            if (!string.IsNullOrEmpty(txtWindMitigationInspectionDate.Text)) QRGlobals.ho.WindMitigationInspectionDate = txtWindMitigationInspectionDate.Text.Trim(); else QRGlobals.ho.WindMitigationInspectionDate = "";
            debugHo.AppendLine("WindMitigationInspectionDate = " + QRGlobals.ho.WindMitigationInspectionDate);
            QRGlobals.ho.BuildingCode = cboBuildingCode.Text;
            debugHo.AppendLine("BuildingCode = " + QRGlobals.ho.BuildingCode);
            QRGlobals.ho.Terrain = cboTerrain.Text;
            debugHo.AppendLine("Terrain = " + QRGlobals.ho.Terrain);
            QRGlobals.ho.WindSpeedDesign = cboWindSpeedDesign.Text;
            debugHo.AppendLine("WindSpeedDesign = " + QRGlobals.ho.WindSpeedDesign);
            QRGlobals.ho.BuildingCodeDiscount = cboBuildingCodeDiscount.Text;
            debugHo.AppendLine("BuildingCodeDiscount = " + QRGlobals.ho.BuildingCodeDiscount);
            // Only SC reads its own IBHS combo box. FL and TX fall through to the general one
            // here, unlike the two state checks above.
            if (cboPropertyState.Text == "SC")
            {
                QRGlobals.ho.IBHS = cboIBHSSC.Text;
                debugHo.AppendLine("IBHS = " + QRGlobals.ho.IBHS);
            }
            else
            {
                QRGlobals.ho.IBHS = cboIBHS.Text;
                debugHo.AppendLine("IBHS = " + QRGlobals.ho.IBHS);
            }
            QRGlobals.ho.ImpactResistantRoof = cboImpactResistantRoof.Text;
            debugHo.AppendLine("ImpactResistantRoof = " + QRGlobals.ho.ImpactResistantRoof);
            QRGlobals.ho.Smokers = chkSmokers.Checked;
            debugHo.AppendLine("Smokers = " + QRGlobals.ho.Smokers.ToString());
            QRGlobals.ho.OpenWaterExposure = chkOpenWaterExposure.Checked;
            debugHo.AppendLine("OpenWaterExposure = " + QRGlobals.ho.OpenWaterExposure.ToString());
            // Mediation Arbitration
            QRGlobals.ho.MediationArbitration = chkMediationArbitration.Checked;
            debugHo.AppendLine("Mandatory Mediation Arbitration = " + QRGlobals.ho.MediationArbitration.ToString());
            QRGlobals.ho.EPolicy = chkEPolicy.Checked;
            // The same EPolicy checkbox also sets QRGlobals.client.EPolicy, so this method changes
            // client state too. QRGlobals.client must be non-null at this point, or a
            // NullReferenceException is thrown midway, after earlier fields are already written.
            QRGlobals.client.EPolicy = chkEPolicy.Checked;
            debugHo.AppendLine("EPolicy = " + QRGlobals.ho.EPolicy.ToString());
            QRGlobals.ho.WoodBurningStove = chkWoodBurningStove.Checked;
            debugHo.AppendLine("WoodBurningStove = " + QRGlobals.ho.WoodBurningStove.ToString());
            QRGlobals.ho.AccreditedBuilder = chkAccreditedBuilder.Checked;
            debugHo.AppendLine("AccreditedBuilder = " + QRGlobals.ho.AccreditedBuilder.ToString());
            QRGlobals.ho.AccreditedBuilderName = cboAccreditedBuilder.Text;
            debugHo.AppendLine("AccreditedBuilderName = " + QRGlobals.ho.AccreditedBuilderName);
            QRGlobals.ho.OptionalPersonalPropertyReplacementCost = chkPersonalPropertyReplacementCost.Checked;
            debugHo.AppendLine("OptionalPersonalPropertyReplacementCost = " + QRGlobals.ho.OptionalPersonalPropertyReplacementCost.ToString());
            QRGlobals.ho.WaterDamageExclusion = chkWaterDamageExclusion.Checked;
            debugHo.AppendLine("WaterDamageExclusion = " + QRGlobals.ho.WaterDamageExclusion.ToString());
            QRGlobals.ho.PersonalInjuryCoverage = chkOptionalPersonalInjuryCoverage.Checked;
            debugHo.AppendLine("PersonalInjuryCoverage = " + QRGlobals.ho.PersonalInjuryCoverage.ToString());
            QRGlobals.ho.IncreaseReplacementCostOnDwelling = chkIncreaseReplacementCostOnDwelling.Checked;
            debugHo.AppendLine("IncreaseReplacementCostOnDwelling = " + QRGlobals.ho.IncreaseReplacementCostOnDwelling.ToString());
            QRGlobals.ho.DogLiability = chkDogLiability.Checked;
            debugHo.AppendLine("DogLiability = " + QRGlobals.ho.DogLiability.ToString());
            QRGlobals.ho.FloodEndorsement = chkFloodEndorsement.Checked;
            debugHo.AppendLine("FloodEndorsement = " + QRGlobals.ho.FloodEndorsement.ToString());
            QRGlobals.ho.ASIProgressiveAutoDiscount = chkASIProgressiveAutoDiscount.Checked;
            debugHo.AppendLine("ASIProgressiveAutoDiscount = " + QRGlobals.ho.ASIProgressiveAutoDiscount.ToString());
            // Theft Vandalism
            QRGlobals.ho.TheftVandalism = chkTheftVandalism.Checked;
            debugHo.AppendLine("TheftVandalism = " + QRGlobals.ho.TheftVandalism.ToString());
            QRGlobals.ho.SinkholeCoverage = chkSinkholeCoverage.Checked;
            debugHo.AppendLine("SinkholeCoverage = " + QRGlobals.ho.SinkholeCoverage.ToString());
            // Water Backup
            QRGlobals.ho.WaterBackup = chkWaterBackup.Checked;
            debugHo.AppendLine("WaterBackup = " + QRGlobals.ho.WaterBackup.ToString());
            // The water backup amount is stored from its combo box whether or not the water backup
            // checkbox is ticked, so an amount can be present while WaterBackup is false.
            QRGlobals.ho.WaterBackupAmount = cboWaterBackupAmount.Text;
            debugHo.AppendLine("WaterBackupAmount = " + QRGlobals.ho.WaterBackupAmount);
            QRGlobals.ho.WaterDamageFoundation = chkWaterDamageFoundation.Checked;
            debugHo.AppendLine("WaterDamageFoundation = " + QRGlobals.ho.WaterDamageFoundation.ToString());
            QRGlobals.ho.SinkholeCoverage = chkSinkholeCoverage.Checked;
            debugHo.AppendLine("SinkholeCoverage = " + QRGlobals.ho.SinkholeCoverage.ToString());
            QRGlobals.ho.AdditionalLawOrdinance = cboAdditionalLaw.Text;
            debugHo.AppendLine("AdditionalLawOrdinance = " + QRGlobals.ho.AdditionalLawOrdinance);
            QRGlobals.ho.FungusMold = cboFungusMold.Text;
            debugHo.AppendLine("FungusMold = " + QRGlobals.ho.FungusMold);
            QRGlobals.ho.IdentityTheft = chkIdentityTheft.Checked;
            debugHo.AppendLine("IdentityTheft = " + QRGlobals.ho.IdentityTheft.ToString());
            QRGlobals.ho.EarthquakeDeductible = cboEarthquakeDeductible.Text;
            debugHo.AppendLine("EarthquakeDeductible = " + QRGlobals.ho.EarthquakeDeductible);
            QRGlobals.ho.EquipmentBreakdown = chkEquipmentBreakdown.Checked;
            debugHo.AppendLine("EquipmentBreakdown = " + QRGlobals.ho.EquipmentBreakdown.ToString());
            QRGlobals.ho.RefrigeratedContents = chkRefrigeratedContets.Checked;
            debugHo.AppendLine("RefrigeratedContents = " + QRGlobals.ho.RefrigeratedContents.ToString());
            QRGlobals.ho.ServiceLine = chkServiceLine.Checked;
            debugHo.AppendLine("ServiceLine = " + QRGlobals.ho.ServiceLine.ToString());
            // Loss Assessment
            QRGlobals.ho.LossAssessment = cboLossAssessment.Text;
            debugHo.AppendLine("Loss Assessment = " + QRGlobals.ho.LossAssessment);
            QRGlobals.ho.RoofLossSettlement = cboRoofLossSettlement.Text;
            debugHo.AppendLine("Roof Loss Settlement = " + QRGlobals.ho.RoofLossSettlement);
            // RCE Quote Bot Checkboxes
            if (args.Contains("RemoteQuote")) QRGlobals.ho.RCE = chkRunCarriersRCEQuoteBot.Checked;
            else QRGlobals.ho.RCE = chkRCE.Checked;
            // RCE, set just above, comes from the remote quote-bot checkbox when args contains
            // "RemoteQuote" and from chkRCE otherwise. Contains here is an exact, case-sensitive
            // string match.
            debugHo.AppendLine("RCE = " + QRGlobals.ho.RCE.ToString());
            QRGlobals.ho.Jacuzzi = chkJacuzzi.Checked;
            debugHo.AppendLine("Jacuzzi = " + QRGlobals.ho.Jacuzzi.ToString());
            QRGlobals.ho.HotTub = chkHotTub.Checked;
            debugHo.AppendLine("HotTub = " + QRGlobals.ho.HotTub.ToString());
            QRGlobals.ho.UnderConstruction = chkUnderConstruction.Checked;
            debugHo.AppendLine("UnderConstruction = " + QRGlobals.ho.UnderConstruction.ToString());
            QRGlobals.ho.UnderRenovation = chkUnderRenovation.Checked;
            debugHo.AppendLine("UnderRenovation = " + QRGlobals.ho.UnderRenovation.ToString());
            QRGlobals.ho.Kitchen1Type = cboKitchenType1.Text;
            debugHo.AppendLine("Kitchen1Type = " + QRGlobals.ho.Kitchen1Type);
            // The kitchen count is the numeric control's decimal Value turned into text, while the
            // bath counts below come from combo box text.
            QRGlobals.ho.Kitchen1Count = numKitchen1Count.Value.ToString();
            debugHo.AppendLine("Kitchen1Count = " + QRGlobals.ho.Kitchen1Count);
            QRGlobals.ho.FullBathType = cboBathType1.Text;
            debugHo.AppendLine("Bath1Type = " + QRGlobals.ho.FullBathType);
            QRGlobals.ho.FullBathCount = cboBathCount1.Text;
            debugHo.AppendLine("Bath1Count = " + QRGlobals.ho.FullBathCount);
            QRGlobals.ho.HalfBathType = cboBathType2.Text;
            debugHo.AppendLine("Bath2Type = " + QRGlobals.ho.HalfBathType);
            QRGlobals.ho.HalfBathCount = cboBathCount2.Text;
            debugHo.AppendLine("Bath2Count = " + QRGlobals.ho.HalfBathCount);
            // GarageList is replaced by a new empty list on every call, so it reflects only the
            // items now in lstGarages. A garage no longer in the list box is absent from the new
            // list. Zero-size entries that carry an id are handled separately below.
            QRGlobals.ho.GarageList = new List<Garages>();
            if (lstGarages.Items.Count > 0)
            {
                foreach (var el in lstGarages.Items)
                {
                    // Each list item's text has the form "kind, size" with an optional "* id"
                    // suffix. Items whose text is empty are skipped.
                    string line = el.ToString();
                    if (!string.IsNullOrEmpty(line))
                    {
                        // An id of 0 means the garage has no stored id. It stays 0 unless a single
                        // '*' suffix is found.
                        int gID = 0;
                        // look for * records to determine a possible ID
                        if (el.ToString().Contains("*"))
                        {
                            string[] delNumber = el.ToString().Split('*');
                            // Only an item with exactly one '*' is treated as "text * id". For
                            // "Attached, 400 sq ft * 17", the split gives two parts, the id comes
                            // from " 17", and the line becomes "Attached, 400 sq ft". With two or
                            // more '*', gID stays 0 and the whole text, stars included, is parsed
                            // below.
                            if (delNumber.Length == 2)
                            {
                                gID = CF.ConvertStringToInteger(CF.GetNumbersOnly(delNumber[1]));
                                line = delNumber[0].Trim();
                            }
                        }

                        // The text before '*' is split on commas, and arr[1] is read next, so each
                        // item must contain a comma or that index throws an
                        // IndexOutOfRangeException. For "Attached, 400 sq ft", arr is ["Attached",
                        // " 400 sq ft"].
                        string[] arr = line.Split(',');
                        // look for 0 providede for sq ft which would requre marking it as deleted
                        if (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(arr[1])) == 0)
                        {
                            // if we have an ID, we want to mark it as deleted
                            if (gID != 0)
                            {
                                // A zero-size entry is never added to GarageList. When it carries
                                // an id, the stored garage is flagged deleted through
                                // QRFrontDoorClient in the agency's database right away, during
                                // form reading; without an id it is dropped. The zero check reads
                                // the second field in both sq ft and car-count modes, so "0
                                // car(s)" counts as zero too.
                                QRFrontDoorClient.GarageMarkAsDeleted(QRGlobals.agency.DatabaseName, gID);
                            }
                        }
                        else
                        {
                            // normal insert
                            Garages g;
                            // QRGlobals.SqFtGarage decides how the second field is read. "400 sq
                            // ft" becomes "400" with the flag true, or "2 car(s)" becomes "2" with
                            // the flag false. Only the matching unit text is removed, so an item
                            // written in the other unit keeps its suffix.
                            if (QRGlobals.SqFtGarage)
                                g = new Garages(arr[0].Trim(), arr[1].Replace("sq ft", "").Trim(), true);
                            else
                                g = new Garages(arr[0].Trim(), arr[1].Replace("car(s)", "").Trim(), false);
                            // The parsed id, possibly 0, is carried on the new garage. Deleted is
                            // set false explicitly, so every entry that passes the zero check is
                            // stored as live.
                            g.Id = gID;
                            g.Deleted = false;
                            QRGlobals.ho.GarageList.Add(g);
                        }
                    }
                }
            }
            QRGlobals.ho.Pool = cboPoolType.Text;
            debugHo.AppendLine("Pool = " + QRGlobals.ho.Pool);
            QRGlobals.ho.PoolFence = chkPoolFence.Checked;
            debugHo.AppendLine("PoolFence = " + QRGlobals.ho.PoolFence.ToString());
            QRGlobals.ho.PoolDivingboardSlide = chkPoolDivingboardSlide.Checked;
            debugHo.AppendLine("PoolDivingboardSlide = " + QRGlobals.ho.PoolDivingboardSlide.ToString());
            // Porch/Deck/Patio
            QRGlobals.ho.PorchDeckPatio = "";
            // PorchDeckPatio is cleared before it is rebuilt, so items from an earlier call do not
            // accumulate.
            debugHo.AppendLine("PorchDeckPatio = " + QRGlobals.ho.PorchDeckPatio);
            // List items are joined with '*' and no trailing separator. Items "Deck" and "Patio"
            // give "Deck*Patio", a single item gives just that item, and an empty list leaves "".
            // An item that itself contains '*' cannot be told apart from a separator in the joined
            // text.
            for (int i = 0; i < lstPorchDeckPatio.Items.Count; i++)
            {
                if (i != lstPorchDeckPatio.Items.Count - 1)
                {
                    QRGlobals.ho.PorchDeckPatio += lstPorchDeckPatio.Items[i].ToString() + "*";
                }
                else
                    QRGlobals.ho.PorchDeckPatio += lstPorchDeckPatio.Items[i].ToString();
                // This debug line runs inside the loop, so it records the growing string once per
                // item.
                debugHo.AppendLine("PorchDeckPatio = " + QRGlobals.ho.PorchDeckPatio);
            }
            // The screened enclosure size is kept as trimmed text, separate from the
            // PoolScreenedEnclosure checkbox that follows.
            if (!string.IsNullOrEmpty(txtScreenedEnclosureSquareFeet.Text)) QRGlobals.ho.ScreenedEnclosureSquareFeet = txtScreenedEnclosureSquareFeet.Text.Trim(); else QRGlobals.ho.ScreenedEnclosureSquareFeet = "";
            debugHo.AppendLine("ScreenedEnclosureSquareFeet = " + QRGlobals.ho.ScreenedEnclosureSquareFeet);
            QRGlobals.ho.PoolScreenedEnclosure = chkPoolScreenedEnclosure.Checked;
            debugHo.AppendLine("PoolScreenedEnclosure = " + QRGlobals.ho.PoolScreenedEnclosure.ToString());
            QRGlobals.ho.ScreenedCoverage = cboScreenedCoverage.Text;
            debugHo.AppendLine("ScreenedCoverage = " + QRGlobals.ho.ScreenedCoverage);
            QRGlobals.ho.CentralHeatAndAir = cboCentralHeatAndAir.Text;
            debugHo.AppendLine("CentralHeatAndAir = " + QRGlobals.ho.CentralHeatAndAir);
            QRGlobals.ho.Fireplaces = cboFireplaces.Text;
            debugHo.AppendLine("Fireplaces = " + QRGlobals.ho.Fireplaces);
            QRGlobals.ho.Stoves = cboStoves.Text;
            debugHo.AppendLine("Stoves = " + QRGlobals.ho.Stoves);
            // The seven flooring boxes are each stored as trimmed text, with blank stored as "".
            // Nothing here checks that they add up to any total.
            if (!string.IsNullOrEmpty(txtFlooringCarpet.Text)) QRGlobals.ho.Carpet = txtFlooringCarpet.Text.Trim(); else QRGlobals.ho.Carpet = "";
            debugHo.AppendLine("Carpet = " + QRGlobals.ho.Carpet);
            if (!string.IsNullOrEmpty(txtFlooringHardwood.Text)) QRGlobals.ho.Hardwood = txtFlooringHardwood.Text.Trim(); else QRGlobals.ho.Hardwood = "";
            debugHo.AppendLine("Hardwood = " + QRGlobals.ho.Hardwood);
            if (!string.IsNullOrEmpty(txtFlooringTile.Text)) QRGlobals.ho.Tile = txtFlooringTile.Text.Trim(); else QRGlobals.ho.Tile = "";
            debugHo.AppendLine("Tile = " + QRGlobals.ho.Tile);
            if (!string.IsNullOrEmpty(txtFlooringVinyl.Text)) QRGlobals.ho.Vinyl = txtFlooringVinyl.Text.Trim(); else QRGlobals.ho.Vinyl = "";
            debugHo.AppendLine("Vinyl = " + QRGlobals.ho.Vinyl);
            if (!string.IsNullOrEmpty(txtFlooringMarble.Text)) QRGlobals.ho.Marble = txtFlooringMarble.Text.Trim(); else QRGlobals.ho.Marble = "";
            debugHo.AppendLine("Marble = " + QRGlobals.ho.Marble);
            if (!string.IsNullOrEmpty(txtFlooringLaminate.Text)) QRGlobals.ho.Laminate = txtFlooringLaminate.Text.Trim(); else QRGlobals.ho.Laminate = "";
            debugHo.AppendLine("Laminate = " + QRGlobals.ho.Laminate);
            if (!string.IsNullOrEmpty(txtFlooringTerrazzo.Text)) QRGlobals.ho.Terrazzo = txtFlooringTerrazzo.Text.Trim(); else QRGlobals.ho.Terrazzo = "";
            debugHo.AppendLine("Terrazzo = " + QRGlobals.ho.Terrazzo);
            QRGlobals.ho.PorchRoofDifferent = chkPorchRoofDifferent.Checked;
            debugHo.AppendLine("Porch Roof different = " + QRGlobals.ho.PorchRoofDifferent.ToString());
            QRGlobals.ho.QualityGrade = cboQualityGrade.Text;
            debugHo.AppendLine("QualityGrade = " + QRGlobals.ho.QualityGrade);
            QRGlobals.ho.FoundationShape = cboFoundationShape.Text;
            debugHo.AppendLine("FoundationShape = " + QRGlobals.ho.FoundationShape);
            QRGlobals.ho.SiteAccess = cboSiteAccess.Text;
            debugHo.AppendLine("SiteAccess = " + QRGlobals.ho.SiteAccess);
            QRGlobals.ho.WallHeight = cboWallHeight.Text;
            debugHo.AppendLine("WallHeight = " + QRGlobals.ho.WallHeight);
            // Notes has no control here. An existing value from an earlier call or another caller
            // is kept, and only null is replaced by "", so the debug line and later readers see a
            // string.
            if (QRGlobals.ho.Notes == null) QRGlobals.ho.Notes = "";
            debugHo.AppendLine("Notes = " + QRGlobals.ho.Notes);

            // The returned reference is QRGlobals.ho itself, so callers and any other code reading
            // the global share one object.
            return QRGlobals.ho;
        }
    }
}
