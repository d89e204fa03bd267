/*
 * Turns a list of underwriting guideline records into readable violation messages for one HO
 * object and its Client. It derives each number it needs once before the loop: year built, roof
 * update year, miles to coast, days of lapse, the home's age, and an effective update year and age
 * for heating, electrical, plumbing, water heater and roof. When a system has no update year, it
 * falls back to the year built or the home's age. Each guideline is then sent by the string form
 * of its rule id to one switch case, which compares the guideline's Primary, Secondary or Tertiary
 * criteria against those values or HO fields. Ids that match no case add nothing, and messages
 * come back in guideline order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
	/// <summary>
	/// Holds no state: the one static method reads only its arguments and the nested constants, so
	/// calls are independent of each other.
	/// </summary>
	public class UnderwritingGuidelinesValidator
	{
		/// <summary>
		/// Each guideline adds at most one message, and duplicate guidelines add duplicate
		/// messages. ho is read before the loop, so it must be non-null whenever the list is
		/// non-null. client is read only by the ENTITY_TYPE and OCCUPATION cases.
		/// </summary>
		[Obsolete("Use QRFrontDoorClient to have server process violations. If you need to use this contact Morgan.")]
		public static List<String> GetViolations(List<UnderwritingGuideline> underwritingGuidelines, HO ho, Client client)
		{
			// A null guideline list yields an empty list before ho or client is touched, so this
			// path accepts any ho and client.
			if (underwritingGuidelines == null)
				return new List<string>();

			// These three values are converted once and shared by every case below; updateRoofYear
			// has no fallback to yearBuilt, unlike the effective years further down.
			var yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
			var updateRoofYear = CF.ConvertStringToInteger(ho.UpdateRoofYear);
			var milesToCoast = CF.ConvertStringToDouble(ho.MilesToCoast);

			// lapseDays is read only by the GREATER_THEN_DAYS_LAPSED case.
			var lapseDays = CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PropertyCurrentPolicyExpDate);
			// The substitute also needs the difference to be exactly 0, so a blank expiration date
			// with a non-zero difference keeps that difference. With 1000, any day threshold below
			// 1000 (for example 30) trips the days-lapsed rule once its lapse gate passes.
			if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && lapseDays == 0) // 1000 days to signal lapsed indefinitely
				lapseDays = 1000;
			// coverageA is computed here but not read by any case below.
			var coverageA = CF.ConvertStringToInteger(ho.CoverageA);
			// age is the fallback for every per-system age below, and the value the age-style
			// thresholds of the home-level rules compare against.
			var age = CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false);
			// familyCount feeds both GREATER_THEN_NO_FAMILIES and STRUCTURE_FAMILY_GREATERTHEN.
			var familyCount = CF.ConvertStringToInteger(ho.Families);
			// True only when the WoodBurningStove flag is set and ho.Stoves does not reduce to "0"
			// through CF.GetNumbersOnly; shared by the two wood-stove cases.
			var hasWoodBurningStove = ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0";
			// Effective update years feed the year-style thresholds: an update year when one is
			// entered, else the year built. Example: built 1970 with no heating year gives 1970,
			// so a minimum of 1980 flags it.
			int heatingUpdateEffectiveYear;
			if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
				heatingUpdateEffectiveYear = CF.ConvertStringToInteger(ho.UpdateHeatingYear);
			else
				heatingUpdateEffectiveYear = yearBuilt;
			// Same fallback rule as heating: a blank UpdateElectricalYear means the wiring is
			// judged by the year built.
			int electricalUpdateEffectiveYear;
			if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
				electricalUpdateEffectiveYear = CF.ConvertStringToInteger(ho.UpdateElectricalYear);
			else
				electricalUpdateEffectiveYear = yearBuilt;
			// Same fallback rule for plumbing; whitespace-only input counts as blank, because
			// IsNullOrWhiteSpace is used.
			int plumbingUpdateEffectiveYear;
			if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
				plumbingUpdateEffectiveYear = CF.ConvertStringToInteger(ho.UpdatePlumbingYear);
			else
				plumbingUpdateEffectiveYear = yearBuilt;
			// Same fallback rule for the water heater, read only by MINIMUM_WATER_HEATER_YEAR.
			int waterHeaterUpdateEffectiveYear;
			if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
				waterHeaterUpdateEffectiveYear = CF.ConvertStringToInteger(ho.WaterHeaterYear);
			else
				waterHeaterUpdateEffectiveYear = yearBuilt;
			// Ages feed the age-style thresholds: years since the update year when one is entered,
			// else the home's age. roofAge is also used by the structure-type rule below.
			int roofAge;
			if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
				roofAge = CF.GetYearsDifferenceFromDate(ho.UpdateRoofYear, false, false);
			else
				roofAge = age;
			// heatingAge mirrors heatingUpdateEffectiveYear, so both views of the same system
			// agree when no update year is given.
			int heatingAge;
			if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
				heatingAge = CF.GetYearsDifferenceFromDate(ho.UpdateHeatingYear, false, false);
			else
				heatingAge = age;
			// electricalAge is read by the electrical type, minimum-year and combined home-age
			// rules.
			int electricalAge;
			if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
				electricalAge = CF.GetYearsDifferenceFromDate(ho.UpdateElectricalYear, false, false);
			else
				electricalAge = age;
			// plumbingAge is read by the plumbing type, minimum-year and combined home-age rules.
			int plumbingAge;
			if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
				plumbingAge = CF.GetYearsDifferenceFromDate(ho.UpdatePlumbingYear, false, false);
			else
				plumbingAge = age;
			// waterHeaterAge is read only by MINIMUM_WATER_HEATER_YEAR.
			int waterHeaterAge;
			if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
				waterHeaterAge = CF.GetYearsDifferenceFromDate(ho.WaterHeaterYear, false, false);
			else
				waterHeaterAge = age;

			// pools becomes the set of pool answers that count as having a pool; removing the
			// blank and "None" options keeps POOL_UNFENCED from firing when there is no pool.
			var pools = HO.GetPoolOptions();
			pools.Remove("");
			pools.Remove("None");

			// Every case appends here; nothing is ever removed, so the returned list holds one
			// entry per guideline that tripped.
			var messages = new List<string>();
			foreach (var uw in underwritingGuidelines)
			{
				// The switch matches on exact string equality, so a rule id must equal a Common
				// constant character for character, case included.
				switch (uw.UnderwritingGuidelineRule_Id.ToString())
				{
					case Common.ABANDONED_VEHICLE:
						if (ho.underwriting.AbandonedVehicle)
							messages.Add("Abandoned, unused, and/or commercial vehicle(s)");
						break;
					case Common.OVER_WATER:
						if (ho.underwriting.OverWater)
							messages.Add("Property is built over water");
						break;
					case Common.BUSINESS:
						if (ho.BusinessOnPremises == "Business")
							messages.Add("Business on premises");
						break;
					case Common.CANCELLED:
						if (ho.underwriting.InsuranceCanceled)
							messages.Add("Insured has been Canceled, Non-Renewed, and/or Declined Insurance");
						break;
					case Common.CONVERTED:
						if (ho.underwriting.PropertyConverted)
							messages.Add("Property has been converted to residence");
						break;
					case Common.COUNTY_CLOSED:
						// County rules need PrimaryCriteria to equal ho.County exactly, so casing
						// or spacing differences stop the rule from applying.
						if (uw.PrimaryCriteria == ho.County)
							messages.Add(ho.County + " County closed");
						break;
					case Common.COUNTY_CLOSED_RENTER:
						// The closed-county check is skipped when the guideline's carrier equals
						// the current carrier. That comparison ignores case and trims only
						// ho.CurrentCarrier, so "x" matches " X ".
						if (uw.CarrierName.ToLower() != ho.CurrentCarrier.ToLower().Trim())
						{
							if (uw.PrimaryCriteria == ho.County)
								messages.Add(ho.County + " County closed");
						}
						break;
					case Common.COUNTY_MIN_YEAR:
						int minimumCountyYear;

						// A SecondaryCriteria that does not parse as an integer disables the rule
						// silently.
						if (uw.PrimaryCriteria == ho.County && Int32.TryParse(uw.SecondaryCriteria, out minimumCountyYear))
						{
							// Threshold style is chosen by digit count: four or more characters is
							// a year, fewer is a maximum age. Example: "1975" with yearBuilt 1970
							// flags (1975 > 1970); "50" with age 60 flags (50 < 60). This split
							// repeats in every MIN_YEAR style case below.
							if (minimumCountyYear.ToString().Length > 3)
							{
								if (minimumCountyYear > yearBuilt)
									messages.Add(string.Format("Does not meet minimum year built for {0} county of {1}", ho.County, minimumCountyYear));
							}
							else
							{
								if (minimumCountyYear < age)
									messages.Add(string.Format("Exceeds maximum age for {0} county of {1} years", ho.County, minimumCountyYear));
							}
						}
						break;
					case Common.COUNTY_WIND_MIN_YEAR_BUILT_RENTER:
						int windMinimumCountyYear;
						// This county rule applies only when the hurricane deductible or the
						// wind/hail deductible is "Excluded".
						if (ho.HurricaneDeductible == Common.EXCLUDED || ho.WindHailDeductible == Common.EXCLUDED)
						{
							if (uw.PrimaryCriteria == ho.County && Int32.TryParse(uw.SecondaryCriteria, out windMinimumCountyYear))
							{
								if (windMinimumCountyYear.ToString().Length > 3)
								{
									if (windMinimumCountyYear > yearBuilt)
										messages.Add(string.Format("For wind excluded, risk does not meet minimum year built for {0} county of {1}", ho.County, windMinimumCountyYear));
								}
								else
								{
									if (windMinimumCountyYear < age)
										messages.Add(string.Format("For wind excluded, risk exceeds maximum age for {0} county of {1} years", ho.County, windMinimumCountyYear));
								}
							}
						}
						break;
					case Common.COUNTY_ROOF_MIN_YEAR:
						int roofMinimumCountyYear;
						// The year style compares against updateRoofYear, the converted
						// UpdateRoofYear with no yearBuilt fallback. The age style uses roofAge,
						// which does fall back to the home's age.
						if (uw.PrimaryCriteria == ho.County && Int32.TryParse(uw.SecondaryCriteria, out roofMinimumCountyYear))
						{
							if (roofMinimumCountyYear.ToString().Length > 3)
							{
								if (roofMinimumCountyYear > updateRoofYear)
									messages.Add(string.Format("Does not meet minimum roof year for {0} county of {1}", ho.County, roofMinimumCountyYear));
							}
							else
							{
								if (roofMinimumCountyYear < roofAge)
									messages.Add(string.Format("Exceeds maximum roof age for {0} county of {1} years", ho.County, roofMinimumCountyYear));
							}
						}
						break;
					case Common.COUNTY_CONSTRUCTION_MIN_YEAR:
						int minimumCountyConstructionYear;
						// All three criteria must hold: county and construction type match
						// exactly, and TertiaryCriteria parses as the year or age threshold.
						if (uw.PrimaryCriteria == ho.County && uw.SecondaryCriteria == ho.ConstructionType && Int32.TryParse(uw.TertiaryCriteria, out minimumCountyConstructionYear))
						{
							if (minimumCountyConstructionYear.ToString().Length > 3)
							{
								if (minimumCountyConstructionYear > yearBuilt)
									messages.Add(string.Format("Does not meet minimum year built for {0} construction in {1} county of {2}", ho.ConstructionType, ho.County, minimumCountyConstructionYear));
							}
							else
							{
								if (minimumCountyConstructionYear < age)
									messages.Add(string.Format("Exceeds maximum age for {0} construction in {1} county of {2} years", ho.ConstructionType, ho.County, minimumCountyConstructionYear));
							}
						}
						break;
					case Common.COUNTY_CONSTRUCTION_EXCLUDE:
						if (uw.PrimaryCriteria == ho.County && uw.SecondaryCriteria == ho.ConstructionType)
							messages.Add(ho.ConstructionType + " construction type not valid in " + ho.County + " County");
						break;
					case Common.DAYCARE:
						if (ho.BusinessOnPremises == "Daycare")
							messages.Add("Home Daycare on premises");
						break;
					case Common.DOG_BITE_HISTORY:
						if (ho.underwriting.DogWithBiteHistory)
							messages.Add("Dog(s) with bite history");
						break;
					case Common.DOG_BREED:
						// Flags when ho.underwriting.DogBreeds contains the breed in
						// PrimaryCriteria; one guideline per ineligible breed.
						if (ho.underwriting.DogBreeds.Contains(uw.PrimaryCriteria))
							messages.Add(uw.PrimaryCriteria + " Dog(s) ineligible");
						break;
					case Common.DOG_VICIOUS:
						if (ho.underwriting.ViciousDog)
							messages.Add("Dog(s) with vicious behavior");
						break;
					case Common.DOMESTIC_EMPLOYEE:
						if (ho.underwriting.DomesticEmployee)
							messages.Add("Domestic Employee(s)");
						break;
					case Common.ELECTRICAL_TYPE_MIN_YEAR:
						int electricalMinimumYear;
						// The year style compares against electricalUpdateEffectiveYear and the
						// age style against electricalAge, so an unset update year judges the
						// wiring by the home itself.
						if (uw.PrimaryCriteria == ho.ElectricalType && Int32.TryParse(uw.SecondaryCriteria, out electricalMinimumYear))
						{
							if (electricalMinimumYear.ToString().Length > 3)
							{
								if (electricalMinimumYear > electricalUpdateEffectiveYear)
									messages.Add(string.Format("Does not meet minimum year updated for {0} electrical type of {1}", ho.ElectricalType, electricalMinimumYear));
							}
							else
							{
								if (electricalMinimumYear < electricalAge)
									messages.Add(string.Format("Exceeds maximum age for {0} electrical type of {1} years", ho.ElectricalType, electricalMinimumYear));
							}
						}
						break;
					case Common.EXOTIC_ANIMALS:
						if (ho.underwriting.ExoticAnimals)
							messages.Add("Exotic animals");
						break;
					case Common.FARM_ANIMALS:
						if (ho.underwriting.FarmAnimals)
							messages.Add("Farm animals");
						break;
					case Common.FIRE_VIOLATIONS:
						if (ho.underwriting.FireViolations)
							messages.Add("Property has unresolved fire code violations");
						break;
					case Common.FIREPLACE_NO_HEAT:
						// Fires only when a fireplace is listed and neither central heat nor a
						// primary heat source is present (blank or "None").
						if (!String.IsNullOrWhiteSpace(ho.Fireplaces) && ho.Fireplaces != "None" &&
							ho.CentralHeatAndAir == "No" &&
							(string.IsNullOrWhiteSpace(ho.PrimaryHeatSource) || ho.PrimaryHeatSource == "None"))
							messages.Add("No Permantly installed heat source other then a fireplace");
						break;
					case Common.FIVE_ACRES:
						if (ho.underwriting.MoreThan5Acres)
							messages.Add("Property is located on 5 acres or more");
						break;
					case Common.FOR_SALE:
						if (ho.underwriting.ForSale)
							messages.Add("Property is for sale");
						break;
					case Common.FOUNDATION_TYPE_MIN_YEAR:
						int foundationMinimumYear;
						// Foundation thresholds compare against the home's yearBuilt and age, not
						// any system update.
						if (uw.PrimaryCriteria == ho.FoundationType && Int32.TryParse(uw.SecondaryCriteria, out foundationMinimumYear))
						{
							if (foundationMinimumYear.ToString().Length > 3)
							{
								if (foundationMinimumYear > yearBuilt)
									messages.Add(string.Format("Does not meet minimum year built for a dwelling wth a(n) {0} style foundation of {1}", ho.FoundationType, foundationMinimumYear));
							}
							else
							{
								if (foundationMinimumYear < age)
									messages.Add(string.Format("Exceeds maximum age for a dwelling wth a(n) {0} style foundation of {1} years", ho.FoundationType, foundationMinimumYear));
							}
						}
						break;
					case Common.GARAGE_CONVERTED:
						if (ho.underwriting.GarageConverted)
							messages.Add("Garage has been fully converted to living space");
						break;
					case Common.HEATING_TYPE_MIN_YEAR:
						int heatingMinimumYear;
						// Matches PrimaryCriteria against PrimaryHeatSource, then applies the year
						// or age threshold to the heating effective year or heating age.
						if (uw.PrimaryCriteria == ho.PrimaryHeatSource && Int32.TryParse(uw.SecondaryCriteria, out heatingMinimumYear))
						{
							if (heatingMinimumYear.ToString().Length > 3)
							{
								if (heatingMinimumYear > heatingUpdateEffectiveYear)
									messages.Add(string.Format("Does not meet minimum year updated for {0} heating type of {1}", ho.PrimaryHeatSource, heatingMinimumYear));
							}
							else
							{
								if (heatingMinimumYear < heatingAge)
									messages.Add(string.Format("Exceeds maximum age for {0} heating type of {1} years", ho.PrimaryHeatSource, heatingMinimumYear));
							}
						}
						break;
					case Common.ELECTRICAL_TYPE:
						if (uw.PrimaryCriteria == ho.ElectricalType)
							messages.Add(ho.ElectricalType + " Electrical type");
						break;
					case Common.ENTITY_TYPE:
						if (uw.PrimaryCriteria == client.EntityType)
							messages.Add(client.EntityType + " Entity Type");
						break;
					case Common.FOUNDATION_TYPE:
						if (uw.PrimaryCriteria == ho.FoundationType)
							messages.Add(ho.FoundationType + " Foundation Type");
						break;
					case Common.HEATING_TYPE:

						if (uw.PrimaryCriteria == ho.PrimaryHeatSource)
							messages.Add(ho.PrimaryHeatSource + " Heating Type");
						break;
					case Common.OCCUPATION:
						// exclude by industry or occupation
						if (uw.PrimaryCriteria == client.Occupation ||
							uw.PrimaryCriteria == client.Industry)
							messages.Add(uw.PrimaryCriteria + " Client Occupation");
						break;
					case Common.PLUMBING_TYPE:
						if (uw.PrimaryCriteria == ho.PlumbingType)
							messages.Add(ho.PlumbingType + " Plumbing Type");
						break;
					case Common.PROTECTION_CLASS_NONPROTECTED_SUBDIVISION:
						// Applies only outside a protected subdivision, then matches the
						// protection class exactly.
						if (!ho.ProtectedSubdivision)
						{
							if (uw.PrimaryCriteria == ho.ProtectionClass)
								messages.Add("Protection class " + ho.ProtectionClass + " in a non-protected subdivision");
						}
						break;
					case Common.PROTECTION_CLASS:
						if (uw.PrimaryCriteria == ho.ProtectionClass)
							messages.Add("Protection class " + ho.ProtectionClass);
						break;
					case Common.ROOF_MATERIAL:
						if (uw.PrimaryCriteria == ho.RoofMaterial)
							messages.Add(ho.RoofMaterial + " Roof Material");
						break;
					case Common.ROOF_SHAPE:
						if (uw.PrimaryCriteria == ho.RoofShape)
							messages.Add(ho.RoofShape + " Roof Shape");
						break;
					case Common.STRUCTURE_TYPE:
						if (uw.PrimaryCriteria == ho.StructureType)
							messages.Add(ho.StructureType + " Structure Type");
						break;
					case Common.USAGE_TYPE:
						if (uw.PrimaryCriteria == ho.UsageType)
							messages.Add(ho.UsageType + " Usage Type");
						break;
					case Common.WALL_CONSTRUCTION:
						// Flags if the criterion equals any of the three construction fields.
						if (uw.PrimaryCriteria == ho.Construction || uw.PrimaryCriteria == ho.FrameConstruction || uw.PrimaryCriteria == ho.MasonryConstruction)
							messages.Add(uw.PrimaryCriteria + " Construction");
						break;
					case Common.WALL_TYPE:
						if (uw.PrimaryCriteria == ho.ConstructionType)
							messages.Add(ho.ConstructionType + " Wall Type");
						break;
					case Common.BANKRUPTCY:
						if (ho.underwriting.Bankruptcy)
						{
							int maxYears;
							// A bankruptcy always yields exactly one message. The dated wording is
							// used when PrimaryCriteria parses and the years since the bankruptcy
							// are under it; otherwise the generic one. Example: max 7 with 3 years
							// gives the dated message, and 10 years gives the generic one.
							if (Int32.TryParse(uw.PrimaryCriteria, out maxYears) && (CF.GetYearsDifferenceFromYear(ho.underwriting.BankruptcyYears) < maxYears))
								messages.Add(string.Format("Insured has had a Bankrupty, Foreclosure, Short Sale, or Repossession in the last {0} year(s)", maxYears));
							else
								messages.Add("Insured has had a Bankrupty, Foreclosure, Short Sale, or Repoession");
						}
						break;
					case Common.LAPSED:
						// A lapse counts only for a home that is not a new purchase and is either
						// not currently insured or reports a lapse.
						if (ho.NewPurchase != "Yes" && (ho.CurrentlyInsured == "No" || ho.AnyLapses == "Yes"))
							messages.Add("Lapse in coverage");
						break;
					case Common.MINIMUM_ELECTRICAL_YEAR:
						int minElectrical;
						// A zero, negative or unparsable threshold disables the rule. Here the
						// year style flags an effective year below the minimum, and the age style
						// flags an age above it.
						if (Int32.TryParse(uw.PrimaryCriteria, out minElectrical) && minElectrical > 0)
						{
							if (minElectrical.ToString().Length > 3)
							{
								if (electricalUpdateEffectiveYear < minElectrical)
									messages.Add(string.Format("Electrical updated before {0}", minElectrical));
							}
							else
							{
								if (electricalAge > minElectrical)
									messages.Add(string.Format("Electrical hasn't been updated in {0} years", minElectrical));
							}
						}
						break;
					case Common.MINIMUM_HEATING_YEAR:
						int minHeating;
						// Example: "15" with heatingAge 20 gives "Heating hasn't been updated in
						// 15 years"; "2000" with an effective year of 1995 gives "updated before
						// 2000".
						if (Int32.TryParse(uw.PrimaryCriteria, out minHeating) && minHeating > 0)
						{
							if (minHeating.ToString().Length > 3)
							{
								if (heatingUpdateEffectiveYear < minHeating)
									messages.Add(string.Format("Heating updated before {0}", minHeating));
							}
							else
							{
								if (heatingAge > minHeating)
									messages.Add(string.Format("Heating hasn't been updated in {0} years", minHeating));
							}
						}
						break;
					case Common.MINIMUM_HOME_YEAR:
						int minHome;
						// Home-level check: a year threshold against yearBuilt, an age threshold
						// against age.
						if (Int32.TryParse(uw.PrimaryCriteria, out minHome) && minHome > 0)
						{
							if (minHome.ToString().Length > 3)
							{
								if (yearBuilt < minHome)
									messages.Add(string.Format("Dwelling built before {0}", minHome));
							}
							else
							{
								if (age > minHome)
									messages.Add(string.Format("Home greater than {0} years old", minHome));
							}
						}
						break;
					case Common.MINIMUM_PLUMBING_YEAR:
						int minPlumbing;
						if (Int32.TryParse(uw.PrimaryCriteria, out minPlumbing) && minPlumbing > 0)
						{
							if (minPlumbing.ToString().Length > 3)
							{
								if (plumbingUpdateEffectiveYear < minPlumbing)
									messages.Add(string.Format("Plumbing updated before {0}", minPlumbing));
							}
							else
							{
								if (plumbingAge > minPlumbing)
									messages.Add(string.Format("Plumbing hasn't been updated in {0} years", minPlumbing));
							}
						}
						break;
					case Common.MINIMUM_ROOF_YEAR:
						int minRoof;
						// The year style uses updateRoofYear with no yearBuilt fallback, while the
						// age style uses roofAge, which falls back to the home's age.
						if (Int32.TryParse(uw.PrimaryCriteria, out minRoof) && minRoof > 0)
						{
							if (minRoof.ToString().Length > 3)
							{
								if (updateRoofYear < minRoof)
									messages.Add(string.Format("Roof built before {0}", minRoof));
							}
							else
							{
								if (roofAge > minRoof)
									messages.Add(string.Format("Roof greater than {0} years old", minRoof));
							}
						}
						break;
					case Common.MINIMUM_WATER_HEATER_YEAR:
						int minWaterHeater;
						// Water heater thresholds follow the same year-or-age split, using the
						// water heater's effective year or age.
						if (Int32.TryParse(uw.PrimaryCriteria, out minWaterHeater) && minWaterHeater > 0)
						{
							if (minWaterHeater.ToString().Length > 3)
							{
								if (waterHeaterUpdateEffectiveYear < minWaterHeater)
									messages.Add(string.Format("Water Heater updated before {0}", minWaterHeater));
							}
							else
							{
								if (waterHeaterAge > minWaterHeater)
									messages.Add(string.Format("Water Heater hasn't been updated in {0} years", minWaterHeater));
							}
						}
						break;
					case Common.GREATER_THEN_DAYS_LAPSED:
						int maxDaysLapsed;
						// Needs a positive threshold and the same lapse gate as LAPSED; only then
						// is lapseDays compared. Example: a threshold of 30 with lapseDays 45
						// flags.
						if (Int32.TryParse(uw.PrimaryCriteria, out maxDaysLapsed) && maxDaysLapsed > 0)
						{
							if (ho.NewPurchase != "Yes" && (ho.CurrentlyInsured == "No" || ho.AnyLapses == "Yes"))
							{
								if (lapseDays > maxDaysLapsed)
									messages.Add(string.Format("Lapse in coverage greater than {0} days", maxDaysLapsed));
							}
						}
						break;
					case Common.GREATER_THEN_NO_FAMILIES:
						int maxFamilies;
						// Example: maxFamilies 2 with Families "3" flags; a zero or unparsable
						// threshold disables the rule.
						if (Int32.TryParse(uw.PrimaryCriteria, out maxFamilies) && maxFamilies > 0)
						{
							if (familyCount > maxFamilies)
								messages.Add(string.Format("Number of families greater than {0}", maxFamilies));
						}
						break;
					case Common.GREATER_THEN_NO_STORIES:
						int maxStories;
						if (Int32.TryParse(uw.PrimaryCriteria, out maxStories) && maxStories > 0)
						{
							// A blank Stories value is never flagged.
							if (!String.IsNullOrWhiteSpace(ho.Stories))
							{
								// hoStories starts at 1 and stays 1 if the conversion throws,
								// since the catch is empty.
								double hoStories = 1;
								try
								{
									// Split-level answers get fixed counts: exactly "Tri-Level" is
									// 2.5, and any other value containing "Level" is 1.5. With a
									// maximum of 1, a "Bi-Level" home (1.5) flags.
									if (ho.Stories.Contains("Level"))
										hoStories = ho.Stories == "Tri-Level" ? 2.5 : 1.5;
									else
										hoStories = CF.ConvertStringToDouble(ho.Stories);
								}
								catch
								{
								}

								if (hoStories > maxStories)
									messages.Add(string.Format("Number of stories greater than {0}", maxStories));
							}
						}
						break;
					case Common.GREATER_THEN_UNITS_FIREWALL:
						int maxUnits;
						if (Int32.TryParse(uw.PrimaryCriteria, out maxUnits) && maxUnits > 0)
						{
							// Non-numeric or blank unit counts are skipped rather than treated as
							// zero.
							if (!String.IsNullOrWhiteSpace(ho.UnitsInFirewall) && CF.IsNumeric(ho.UnitsInFirewall))
							{
								if (CF.ConvertStringToInteger(ho.UnitsInFirewall) > maxUnits)
									messages.Add(string.Format("Number of Units in Firewall greater than {0}", maxUnits));
							}
						}
						break;
					case Common.LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_ELECTRICAL:
						int oldestYearBuilt;
						int yearsSinceElectricalUpdated;
						// PrimaryCriteria is compared with the home's age in years and
						// SecondaryCriteria with the system's age, and both must be positive.
						// Example: 40 and 20 with age 50 and electricalAge 25 flags; with
						// electricalAge 15 it does not.
						if (Int32.TryParse(uw.PrimaryCriteria, out oldestYearBuilt) && oldestYearBuilt > 0
						    && Int32.TryParse(uw.SecondaryCriteria, out yearsSinceElectricalUpdated) && yearsSinceElectricalUpdated > 0)
						{
							if (oldestYearBuilt < age && yearsSinceElectricalUpdated < electricalAge)
								messages.Add(string.Format("Home over {0} years old and electrical has not been updated in last {1} years", oldestYearBuilt, yearsSinceElectricalUpdated));
						}
						break;
					case Common.LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_HEATING:
						int oldestYearBuiltHeating;
						int yearsSinceHeatingUpdated;
						// Same two-threshold test against heatingAge.
						if (Int32.TryParse(uw.PrimaryCriteria, out oldestYearBuiltHeating) && oldestYearBuiltHeating > 0
							&& Int32.TryParse(uw.SecondaryCriteria, out yearsSinceHeatingUpdated) && yearsSinceHeatingUpdated > 0)
						{
							if (oldestYearBuiltHeating < age && yearsSinceHeatingUpdated < heatingAge)
								messages.Add(string.Format("Home over {0} years old and heating has not been updated in last {1} years", oldestYearBuiltHeating, yearsSinceHeatingUpdated));
						}
						break;
					case Common.LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_PLUMBING:
						int oldestYearBuiltPlumbing;
						int yearsSincePlumbingUpdated;
						// Same two-threshold test against plumbingAge.
						if (Int32.TryParse(uw.PrimaryCriteria, out oldestYearBuiltPlumbing) && oldestYearBuiltPlumbing > 0
							&& Int32.TryParse(uw.SecondaryCriteria, out yearsSincePlumbingUpdated) && yearsSincePlumbingUpdated > 0)
						{
							if (oldestYearBuiltPlumbing < age && yearsSincePlumbingUpdated < plumbingAge)
								messages.Add(string.Format("Home over {0} years old and plumbing has not been updated in last {1} years", oldestYearBuiltPlumbing, yearsSincePlumbingUpdated));
						}
						break;
					case Common.LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_ROOF:
						int oldestYearBuiltRoof;
						int yearsSinceRoofUpdated;

						// Same two-threshold test against roofAge, which falls back to the home's
						// age when no roof year is entered.
						if (Int32.TryParse(uw.PrimaryCriteria, out oldestYearBuiltRoof) && oldestYearBuiltRoof > 0
							&& Int32.TryParse(uw.SecondaryCriteria, out yearsSinceRoofUpdated) && yearsSinceRoofUpdated > 0)
						{
							if (oldestYearBuiltRoof < age && yearsSinceRoofUpdated < roofAge)
								messages.Add(string.Format("Home over {0} years old and roof has not been updated in last {1} years", oldestYearBuiltRoof, yearsSinceRoofUpdated));
						}
						break;
					case Common.MILES_TOO_CLOSE_WIND_EXCLUDED:
						double minimumMileFromCoastWindExcluded;
						// A miles-to-coast value of -1 skips the rule. Otherwise it flags when the
						// home is closer than the threshold and the hurricane deductible is
						// "Excluded". Example: threshold 1.5 with 0.8 miles flags for an excluded
						// policy.
						if (Double.TryParse(uw.PrimaryCriteria, out minimumMileFromCoastWindExcluded) && minimumMileFromCoastWindExcluded > 0)
						{
							if (milesToCoast != -1)
							{
								if (minimumMileFromCoastWindExcluded > milesToCoast)
								{
									if (ho.HurricaneDeductible == Common.EXCLUDED)
										messages.Add(string.Format("Distance to shore less than {0} miles for an ex-wind policy", minimumMileFromCoastWindExcluded));
								}
							}
						}
						break;
					case Common.MILES_TOO_CLOSE_WIND_INCLUDED:
						double minimumMileFromCoastWindIncluded;
						// The wind-included variant flags the same distance test only when the
						// hurricane deductible is not "Excluded"; the wind/hail deductible is not
						// consulted.
						if (Double.TryParse(uw.PrimaryCriteria, out minimumMileFromCoastWindIncluded) && minimumMileFromCoastWindIncluded > 0)
						{
							if (milesToCoast != -1)
							{
								if (minimumMileFromCoastWindIncluded > milesToCoast && ho.HurricaneDeductible != Common.EXCLUDED)
									messages.Add(string.Format("Distance to shore less than {0} miles for a wind policy", minimumMileFromCoastWindIncluded));
							}
						}
						break;
					case Common.MIN_ELECTRICAL_AMPS:
						int minAmps;
						// Example: minimum 100 with ElectricAmps "60" flags; blank or non-numeric
						// amps are skipped.
						if (Int32.TryParse(uw.PrimaryCriteria, out minAmps) && minAmps > 0)
						{
							if (!String.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps) && CF.IsNumeric(ho.underwriting.ElectricAmps))
							{
								if (minAmps > CF.ConvertStringToInteger(ho.underwriting.ElectricAmps))
									messages.Add(string.Format("Electrical circuit amps below {0} minimum", minAmps));
							}
						}
						break;
					case Common.NOT_OCCUPIED:
						if (ho.underwriting.Unoccupied8Weeks)
							messages.Add("Unoccupied by owner for at least 8 weeks");
						break;
					case Common.PLUMBING_TYPE_MIN_YEAR:
						int plumbingMinimumYear;
						// Plumbing thresholds use plumbingUpdateEffectiveYear or plumbingAge.
						if (uw.PrimaryCriteria == ho.PlumbingType && Int32.TryParse(uw.SecondaryCriteria, out plumbingMinimumYear))
						{
							if (plumbingMinimumYear.ToString().Length > 3)
							{
								if (plumbingMinimumYear > plumbingUpdateEffectiveYear)
									messages.Add(string.Format("Does not meet minimum year updated for {0} plumbing type of {1}", ho.PlumbingType, plumbingMinimumYear));
							}
							else
							{
								if (plumbingMinimumYear < plumbingAge)
									messages.Add(string.Format("Exceeds maximum age for {0} plumbing type of {1} years", ho.PlumbingType, plumbingMinimumYear));
							}
						}
						break;
					case Common.POOL_DIVINGBOARD_SLIDE:
						if (ho.PoolDivingboardSlide)
							messages.Add("Pool with divingboard/slide");
						break;
					case Common.POOL_UNFENCED:
						// Requires an actual pool choice. It then flags when there is no fence and
						// the screened enclosure square footage reduces to "0".
						if (!string.IsNullOrWhiteSpace(ho.Pool) && pools.Contains(ho.Pool))
						{
							if (!ho.PoolFence && CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) == "0")
								messages.Add("Pool is unfenced/unscreened");
						}
						break;
					case Common.PRE_EXISTING_DAMAGE:
						if (ho.underwriting.ExistingDamage)
							messages.Add("Property has preexisting and unrepaired damage");
						break;
					case Common.PRIOR_FELONY:
						if (ho.underwriting.Conviction)
							messages.Add("Insured has a prior felony");
						break;
					case Common.PRIOR_SINKHOLE:
						if (ho.underwriting.SinkholeActivity)
							messages.Add("Prior Sinkhole Activity");
						break;
					case Common.FORECLOSED:
						if (ho.underwriting.Foreclosure)
							messages.Add("Property is foreclosed, short-sale, and/or bank owned");
						break;
					case Common.RENTED:
						if (ho.underwriting.Rented)
							messages.Add("Property rented/sublet");
						break;
					case Common.ROOF_MATERIAL_MIN_YEAR:
						int roofMinimumYear;
						// roofMinimumYear is declared here but reused by the next three cases.
						// Switch sections share one scope, and each TryParse out argument assigns
						// it before it is read.
						if (uw.PrimaryCriteria == ho.RoofMaterial &&
							Int32.TryParse(uw.SecondaryCriteria, out roofMinimumYear))
						{
							if (roofMinimumYear.ToString().Length > 3)
							{
								if (roofMinimumYear > updateRoofYear)
									messages.Add(string.Format("Does not meet minimum year updated/built for {0} roof material of {1}", ho.RoofMaterial, roofMinimumYear));
							}
							else
							{
								if (roofMinimumYear < roofAge)
									messages.Add(string.Format("Exceeds maximum age for {0} roof material of {1} years", ho.RoofMaterial, roofMinimumYear));
							}

						}
						break;
					// The literal equals Common.ROOF_MATERIAL_MIN_YEAR_WIND_EXCLUDED. The roof
					// threshold applies only when the hurricane deductible is "Excluded".
					case "9415d1ae-1fb0-11eb-889e-000d3a7ae577":		// roof_material_min_year_wind_excluded
						if (uw.PrimaryCriteria == ho.RoofMaterial &&
							Int32.TryParse(uw.SecondaryCriteria, out roofMinimumYear))
						{
							if (ho.HurricaneDeductible == Common.EXCLUDED)
							{
								if (roofMinimumYear.ToString().Length > 3)
								{
									if (roofMinimumYear > updateRoofYear)
										messages.Add(string.Format("Does not meet minimum year updated/built for {0} roof material of {1} with Wind Excluded", ho.RoofMaterial, roofMinimumYear));
								}
								else
								{
									if (roofMinimumYear < roofAge)
										messages.Add(string.Format("Exceeds maximum age for {0} roof material of {1} years with Wind Excluded", ho.RoofMaterial, roofMinimumYear));
								}
							}
						}
						break;
					// The literal equals Common.ROOF_MATERIAL_MIN_YEAR_ACV. The roof threshold
					// applies only when the roof loss settlement is "Actual Cash Value".
					case "01330b3f-925f-444e-ae25-821dcab419ca":		// roof_material_min_year_actual_cash_value
						if (uw.PrimaryCriteria == ho.RoofMaterial &&
							Int32.TryParse(uw.SecondaryCriteria, out roofMinimumYear))
						{
							if (ho.RoofLossSettlement == Common.ACV)
							{
								if (roofMinimumYear.ToString().Length > 3)
								{
									if (roofMinimumYear > updateRoofYear)
										messages.Add(
											string.Format(
												"Does not meet minimum year updated/built for {0} roof material of {1} with Actual Cash Value",
												ho.RoofMaterial, roofMinimumYear));
								}
								else
								{
									if (roofMinimumYear < roofAge)
										messages.Add(
											string.Format(
												"Exceeds maximum age for {0} roof material of {1} years with Actual Cash Value",
												ho.RoofMaterial, roofMinimumYear));
								}
							}
						}
						break;
					// The literal equals Common.ROOF_MATERIAL_MIN_YEAR_WIND_INCLUDED. The roof
					// threshold applies whenever the hurricane deductible is anything other than
					// "Excluded", blank included.
					case "8d32d40c-1fb0-11eb-889e-000d3a7ae577":		// roof_material_min_year_wind_included
						if (uw.PrimaryCriteria == ho.RoofMaterial &&
							Int32.TryParse(uw.SecondaryCriteria, out roofMinimumYear))
						{
							if (ho.HurricaneDeductible != Common.EXCLUDED)
							{
								if (roofMinimumYear.ToString().Length > 3)
								{
									if (roofMinimumYear > updateRoofYear)
										messages.Add(string.Format("Does not meet minimum year updated/built for {0} roof material of {1} with Wind Included", ho.RoofMaterial, roofMinimumYear));
								}
								else
								{
									if (roofMinimumYear < roofAge)
										messages.Add(string.Format("Exceeds maximum age for {0} roof material of {1} years with Wind Included", ho.RoofMaterial, roofMinimumYear));
								}
							}
						}
						break;
					case Common.ROOF_MATERIAL_SHAPE_EXCLUDE:
						// Flags a specific disallowed pairing of roof material and roof shape;
						// both must match exactly.
						if (uw.PrimaryCriteria == ho.RoofMaterial && uw.SecondaryCriteria == ho.RoofShape)
							messages.Add(ho.RoofMaterial + " roof not valid on " + ho.RoofShape + " roof shapes");
						break;
					case Common.ROOMMATES:
						if (ho.underwriting.RoommatesBoarders)
							messages.Add("Roommates and/or boarders");
						break;
					case Common.SEASONAL_ALARM_COMBINED:
						// A seasonal home fails if either alarm is blank or "None", or if the
						// gated community answer is blank or "No"; any one gap flags.
						if (ho.UsageType == "Seasonal")
						{
							if (String.IsNullOrWhiteSpace(ho.BurglarAlarm) || ho.BurglarAlarm == "None" ||
								String.IsNullOrWhiteSpace(ho.FireAlarm) || ho.FireAlarm == "None" ||
								String.IsNullOrWhiteSpace(ho.GatedCommunity) || ho.GatedCommunity == "No")
								messages.Add("Seasonal home combined alarm and community requirement not met");
						}
						break;
					case Common.SEASONAL_BURGLAR_ALARM_EXCLUDED:
						// In the excluded variants, PrimaryCriteria names the one disallowed
						// answer, so the home flags when its answer equals it.
						if (ho.UsageType == "Seasonal")
						{
							if (uw.PrimaryCriteria == ho.BurglarAlarm)
								messages.Add("Seasonal home does not meet specific burglar alarm requirement");
						}
						break;
					case Common.SEASONAL_COMMUNITY_EXCLUDED:
						if (ho.UsageType == "Seasonal")
						{
							if (uw.PrimaryCriteria == ho.GatedCommunity)
								messages.Add("Seasonal home does not meet specific secured community requirement");
						}
						break;
					case Common.SEASONAL_FIRE_ALARM_EXCLUDED:
						if (ho.UsageType == "Seasonal")
						{
							if (uw.PrimaryCriteria == ho.FireAlarm)
								messages.Add("Seasonal home does not meet specific fire alarm requirement");
						}
						break;
					case Common.SEASONAL_FIRE_BURGLAR_ALARM_COMBINED:
						if (ho.UsageType == "Seasonal")
						{
							// Like the combined rule above, but without the gated community
							// requirement.
							if (String.IsNullOrWhiteSpace(ho.BurglarAlarm) || ho.BurglarAlarm == "None" || String.IsNullOrWhiteSpace(ho.FireAlarm) || ho.FireAlarm == "None")
								messages.Add("Seasonal home combined fire and burglar alarm requirement not met");
						}
						break;
					case Common.SECONDARY_ALARM_COMBINED:
						// The Secondary cases mirror the Seasonal ones, keyed on UsageType
						// "Secondary".
						if (ho.UsageType == "Secondary")
						{
							if (String.IsNullOrWhiteSpace(ho.BurglarAlarm) || ho.BurglarAlarm == "None" ||
								String.IsNullOrWhiteSpace(ho.FireAlarm) || ho.FireAlarm == "None" ||
								String.IsNullOrWhiteSpace(ho.GatedCommunity) || ho.GatedCommunity == "No")
								messages.Add("Secondary home combined alarm and community requirement not met");
						}
						break;
					case Common.SECONDARY_BURGLAR_ALARM_EXCLUDED:
						if (ho.UsageType == "Secondary")
						{
							if (uw.PrimaryCriteria == ho.BurglarAlarm)
								messages.Add("Secondary home does not meet specific burglar alarm requirement");
						}
						break;
					case Common.SECONDARY_COMMUNITY_EXCLUDED:
						if (ho.UsageType == "Secondary")
						{
							if (uw.PrimaryCriteria == ho.GatedCommunity)
								messages.Add("Secondary home does not meet specific secured community requirement");
						}
						break;
					case Common.SECONDARY_FIRE_ALARM_EXCLUDED:
						if (ho.UsageType == "Secondary")
						{
							if (uw.PrimaryCriteria == ho.FireAlarm)
								messages.Add("Secondary home does not meet specific fire alarm requirement");
						}
						break;
					case Common.SECONDARY_FIRE_BURGLAR_ALARM_COMBINED:
						if (ho.UsageType == "Secondary")
						{
							if (String.IsNullOrWhiteSpace(ho.BurglarAlarm) || ho.BurglarAlarm == "None" || String.IsNullOrWhiteSpace(ho.FireAlarm) || ho.FireAlarm == "None")
								messages.Add("Secondary home combined fire and burglar alarm requirement not met");
						}
						break;
					case Common.SKATEBOARD_RAMP:
						if (ho.underwriting.SkateboardRamp)
							messages.Add("Skateboard ramp on premises");
						break;
					case Common.STRUCTURE_TYPE_MIN_YEAR:
						int structureMinimumYear;
						if (uw.PrimaryCriteria == ho.StructureType && Int32.TryParse(uw.SecondaryCriteria, out structureMinimumYear))
						{
							if (structureMinimumYear.ToString().Length > 3)
							{
								if (structureMinimumYear > updateRoofYear)
									messages.Add(string.Format("Does not meet minimum year updated/built for {0} structure type of {1}", ho.StructureType, structureMinimumYear));
							}
							else
							{
								if (structureMinimumYear < roofAge)
									messages.Add(string.Format("Exceeds maximum age for {0} structure type of {1} years", ho.StructureType, structureMinimumYear));
							}
						}
						break;
					case Common.STRUCTURE_FAMILY_GREATERTHEN:
						int maxFamily;
						// There is no positive-threshold guard here, so "0" flags any structure of
						// that type with one or more families.
						if (uw.PrimaryCriteria == ho.StructureType && Int32.TryParse(uw.SecondaryCriteria, out maxFamily))
						{
							if (familyCount > maxFamily)
								messages.Add(string.Format("Exceeds maximum number of familiars for a {0} of {1}", ho.StructureType, maxFamily));
						}
						break;
					case Common.STRUCTURE_CONSTRUCTION_EXCLUDE:
						// Flags a disallowed pairing of structure type and construction type.
						if (uw.PrimaryCriteria == ho.StructureType && uw.SecondaryCriteria == ho.ConstructionType)
							messages.Add(ho.StructureType + " structure type not valid with " + ho.ConstructionType + " construction");
						break;
					case Common.TRAMPOLINE:
						if (ho.underwriting.Trampoline)
							messages.Add("Trampoline on premises");
						break;
					case Common.UNDERCONSTRUCTION:
						if (ho.UnderConstruction)
							messages.Add("Dwelling under construction");
						break;
					case Common.UNDERRENOVATION:
						if (ho.UnderRenovation)
							messages.Add("Dwelling under renovation");
						break;
					case Common.UNDERGROUND_TANK:
						if (ho.underwriting.OilStorage)
							messages.Add("Underground oil tank on property");
						break;
					case Common.UNINSURED:
						// Same gate as LAPSED but without the AnyLapses branch: only not currently
						// insured and not a new purchase.
						if (ho.CurrentlyInsured == "No" && ho.NewPurchase != "Yes")
							messages.Add("Currently Uninsured");
						break;
					case Common.UNSECURED_WATER_HEATER:
						if (ho.underwriting.WaterHeaterNotSecured)
							messages.Add("Water Heater is unsecured");
						break;
					case Common.USAGE_MONTHS_OCCUPIED_EXCLUDED:
						// Both usage type and months occupied must equal the criteria strings
						// exactly.
						if (uw.PrimaryCriteria == ho.UsageType && uw.SecondaryCriteria == ho.MonthsOwnerOccupied)
							messages.Add("Dwelling does not meet months occupied requirement based on usage type");
						break;
					case Common.VISIBLE:
						if (ho.underwriting.NotVisible)
							messages.Add("Property is not visible from neighbors");
						break;
					case Common.WITHIN_INDUSTRIAL:
						if (ho.underwriting.NearIndustrial)
							messages.Add("Property is within 100 feet of an industrial area");
						break;
					case Common.WOOD_BURNING_STOVES:
						if (hasWoodBurningStove)
							messages.Add("Wood Burning Stove(s)");
						break;
					case Common.WOOD_BURNING_STOVES_NO_HEAT:
						if (hasWoodBurningStove &&
							ho.CentralHeatAndAir == "No" &&
							(string.IsNullOrWhiteSpace(ho.PrimaryHeatSource) || ho.PrimaryHeatSource == "None"))
							messages.Add("No Permantly installed heat source other then a wood burning stove");
						break;
					case Common.ZINSCO:
						if (ho.underwriting.CircuitBreakerType)
							messages.Add("Property has Zinsco, Slyvania, and/or Kearney cicuit breakers");
						break;
					case Common.ZIPCODE_MIN_YEAR:
						int zip;
						// Zip thresholds follow the year-or-age split against yearBuilt and age;
						// the parsed value is named zip, but it holds the threshold.
						if (uw.PrimaryCriteria == ho.Zip && Int32.TryParse(uw.SecondaryCriteria, out zip))
						{
							if (zip.ToString().Length > 3)
							{
								if (zip > yearBuilt)
									messages.Add(string.Format("Does not meet minimum year built for {0} zip code of {1}", ho.Zip, zip));
							}
							else
							{
								if (zip < age)
									messages.Add(string.Format("Exceeds maximum age for {0} zip code of {1} years", ho.Zip, zip));
							}
						}
						break;
					case Common.ZIPCODE:
						int zipCode;
						// The zip is closed when it matches, provided SecondaryCriteria also
						// parses as an integer; the parsed value itself is not used.
						if (uw.PrimaryCriteria == ho.Zip && Int32.TryParse(uw.SecondaryCriteria, out zipCode))
							messages.Add(ho.Zip + " Zip Code closed");
						break;
					case Common.ZIPCODE_RENTER:
						int zipCodeRenter;
						// Same carrier test as COUNTY_CLOSED_RENTER: a guideline for the current
						// carrier, compared ignoring case, does not close the zip.
						if (uw.CarrierName.ToLower() != ho.CurrentCarrier.ToLower().Trim())
							if (uw.PrimaryCriteria == ho.Zip && Int32.TryParse(uw.SecondaryCriteria, out zipCodeRenter))
								messages.Add(ho.Zip + " Zip Code closed");
						break;
				}
			}

			// An empty list means no guideline tripped.
			return messages;
		}

		#region Constants
		/// <summary>
		/// Maps rule names to the rule id strings matched in the switch. EXCLUDED and ACV are
		/// instead field values compared with the deductible and roof loss settlement answers.
		/// </summary>
		private static class Common
		{
			public const string ABANDONED_VEHICLE = "bf094bd3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string OVER_WATER = "bf0948b3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string BUSINESS = "bf093c02-33a2-11ea-b9f6-000d3a7ae61a";
			public const string CANCELLED = "bf09482b-33a2-11ea-b9f6-000d3a7ae61a";
			public const string CONVERTED = "bf094a36-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_CLOSED = "bf093e1f-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_CLOSED_RENTER = "bf093e48-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_MIN_YEAR = "bf0944b3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_WIND_MIN_YEAR_BUILT_RENTER = "ea0937a1-69fb-48cd-98d3-f4dd97dd16e2";
			public const string COUNTY_ROOF_MIN_YEAR = "bf09450e-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_CONSTRUCTION_MIN_YEAR = "bf0944e8-33a2-11ea-b9f6-000d3a7ae61a";
			public const string COUNTY_CONSTRUCTION_EXCLUDE = "bf09441b-33a2-11ea-b9f6-000d3a7ae61a";
			public const string DAYCARE = "bf093c43-33a2-11ea-b9f6-000d3a7ae61a";
			public const string DOG_BITE_HISTORY = "bf094ae1-33a2-11ea-b9f6-000d3a7ae61a";
			public const string DOG_BREED = "bf094b86-33a2-11ea-b9f6-000d3a7ae61a";
			public const string DOG_VICIOUS = "bf094b0a-33a2-11ea-b9f6-000d3a7ae61a";
			public const string DOMESTIC_EMPLOYEE = "bf094baf-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ELECTRICAL_TYPE_MIN_YEAR = "bf094585-33a2-11ea-b9f6-000d3a7ae61a";
			public const string EXOTIC_ANIMALS = "bf094b58-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FARM_ANIMALS = "bf094b30-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FIRE_VIOLATIONS = "bf0949ab-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FIREPLACE_NO_HEAT = "bf093d3e-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FIVE_ACRES = "bf09488a-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FOR_SALE = "bf094924-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FOUNDATION_TYPE_MIN_YEAR = "bf094658-33a2-11ea-b9f6-000d3a7ae61a";
			public const string GARAGE_CONVERTED = "bf094a5b-33a2-11ea-b9f6-000d3a7ae61a";
			public const string HEATING_TYPE_MIN_YEAR = "bf09455c-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ELECTRICAL_TYPE = "bf093eed-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ENTITY_TYPE = "bf09415d-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FOUNDATION_TYPE = "bf094047-33a2-11ea-b9f6-000d3a7ae61a";
			public const string HEATING_TYPE = "bf093ec3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string OCCUPATION = "bf0941ab-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PLUMBING_TYPE = "bf094023-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PROTECTION_CLASS_NONPROTECTED_SUBDIVISION = "bf0940c0-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PROTECTION_CLASS = "bf09409c-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ROOF_MATERIAL = "bf093f18-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ROOF_SHAPE = "bf093ffb-33a2-11ea-b9f6-000d3a7ae61a";
			public const string STRUCTURE_TYPE = "bf094186-33a2-11ea-b9f6-000d3a7ae61a";
			public const string USAGE_TYPE = "bf094076-33a2-11ea-b9f6-000d3a7ae61a";
			public const string WALL_CONSTRUCTION = "bf09410e-33a2-11ea-b9f6-000d3a7ae61a";
			public const string WALL_TYPE = "bf094137-33a2-11ea-b9f6-000d3a7ae61a";
			public const string BANKRUPTCY = "bf0947aa-33a2-11ea-b9f6-000d3a7ae61a";
			public const string LAPSED = "bf093db8-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_ELECTRICAL_YEAR = "bf09387a-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_HEATING_YEAR = "bf0938af-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_HOME_YEAR = "bf092188-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_PLUMBING_YEAR = "bf09383d-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_ROOF_YEAR = "bf0937a2-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MINIMUM_WATER_HEATER_YEAR = "8cfa4bec-122e-4c9b-81ec-4da99eb55c2c";
			public const string GREATER_THEN_DAYS_LAPSED = "bf093942-33a2-11ea-b9f6-000d3a7ae61a";
			public const string GREATER_THEN_NO_FAMILIES = "bf093987-33a2-11ea-b9f6-000d3a7ae61a";
			public const string GREATER_THEN_NO_STORIES = "bf093a61-33a2-11ea-b9f6-000d3a7ae61a";
			public const string GREATER_THEN_UNITS_FIREWALL = "bf093a87-33a2-11ea-b9f6-000d3a7ae61a";
			public const string LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_ELECTRICAL = "bf094681-33a2-11ea-b9f6-000d3a7ae61a";
			public const string LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_HEATING = "bf0946d1-33a2-11ea-b9f6-000d3a7ae61a";
			public const string LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_PLUMBING = "bf0946ac-33a2-11ea-b9f6-000d3a7ae61a";
			public const string LESSTHEN_YEAR_BUILD_LESSTHEN_YEARS_UPDATE_ROOF = "bf0946f5-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MILES_TOO_CLOSE_WIND_EXCLUDED = "bf093912-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MILES_TOO_CLOSE_WIND_INCLUDED = "bf0938e1-33a2-11ea-b9f6-000d3a7ae61a";
			public const string MIN_ELECTRICAL_AMPS = "bf094a0d-33a2-11ea-b9f6-000d3a7ae61a";
			public const string NOT_OCCUPIED = "bf094ca3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PLUMBING_TYPE_MIN_YEAR = "bf0945e4-33a2-11ea-b9f6-000d3a7ae61a";
			public const string POOL_DIVINGBOARD_SLIDE = "bf093b89-33a2-11ea-b9f6-000d3a7ae61a";
			public const string POOL_UNFENCED = "bf093b5f-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PRE_EXISTING_DAMAGE = "bf09497b-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PRIOR_FELONY = "bf09485d-33a2-11ea-b9f6-000d3a7ae61a";
			public const string PRIOR_SINKHOLE = "bf093df4-33a2-11ea-b9f6-000d3a7ae61a";
			public const string FORECLOSED = "bf094949-33a2-11ea-b9f6-000d3a7ae61a";
			public const string RENTED = "bf094c70-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ROOF_MATERIAL_MIN_YEAR = "bf0945c0-33a2-11ea-b9f6-000d3a7ae61a";
			/// <summary>
			/// These three roof-material ids are matched above by their literal values rather than
			/// by these names.
			/// </summary>
			public const string ROOF_MATERIAL_MIN_YEAR_WIND_EXCLUDED = "9415d1ae-1fb0-11eb-889e-000d3a7ae577";
			public const string ROOF_MATERIAL_MIN_YEAR_ACV = "01330b3f-925f-444e-ae25-821dcab419ca";
			public const string ROOF_MATERIAL_MIN_YEAR_WIND_INCLUDED = "8d32d40c-1fb0-11eb-889e-000d3a7ae577";
			public const string ROOF_MATERIAL_SHAPE_EXCLUDE = "bf0943f2-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ROOMMATES = "bf094bf7-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SEASONAL_ALARM_COMBINED = "bf0941d3-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SEASONAL_BURGLAR_ALARM_EXCLUDED = "bf094290-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SEASONAL_COMMUNITY_EXCLUDED = "bf094243-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SEASONAL_FIRE_ALARM_EXCLUDED = "bf09426c-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SEASONAL_FIRE_BURGLAR_ALARM_COMBINED = "bf0941f9-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SECONDARY_ALARM_COMBINED = "bf0942b6-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SECONDARY_BURGLAR_ALARM_EXCLUDED = "bf09437a-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SECONDARY_COMMUNITY_EXCLUDED = "bf094309-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SECONDARY_FIRE_ALARM_EXCLUDED = "bf09434b-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SECONDARY_FIRE_BURGLAR_ALARM_COMBINED = "bf0942de-33a2-11ea-b9f6-000d3a7ae61a";
			public const string SKATEBOARD_RAMP = "bf094c46-33a2-11ea-b9f6-000d3a7ae61a";
			public const string STRUCTURE_TYPE_MIN_YEAR = "bf094630-33a2-11ea-b9f6-000d3a7ae61a";
			public const string STRUCTURE_FAMILY_GREATERTHEN = "bf094609-33a2-11ea-b9f6-000d3a7ae61a";
			public const string STRUCTURE_CONSTRUCTION_EXCLUDE = "bf0943c8-33a2-11ea-b9f6-000d3a7ae61a";
			public const string TRAMPOLINE = "bf094c1f-33a2-11ea-b9f6-000d3a7ae61a";
			public const string UNDERCONSTRUCTION = "bf093bb4-33a2-11ea-b9f6-000d3a7ae61a";
			public const string UNDERRENOVATION = "bf093bdc-33a2-11ea-b9f6-000d3a7ae61a";
			public const string UNDERGROUND_TANK = "bf094ab9-33a2-11ea-b9f6-000d3a7ae61a";
			public const string UNINSURED = "bf093d14-33a2-11ea-b9f6-000d3a7ae61a";
			public const string UNSECURED_WATER_HEATER = "bf094a8f-33a2-11ea-b9f6-000d3a7ae61a";
			public const string USAGE_MONTHS_OCCUPIED_EXCLUDED = "bf0943a1-33a2-11ea-b9f6-000d3a7ae61a";
			public const string VISIBLE = "bf0948d9-33a2-11ea-b9f6-000d3a7ae61a";
			public const string WITHIN_INDUSTRIAL = "bf0948ff-33a2-11ea-b9f6-000d3a7ae61a";
			public const string WOOD_BURNING_STOVES = "bf093d91-33a2-11ea-b9f6-000d3a7ae61a";
			public const string WOOD_BURNING_STOVES_NO_HEAT = "bf093d66-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ZINSCO = "bf0949d5-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ZIPCODE_MIN_YEAR = "bf094534-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ZIPCODE = "bf093e6f-33a2-11ea-b9f6-000d3a7ae61a";
			public const string ZIPCODE_RENTER = "bf093e9a-33a2-11ea-b9f6-000d3a7ae61a";
			/// <summary>
			/// Compared with HurricaneDeductible and WindHailDeductible using exact, case-sensitive
			/// equality.
			/// </summary>
			public const string EXCLUDED = "Excluded";
			/// <summary>
			/// Compared with RoofLossSettlement using exact equality.
			/// </summary>
			public const string ACV = "Actual Cash Value";
		}
		#endregion
	}
}
