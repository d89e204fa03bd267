/*
 * Turns one data row, read cell by cell, into a populated HO object. CreatePropertyFromDataRow
 * fetches each cell by row index and one of the class's column-index fields, passes the text
 * through a translator or number helper, and assigns the result. It then hands the object to a
 * fixed sequence of Finalize steps. If the validation checkbox is ticked and a username is
 * entered, it sends the address to the USPS Verify web API and replaces the address fields with
 * the reply. The Get... translators below map free text or one-letter codes onto fixed label
 * strings. All but GetFoundation log text they do not recognise and pass it through unchanged.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormImportExcel : Form
    {

        /// <summary>
        /// Every cell comes from GetCellStringFromCoordinates with rowIndex and a column-index
        /// field, so those index fields must match the sheet's layout before this is called. Cells
        /// are read and assigned first, then the Finalize steps adjust the object, and address
        /// validation runs last. Validation therefore sees the finalized address rather than the
        /// raw cells.
        /// </summary>
        private HO CreatePropertyFromDataRow(int rowIndex)
        {
            // Cleared at the start of every row so that a value left by the previous row cannot
            // carry into this one. Nothing in this method sets it back to true.
            missigWindMits = false;
            HO homeDetails = new HO();

            // The underwriting object is created before any cell is read, because RentalTerm,
            // FireExtinguisher and Deadbolts are written into it further down. The five
            // description fields set here are never filled from a cell anywhere in this method, so
            // they stay as empty strings.
            homeDetails.underwriting = new Underwriting();
            homeDetails.underwriting.DaysVacant = "";
            homeDetails.underwriting.FarmAnimalDesc = "";
            homeDetails.underwriting.ExoticAnimalDesc = "";
            homeDetails.underwriting.ElectricAmps = "";
            homeDetails.underwriting.BankruptcyYears = "";

            // GetFormType logs a code it does not recognise and returns the raw cell text, so
            // FormType can end up holding text that matches none of its labels.
            homeDetails.FormType = GetFormType(GetCellStringFromCoordinates(rowIndex, indexFormType));

            homeDetails.Address = GetCellStringFromCoordinates(rowIndex, indexPropertyAddress);

            //change to empty string when zero is found
            homeDetails.Address2 = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexPropertyAddress2)));

            homeDetails.City = GetCellStringFromCoordinates(rowIndex, indexPropertyCity);

            homeDetails.State = Address.GetStateAbbreviation(GetCellStringFromCoordinates(rowIndex, indexPropertyState));

            homeDetails.Zip = CF.Zip5(GetCellStringFromCoordinates(rowIndex, indexPropertyZip));

            homeDetails.County = CF.FirstLetterUpperCase(GetCellStringFromCoordinates(rowIndex, indexPropertyCounty));

            homeDetails.WithinCityLimits = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexWithInCityLimits), false);

            // GetValue is applied in different places depending on the field. NewPurchase,
            // UsageType and the coverage fields pass the translated value to it. CurrentlyInsured,
            // Lapses and Claims pass the raw cell to it first. Many fields never go through it at
            // all.
            homeDetails.NewPurchase = GetValue(GetYesNoFromString(GetCellStringFromCoordinates(rowIndex, indexNewPurchase)), "NewPurchase");

            homeDetails.PurchaseDate = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexPurchaseDate));

            homeDetails.UsageType = GetValue(GetUsageType(GetCellStringFromCoordinates(rowIndex, indexUsageType)), "UsageType");

            homeDetails.underwriting.RentalTerm = GetCellStringFromCoordinates(rowIndex, indexRentalTerm);

            // A cell such as "7" is first turned into "4 - 8 months" by GetMonthsOccupied, and
            // only then reaches GetValue under the key MonthsOccupied.
            homeDetails.MonthsOwnerOccupied = GetValue(GetMonthsOccupied(GetCellStringFromCoordinates(rowIndex, indexMonthsOwnerOccupied)), "MonthsOccupied");

            homeDetails.PurchasePrice = ConvertZeroToEmptyString(GetNumbersOnlyRoundUpToWholeNumber(GetCellStringFromCoordinates(rowIndex, indexPurchasePrice)));

            homeDetails.MilesToCoast = ConvertZeroToEmptyString(GetNumbersOnlyRoundUpToWholeNumber(GetCellStringFromCoordinates(rowIndex, indexMilesToCoast)));

            homeDetails.BCEG = GetCellStringFromCoordinates(rowIndex, indexBCEGS);

            homeDetails.Territory = GetCellStringFromCoordinates(rowIndex, indexTerritory);

            homeDetails.FloodZone = GetCellStringFromCoordinates(rowIndex, indexFloodZone);

            //change to empty string when zero is found
            homeDetails.ProtectionClass = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexProtectionClass)));

            homeDetails.WindOnlyEligible = GetYesNoFromString(GetCellStringFromCoordinates(rowIndex, indexWindOnlyEligible));

            //change to empty string when zero is found
            homeDetails.YearBuilt = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexYearBuilt)));

            homeDetails.StructureType = GetStructureType(GetCellStringFromCoordinates(rowIndex, indexStructuretype));

            homeDetails.Families = GetCellStringFromCoordinates(rowIndex, indexNumberOfFamilies);

            // Unlike the other count columns, stories go through GetNumbersAndDecimalOnly.
            // GetStories then turns an empty result into "1", so a blank stories cell still yields
            // one story.
            homeDetails.Stories = GetStories(ConvertZeroToEmptyString(CF.GetNumbersAndDecimalOnly(GetCellStringFromCoordinates(rowIndex, indexStories))));

            //change to empty string when zero is found
            homeDetails.UnitsInBuilding = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUnits)));

            //change to empty string when zero is found
            homeDetails.SquareFeet = GetSquareFeet(ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexSquareFeet))));

            homeDetails.UnitsInFirewall = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUnitsInFirewall)));

            // GetFoundation never hands back the raw text. An unrecognised non-blank value has
            // already become "Slab" before GetValue sees it, while a blank cell stays empty.
            homeDetails.FoundationType = GetValue(GetFoundation(GetCellStringFromCoordinates(rowIndex, indexFoundation)), "Foundation");

            homeDetails.BasementPercentFinished = GetCellStringFromCoordinates(rowIndex, indexBasementPercentFinished);

            homeDetails.RoofShape = GetValue(GetRoofShape(GetCellStringFromCoordinates(rowIndex, indexRoofShape)), "RoofShape");

            homeDetails.RoofPortionFlat = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexPortionOfRoofFlat), false);

            homeDetails.RoofMaterial = GetValue(GetRoofMaterial(GetCellStringFromCoordinates(rowIndex, indexRoofMaterial)), "RoofMaterial");

            homeDetails.Pool = GetValue(GetPool(GetCellStringFromCoordinates(rowIndex, indexPool)), "PoolType");

            //change to empty string when zero is found
			homeDetails.ScreenedEnclosureSquareFeet = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexScreenedEnclosureSqFt)));

            homeDetails.PoolScreenedEnclosure = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexScreenedEnclosureOverPool), false);

            homeDetails.ScreenedCoverage = GetScreenedCoverage(GetCellStringFromCoordinates(rowIndex, indexScreenedEnclosureCoverageAmt));

            // PoolFence is the only flag in this method that passes true as the second argument to
            // GetBooleanFromString. Every other flag passes false.
            homeDetails.PoolFence = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexPoolFencedOrScreened), true);

            homeDetails.PoolDivingboardSlide = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexDivingBoardSlide), false);

            homeDetails.Jacuzzi = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexJacuzzi), false);

            homeDetails.HotTub = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexHotTub), false);

            homeDetails.UnderConstruction = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexUnderConstruction), false);

            homeDetails.UnderRenovation = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexUnderRenovation), false);

            homeDetails.UpdateRoofType = GetCellStringFromCoordinates(rowIndex, indexRoofTypeUpdate);

            //change to empty string when zero is found
            homeDetails.UpdateRoofYear = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUpdateYearRoof)));

            homeDetails.PlumbingType = GetCellStringFromCoordinates(rowIndex, indexPlumbingTypeUpdate);

            //change to empty string when zero is found
            homeDetails.UpdatePlumbingYear = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUpdateYearPlumbing)));

            homeDetails.ElectricalType = GetCellStringFromCoordinates(rowIndex, indexElectricalUpdate);

            //change to empty string when zero is found
            homeDetails.UpdateElectricalYear = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUpdateYearWiring)));

            homeDetails.PrimaryHeatSource = GetCellStringFromCoordinates(rowIndex, indexPrimaryHeatSource);

            //change to empty string when zero is found
            homeDetails.UpdateHeatingYear = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexUpdateYearHeat)));

            //change to empty string when zero is found
            homeDetails.WaterHeaterYear = ConvertZeroToEmptyString(CF.GetNumbersOnly(GetCellStringFromCoordinates(rowIndex, indexWaterHeaterYear)));

            //change to empty string when zero is found
            homeDetails.CoverageA = ConvertZeroToEmptyString(GetNumbersOnlyRoundUpToWholeNumber(GetCellStringFromCoordinates(rowIndex, indexCoverageA)));

            // The B, C and D percentages share the GetPercentForBCD translator and differ only in
            // their column and GetValue key.
            homeDetails.CoverageBPercent = GetValue(GetPercentForBCD(GetCellStringFromCoordinates(rowIndex, indexCoverageBPercent)), "CoverageB");

            homeDetails.CoverageCPercent = GetValue(GetPercentForBCD(GetCellStringFromCoordinates(rowIndex, indexCoverageCPercent)), "CoverageC");

            homeDetails.CoverageDPercent = GetValue(GetPercentForBCD(GetCellStringFromCoordinates(rowIndex, indexCoverageDPercent)), "CoverageD");

            homeDetails.CoverageE = GetValue(GetCoverageE(GetCellStringFromCoordinates(rowIndex, indexLiability)), "CoverageE");

            homeDetails.CoverageF = GetValue(GetCoverageF(GetCellStringFromCoordinates(rowIndex, indexMedPay)), "CoverageF");

            // If the excluded-wind column reads as "Yes", the hurricane deductible column is never
            // read and the field is set to "Excluded". Otherwise that column goes through
            // GetDeductible, which yields "Excluded", a percentage or a dollar amount, and then
            // through GetValue.
            homeDetails.HurricaneDeductible = GetYesNoFromString(GetCellStringFromCoordinates(rowIndex, indexEXWind)) == "Yes" ?
                                              "Excluded" : GetValue(GetDeductible(GetCellStringFromCoordinates(rowIndex, indexHurricaneDeductible)), "HurricaneDeductible");

            // Unlike the hurricane and all-other-perils deductibles, the wind/hail result skips
            // GetValue, and the excluded-wind column has no effect on it.
            homeDetails.WindHailDeductible = GetDeductible(GetCellStringFromCoordinates(rowIndex, indexWindHail));

            homeDetails.AllOtherPerilsDeductible = GetValue(GetDeductible(GetCellStringFromCoordinates(rowIndex, indexAOP)), "AllOtherPerils");

            // Here GetValue receives the raw cell, and its result is then converted by
            // GetYesNoFromString. This is the reverse of the order used for NewPurchase. Lapses
            // and Claims below follow the same order as this line.
            homeDetails.CurrentlyInsured = GetYesNoFromString(GetValue(GetCellStringFromCoordinates(rowIndex, indexCurrentlyInsured), "CurrentlyInsured"));

            homeDetails.AnyLapses = GetYesNoFromString(GetValue(GetCellStringFromCoordinates(rowIndex, indexLapses), "Lapses"));

            homeDetails.PriorLiabilityLimits = GetPriorLiabilityLimit(GetCellStringFromCoordinates(rowIndex, indexPriorLiabilityLimits));

            homeDetails.CurrentCarrier = GetCellStringFromCoordinates(rowIndex, indexCurrentCarrier);

            homeDetails.CurrentPolicyNumber = GetCellStringFromCoordinates(rowIndex, indexCurrentPolicyNumber);

            //change to empty string when zero is found
            homeDetails.CurrentAnnualPremium = ConvertZeroToEmptyString(CF.GetNumbersAndDecimalOnly(GetCellStringFromCoordinates(rowIndex, indexCurrentAnnualPremium)));

            homeDetails.PolicyEffectiveDate = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexPolicyEffectiveDate));

            homeDetails.PropertyCurrentPolicyExpDate = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexCurrentPolicyExpirationDate));

            homeDetails.Mortgage = GetYesNoFromString(GetCellStringFromCoordinates(rowIndex, indexMortgage));

            homeDetails.BillTo = GetCellStringFromCoordinates(rowIndex, indexBillTo);

            homeDetails.Claims = GetYesNoFromString(GetValue(GetCellStringFromCoordinates(rowIndex, indexClaims), "PreviousClaims"));

            homeDetails.ClaimsInfo = GetCellStringFromCoordinates(rowIndex, indexClaimNotes);

            homeDetails.LuxuryItems = GetYesNoFromString(GetCellStringFromCoordinates(rowIndex, indexLuxuryItems));

            homeDetails.HaveWindMitForm = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexHaveWindMitForm), false);

            homeDetails.RoofCovering = GetRoofCovering(GetCellStringFromCoordinates(rowIndex, indexRoofCover));

            homeDetails.RoofDeckAttachment = GetRoofDeckAttachment(GetCellStringFromCoordinates(rowIndex, indexRoofDeckAttachment));

            homeDetails.RoofWallConnection = GetRoofWallConnection(GetCellStringFromCoordinates(rowIndex, indexRoofWallConnection));

            homeDetails.SecondaryWaterResistance = GetSecondaryWaterResistance(GetCellStringFromCoordinates(rowIndex, indexSecondaryWater));

            homeDetails.OpeningProtection = GetOpeningProtection(GetCellStringFromCoordinates(rowIndex, indexOpeningProtection));

            homeDetails.OpeningProtectionA3 = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexOpeningProtectionA3), false);

            homeDetails.Terrain = GetTerrain(GetCellStringFromCoordinates(rowIndex, indexTerrain));

            homeDetails.WindSpeedDesign = GetWindSpeedDesign(GetCellStringFromCoordinates(rowIndex, indexWindSpeedDesign));

            homeDetails.BuildingCode = GetCellStringFromCoordinates(rowIndex, indexBuildingCode);

            homeDetails.WindMitInspectionCompany = GetCellStringFromCoordinates(rowIndex, indexInspectionCompanyName);

            homeDetails.WindMitInspectorName = GetCellStringFromCoordinates(rowIndex, indexInspectorName);

            homeDetails.WindMitInspectorLicenseNumber = GetCellStringFromCoordinates(rowIndex, indexInspectorLicenseNumber);

            homeDetails.WindMitigationInspectionDate = GetDateFromString(GetCellStringFromCoordinates(rowIndex, indexInspectionDate));

            homeDetails.BurglarAlarm = GetBurglarAlarm(GetCellStringFromCoordinates(rowIndex, indexBurglarAlarm));

            homeDetails.FireAlarm = GetFireAlarm(GetCellStringFromCoordinates(rowIndex, indexFireAlarm));

            // Both distance fields pass the raw cell through GetValue with their own key first,
            // and only then into their distance translators.
            homeDetails.FireStation = GetDistanceToFireStation(GetValue(GetCellStringFromCoordinates(rowIndex, indexMilesToFireStation),"DistanceToStation"));

            homeDetails.FireHydrant = GetDistanceToHydrant(GetValue(GetCellStringFromCoordinates(rowIndex, indexFeetToHydrant),"DistanceToHydrant"));

            homeDetails.Sprinklers = GetSprinklers(GetCellStringFromCoordinates(rowIndex, indexSprinklers));

            homeDetails.GatedCommunity = GetGatedCommunity(GetCellStringFromCoordinates(rowIndex, indexSecuredCommunity));

            homeDetails.BusinessOnPremises = GetBusinessOnPremises(GetCellStringFromCoordinates(rowIndex, indexBusinessOnPremises));

            homeDetails.Subdivision = GetCellStringFromCoordinates(rowIndex, indexSubdivision);

            homeDetails.ProtectedSubdivision = GetBooleanFromString(GetValue(GetCellStringFromCoordinates(rowIndex, indexProtectedSubdivision), "SecuredCommunity"), false);

            homeDetails.underwriting.FireExtinguisher = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexFireExtinguisher), false);

            homeDetails.underwriting.Deadbolts = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexDeadbolts), false);

            homeDetails.ASIProgressiveAutoDiscount = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexASIProgressiveAutoDiscount), false);

            homeDetails.DogLiability = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexAnimalLiability), false);

            homeDetails.EPolicy = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexEPolicy), false);

            homeDetails.EquipmentBreakdown = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexEquipmentBreakdown), false);

            homeDetails.WaterDamageFoundation = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexFoundationWaterDamage), false);

            homeDetails.FloodEndorsement = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexFloodEndorsement), false);

            homeDetails.IdentityTheft = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexIdentityTheft), false);

            homeDetails.IncreaseReplacementCostOnDwelling = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexIncreaseReplacementCostOnDwelling), false);

            homeDetails.OpenWaterExposure = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexOpenWaterExposure), false);

            homeDetails.PersonalInjuryCoverage = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexPersonalInjuryCoverage), false);

            // The personal-property replacement-cost column follows the same pattern: GetValue on
            // the raw cell, then GetPPRC.
            homeDetails.OptionalPersonalPropertyReplacementCost = GetPPRC(GetValue(GetCellStringFromCoordinates(rowIndex, indexPersonalPropReplacementcost), "PersPropReplCost"));

            homeDetails.RefrigeratedContents = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexRefrigeratedContents), false);

            homeDetails.ServiceLine = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexServiceLine), false);

            homeDetails.Smokers = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexSmokers), false);

            homeDetails.SinkholeCoverage = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexSinkhole), false);

            homeDetails.TheftVandalism = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexTheftVandalism), false);

            homeDetails.WaterDamageExclusion = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexWaterDamageExclusion), false);

            homeDetails.WoodBurningStove = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexWoodStoves), false);

            homeDetails.AdditionalLawOrdinance = GetLawAndOrdinance(GetCellStringFromCoordinates(rowIndex, indexOrdinanceLaw));

            homeDetails.FungusMold = GetMoldEndorsement(GetCellStringFromCoordinates(rowIndex, indexFungusMold));

            homeDetails.LossAssessment = GetLossAssessment(GetCellStringFromCoordinates(rowIndex, indexLossAssessmentCoverage));

            homeDetails.AccreditedBuilder = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexAccreditedBuilder), false);

            homeDetails.AccreditedBuilderName = GetCellStringFromCoordinates(rowIndex, indexAccreditedBuilderName);

            homeDetails.WaterBackup = GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexWaterBackUp), false);

            // A WaterBackUpAmount index of zero or less skips the column entirely, and
            // WaterBackupAmount is not assigned for this row.
            if (indexWaterBackUpAmount > 0)
            {
                string waterBackupAmount = GetCellStringFromCoordinates(rowIndex, indexWaterBackUpAmount);
                // The field is assigned only when GetNumbersOnlyOrReturnEmpty returns something
                // non-empty. Even then, it is the original cell text, not the digits-only result,
                // that goes to GetFormattedDollarAmount.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(waterBackupAmount)))
                {
                    homeDetails.WaterBackupAmount = CF.GetFormattedDollarAmount(waterBackupAmount);
                }
            }

            homeDetails.RoofLossSettlement = GetCellStringFromCoordinates(rowIndex, indexRoofLossSettlement);

            homeDetails.Kitchen1Type = GetCellStringFromCoordinates(rowIndex, indexKitchenType);

            //change to empty string when zero is found
            homeDetails.Kitchen1Count = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexKitchenCount));

            homeDetails.FullBathType = GetCellStringFromCoordinates(rowIndex, indexFullBathType);

            //change to empty string when zero is found
            homeDetails.FullBathCount = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexFullBathCount));

            homeDetails.HalfBathType = GetCellStringFromCoordinates(rowIndex, indexHalfBathType);

            //change to empty string when zero is found
            homeDetails.HalfBathCount = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexHalfBathCount));

            homeDetails.CentralHeatAndAir = GetCellStringFromCoordinates(rowIndex, indexCentralHeatAndAir);

            homeDetails.Fireplaces = GetCellStringFromCoordinates(rowIndex, indexFirePlaces);

            // Stoves reads the same column as WoodBurningStove above, but keeps it as raw text
            // instead of converting it to a flag.
            homeDetails.Stoves = GetCellStringFromCoordinates(rowIndex, indexWoodStoves);

            //change to empty string when zero is found
            homeDetails.Carpet = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexCarpet));

            //change to empty string when zero is found
            homeDetails.Hardwood = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexHardwood));

            //change to empty string when zero is found
            homeDetails.Tile = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexTile));

            //change to empty string when zero is found
            homeDetails.Laminate = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexLaminate));

            //change to empty string when zero is found
            homeDetails.Terrazzo = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexTerrazzo));

            //change to empty string when zero is found
            homeDetails.Marble = ConvertZeroToEmptyString(GetCellStringFromCoordinates(rowIndex, indexMarble));

            homeDetails.PorchDeckPatio = GetCellStringFromCoordinates(rowIndex, indexPorchDeckPation);

            homeDetails.QualityGrade = GetCellStringFromCoordinates(rowIndex, indexQualityGrade);

            homeDetails.WallHeight = GetCellStringFromCoordinates(rowIndex, indexWallHeight);

            homeDetails.FoundationShape = GetCellStringFromCoordinates(rowIndex, indexFoundationShape);

            homeDetails.SiteAccess = GetCellStringFromCoordinates(rowIndex, indexSiteAccess);

			// The Finalize steps run after the row's cells have been read, so each one sees the
			// populated object. Their order is kept as written; the Hardiplank flag is applied
			// after FinalizeStructure, which sets the construction type it checks.
			FinalizeAddress(homeDetails);

            FinalizeStructure(homeDetails, rowIndex);

			// The Hardiplank flag writes to FrameConstruction when the construction type is mixed
			// masonry-frame, and otherwise to Construction when the construction columns left it empty.
			if (GetBooleanFromString(GetCellStringFromCoordinates(rowIndex, indexHardiplank), false))
			{
				if (homeDetails.ConstructionType == "Mixed Masonry-Frame")
					homeDetails.FrameConstruction = "Hardiplank Siding";
				else if (string.IsNullOrWhiteSpace(homeDetails.Construction))
					homeDetails.Construction = "Hardiplank Siding";
			}

            // This step runs after the Hardiplank adjustment and before the coverage, policy,
            // wind-mitigation and replacement-cost steps. FinalizeStructure, FinalizeCoverages,
            // FinalizeWindMits and FinalizeRCE receive rowIndex as well as the object.
            FinalizeFormTypeStandardsIfEmpty(homeDetails);

            FinalizeCoverages(homeDetails, rowIndex);

            FinalizePolicyInformation(homeDetails);

            FinalizeWindMits(homeDetails, rowIndex);

            FinalizeRCE(homeDetails, rowIndex);

            // Validation runs only when the checkbox is ticked and the username box holds
            // non-blank text. Otherwise the finalized address is returned as it stands. The
            // request is synchronous, so each validated row waits for the HTTP reply before this
            // method returns.
            if (chkValidateAddress.Checked && !string.IsNullOrWhiteSpace(txtUSPSUsername.Text))
            {
                try
                {
                    #region GET NEW ADDRESS DETAILS
                    string URLString = "http://production.shippingapis.com/ShippingAPI.dll";
                    string urlUserName = txtUSPSUsername.Text;

                    // Address and Address2 are joined into one line. Trim drops the extra space
                    // when Address2 is empty, so "12 Oak St" with a blank second line is sent as
                    // "12 Oak St".
                    string addy = (homeDetails.Address + " " + homeDetails.Address2).Trim();
                    // The XML request travels inside the query string, so every inserted value
                    // goes through EscapeForUspsRequest. Address1 and Zip4 are sent empty, and the
                    // combined street line goes in Address2, which that API reads as the primary
                    // street line.
                    URLString = URLString + "?API=Verify&XML=<AddressValidateRequest USERID=\"" + EscapeForUspsRequest(txtUSPSUsername.Text) + "\">";
                    URLString = URLString + "<Address ID=\"0\">";
                    URLString = URLString + "<Address1></Address1>";
                    URLString = URLString + "<Address2>" + EscapeForUspsRequest(addy) + "</Address2>";
                    URLString = URLString + "<City>" + EscapeForUspsRequest(homeDetails.City) + "</City>";
                    URLString = URLString + "<State>" + EscapeForUspsRequest(homeDetails.State) + "</State>";
                    URLString = URLString + "<Zip5>" + EscapeForUspsRequest(homeDetails.Zip) + "</Zip5>";
                    URLString = URLString + "<Zip4></Zip4>";
                    URLString = URLString + "</Address></AddressValidateRequest>";

                    System.Net.WebRequest request = System.Net.WebRequest.Create(URLString);
                    // A null Proxy sends the request directly instead of through the default
                    // system proxy.
                    request.Proxy = null;
                    System.Net.WebResponse response = request.GetResponse();
                    System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
                    // The whole response body is read as text and trimmed before GetHomeDetails
                    // parses it.
                    string urlText = reader.ReadToEnd().Trim();

                    //get the new values
                    HomeDetails stp = GetHomeDetails(urlText);

                    // These five fields are overwritten only after both the request and
                    // GetHomeDetails have returned. Any exception before this point jumps to the
                    // catch below, which leaves the finalized spreadsheet address in place.
                    homeDetails.Address = stp.Address;
                    homeDetails.Address2 = stp.Address2;
                    homeDetails.City = stp.City;
                    homeDetails.State = stp.State;
                    homeDetails.Zip = stp.Zip;
                    #endregion
                }
                catch
                {
                    //do nothing
                }
            }

            return homeDetails;
        }

        /// <summary>
        /// SecurityElement.Escape replaces &lt;, &gt;, &amp;, double quote and apostrophe with XML
        /// entities, so an address such as "Lot &lt;5&gt;" cannot open a new element inside the
        /// request.
        /// </summary>
        private static string EscapeForUspsRequest(string value)
        {
            // The value is XML-escaped first and URL-escaped second, and this order matters.
            // Ampersands produced by the XML entities must also be percent-encoded, or they would
            // split the query string. For example, "A&B" becomes "A&amp;B" and then "A%26amp%3BB".
            // A null value is sent as an empty element.
            return Uri.EscapeDataString(System.Security.SecurityElement.Escape(value ?? ""));
        }

        /// <summary>
        /// Null, empty and whitespace-only input all come back as an empty string. Any other text
        /// is returned exactly as given.
        /// </summary>
        private string GetSquareFeet(string squareFeet)
        {
            if (string.IsNullOrWhiteSpace(squareFeet))
            {
                squareFeet = "";
            }

            return squareFeet;
        }

        /// <summary>
        /// Only null or empty input defaults to "1". Whitespace-only text is returned unchanged,
        /// because this check uses IsNullOrEmpty while GetSquareFeet uses IsNullOrWhiteSpace.
        /// </summary>
        private string GetStories(string stories)
        {
            if (string.IsNullOrEmpty(stories))
            {
                stories = "1";
            }

            return stories;
        }

        /// <summary>
        /// Sorts a deductible cell into one of four results: the word "Excluded", an empty string
        /// for blank input, a percentage, or a formatted dollar amount.
        /// </summary>
        private string GetDeductible(string deductible)
        {
            // These four spellings are compared exactly, with no trimming or case folding. Text
            // such as "x-wind" or "Excluded " therefore falls through to the numeric branch.
            if (deductible == "X-Wind" ||
                deductible == "Excluded" ||
                deductible == "N/A" ||
                deductible == "Ex Wind")
            {
                return "Excluded";
            }
            else if (string.IsNullOrWhiteSpace(deductible))
            {
                return "";
            }
            else
            {
                string followup = CF.GetNumbersAndDecimalOnly(deductible);
                // A numeric form starting with "0." is treated as a fraction. The P0 pattern
                // multiplies it by 100 and rounds to a whole number with the current culture's
                // percent sign, so "0.02" gives 2 plus that sign.
                if (followup.StartsWith("0."))
                {
                    double percentAmt = CF.ConvertStringToDouble(followup);
                    return string.Format("{0:P0}", percentAmt);
                }
                else
                {
                    // Otherwise the value is rounded up to a whole number, and its length picks
                    // the unit. One or two characters, such as "2" or "10", become "2%" or "10%".
                    // Three or more characters, such as "500" or "2500", go to
                    // GetFormattedDollarAmount.
                    followup = CF.RoundUpToNextWholeNumber(followup);

                    if (followup.Length > 2) //should be in 00 (percentage) or 0000 (dollars)
                    {
                        return CF.GetFormattedDollarAmount(followup); 
                    }
                    else
                    {
                        return followup + "%";
                    }
                }
            }
        }

        #region DROPDOWN TRANSLATIONS

        /// <summary>
        /// Matches the trimmed, upper-cased text against short codes, plain words and full labels.
        /// Because the full labels are themselves listed, feeding back the HO-3, HO-4, HO-6, DP-1,
        /// DP-3, MHO or MDP label returns the same label.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                //"HO-3: Home Owners Policy":
                case "H3":
                case "HO3":
                case "HO-3":
                case "HOMEOWNERS":
                case "HO-3: HOME OWNERS POLICY":

                //"HO5"
                case "HO5":
                // Both HO-5 spellings return the HO-3 label; no case in this switch produces a
                // separate HO-5 label.
                case "HO-5":
                    return "HO-3: Home Owners Policy";

                //HO-4: Renters Policy. (Renting property and just insuring contents.):
                case "HO4":
                case "H4":
                case "HO-4":
                case "RENTERS":
                case "HO-4: RENTERS POLICY. (RENTING PROPERTY AND JUST INSURING CONTENTS.)":
                    return "HO-4: Renters Policy. (Renting property and just insuring contents.)";

                //"HO-6: Condo Owners Policy":
                case "HO6":
                case "HO-6":
                case "H6":
                case "CONDO":
                case "HO-6: CONDO OWNERS POLICY":
                    return "HO-6: Condo Owners Policy";
                    
                //"HO-8: Actual Cash Value"
                case "HO8":
                case "HO-8":
                case "H8":
                case "HO-8 ACTUAL CASH VALUE":
                    return "HO-8: Actual Cash Value";

                //DP-3  Dwelling Fire/Renters":
                case "D3":
                case "DF3":                
                case "DP3":
                case "DP-3":
                case "DP-3 D":
                case "DWELLING FIRE":
                // INVESTMENT selects the DP-3 label here, while the same word in the usage column
                // becomes an empty string in GetUsageType.
                case "INVESTMENT":
                case "DP-3 DWELLING FIRE/RENTERS":
                    return "DP-3 Dwelling Fire/Renters";
                    
                //"DP-1: Dwelling Fire (Basic)":
                case "DP1":
                case "DP-1":
                case "DP-1: DWELLING FIRE (BASIC)":
                    return "DP-1: Dwelling Fire (Basic)";

                //"MHO: Mobile Home Owners Policy":
                case "MHO":
                case "MHO-3":
                case "MHO: MOBILE HOME OWNERS POLICY":
                    return "MHO: Mobile Home Owners Policy";
                    
                //"MDP: Mobile Home Dwelling Fire/Renters":
                case "MDP-1 T":
                case "MDP":
                case "MDP: MOBILE HOME DWELLING FIRE/RENTERS":
                    return "MDP: Mobile Home Dwelling Fire/Renters";
                    
            }

            // Unrecognised text is written to logFileName and returned unchanged, so it reaches
            // FormType exactly as typed in the cell.
            Logging.writeLog("ERROR - The following FORM TYPE was not recognized in translation - " + Submitted, logFileName);
            return Submitted; //this will remain empty in the website and need to update manually
        }

        /// <summary>
        /// Single letters are codes for this column only. "C" means Vacant here but Condo in
        /// GetStructureType, and "R" means Rental here but Rowhouse there.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                //"Vacant"
                case "C":
                    return "Vacant";
                    
                //"Rental"
                case "R":
                case "RENTAL":
                case "RENT":
                    return "Rental";
                    
                //"Primary";
                case "P":
                case "PRIMARY":
                    return "Primary";
                    
				//"Secondary";
				case "SECONDARY":
					return "Secondary";

                //"Seasonal"
                case "E":
                case "S":
                case "SEASONAL":
                    return "Seasonal";

                //""
                case "INVESTMENT":
                    // INVESTMENT maps to an empty string without a log entry, so such a row ends
                    // up with no usage type and leaves no trace in the log.
                    return "";
            }

            Logging.writeLog("ERROR - The following USAGE TYPE was not recognized in translation - " + Submitted, logFileName);
            return Submitted; //this will remain empty in the website and need to update manually
        }

        /// <summary>
        /// Numeric month counts are bucketed as follows: 0 to 3 go to "0 - 3 months", 4 to 8 to "4
        /// - 8 months", and 9 to 12 to "9 months or more". Any count above 12 or any other text is
        /// logged and returned unchanged.
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            // Matching is exact after upper-casing and trimming, so " 10 months" matches but "10
            // mos" or "10.0" does not and is logged. The letters O and T are codes for the
            // nine-or-more and zero-to-three buckets.
            switch (Submitted.ToUpper().Trim())
            {
                //9 months or more
                case "O":
                case "9 MONTHS OR MORE":
                case "ALWAYS":
                case "OCCUPIED":
                case "12":
                case "11":
                case "10":
                case "9":
                case "12 MONTHS":
                case "11 MONTHS":
                case "10 MONTHS":
                case "9 MONTHS":
                case "OWNER":
                    return "9 months or more";

                //0 - 3 Months
                case "0 -3 MONTHS":
                case "T":
                case "EMPTY":
                case "NEVER":
                case "VACANT":
                case "0":
                case "1":
                case "2":
                case "3":
                case "0 MONTHS":
                case "1 MONTH":
                case "2 MONTHS":
                case "3 MONTHS":
                    return "0 - 3 months";

                case "4 - 8 MONTHS":
                case "8":
                case "7":
                case "6":
                case "5":
                case "4":
                case "8 MONTHS":
                case "7 MONTHS":
                case "6 MONTHS":
                case "5 MONTHS":
                case "4 MONTHS":
                    return "4 - 8 months";

            }

            Logging.writeLog("ERROR - The following MONTHS OCCUPIED was not recognized in translation - " + Submitted, logFileName);
            return Submitted; //this will remain empty in the website and need to update manually
        }

        /// <summary>
        /// Returns one of twelve fixed labels and logs anything else. Plain ROWHOUSE, TOWNHOUSE and
        /// TOWNHOUSE OR ROWHOUSE map to the center-unit labels. End units are matched only by their
        /// full label text.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                return "";
            }

            // Spacing must match exactly. ROWHOUSE(END UNIT) has no space before the parenthesis,
            // while TOWNHOUSE (END UNIT) has one, so "ROWHOUSE (END UNIT)" is logged and returned
            // raw.
            switch (Submitted.ToUpper().Trim())
            {
                //"Single Family"
                case "SINGLE FAMILY":
                    return "Single Family";

                //"Duplex"
                case "DUPLEX":
                    return "Duplex";

                //"Triplex"
                case "TRI":
                case "TRIPLEX":
                    return "Triplex";

                //"Quadplex"
                case "QUAD":
                case "QUADPLEX":
                case "FOURPLEX":
                    return "Quadplex";

                //"Apartment"
                case "A":
                case "APARTMENT":
                case "APARTMENT COMPLEX":
                    return "Apartment";


                //"Rowhouse(Center Unit)"
                case "R":
                case "ROWHOUSE":
                case "ROWHOUSE(CENTER UNIT)":
                    return "Rowhouse(Center Unit)";

                //"Rowhouse(End Unit)"
                case "ROWHOUSE(END UNIT)":
                    return "Rowhouse(End Unit)";


                //"Townhouse (Center Unit)"
                case "T":
                case "TOWNHOUSE":
                case "TOWNHOUSE OR ROWHOUSE":
                case "TOWNHOUSE (CENTER UNIT)":
                    return "Townhouse (Center Unit)";

                //"Townhouse (End Unit)"
                case "TOWNHOUSE (END UNIT)":
                    return "Townhouse (End Unit)";


                //"Dwelling"
                case "D":
                case "DWELLING":
                    return "Dwelling";

                //"Condo"
                case "C":
                case "CONDO":
                case "CONDOMINIUM":
                    return "Condo";


                //"Mobile Home"
                case "MOBILE HOME":
                    return "Mobile Home";
            }

            Logging.writeLog("ERROR - The following STRUCTURE TYPE was not recognized in translation - " + Submitted, logFileName);
            return Submitted; //this will remain empty in the website and need to update manually
        }

        /// <summary>
        /// Accepts the digit codes 0 to 6 or the label text. A blank cell gives an empty string.
        /// Any other text becomes "Slab" with no log entry, so "Piers" without "(ELEVATED)" yields
        /// Slab.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                //"Slab"
                case "SLAB":
                case "0":
                    return "Slab";

                //"Open Foundation"
                case "OPEN FOUNDATION":
                case "OPEN":
                case "1":
                    return "Open Foundation";
                    
                //"Crawl Space (25%)"
                case "2":
                case "CRAWL SPACE (25%)":
                    return "Crawl Space (25%)";

                case "3":
                case "CRAWL SPACE (50%)":
                    return "Crawl Space (50%)";

                case "4":
                case "CRAWL SPACE (100%)":
                    return "Crawl Space (100%)";
                    
                //"Piers (elevated)"
                case "5":
                case "PIERS (ELEVATED)":
                    return "Piers (elevated)";

                //"Basement"
                case "6":
                case "BASEMENT":
                    return "Basement";
            }

            // This fallback is the only path in the shown translators that replaces unrecognised
            // input instead of logging it and passing it through.
            return "Slab";
        }

        /// <summary>
        /// U, OTHER and N/A all translate to the single "N/A" label.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
                return "";

            switch (Submitted.ToUpper().Trim())
            {
                //"Gable"
                case "G":
                case "GABLE":
                    return "Gable";

                //"Hip"
                case "H":
                case "HIP":
                    return "Hip";

                //"Flat"
                case "F":
                case "FLAT":
                    return "Flat";

                //"N/A"
                case "U":
                case "OTHER":
                case "N/A":
                    return "N/A";

                //""
                case "-":
                    // A lone dash returns an empty string without a log entry, giving the same
                    // result as a blank cell.
                    return "";
            }

            // Any other text is logged and returned unchanged, so RoofShape can hold a value
            // outside the four labels above.
            Logging.writeLog("ERROR - The following ROOF SHAPE was not recognized in translation - " + Submitted, logFileName);
            return Submitted; //this will remain empty in the website and need to update manually
        }

        #endregion
    }
}
