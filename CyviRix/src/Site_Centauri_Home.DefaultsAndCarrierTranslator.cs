/*
 * Turns a property quote record (`ho`) and its `client` into the option strings, control ids and
 * split dates that a carrier website form needs. `GetDefaults` reads named settings from
 * `CarrierDefaults` into fields. `CarrierSpecificTranslator` reads two of those fields, `package`
 * and `onePackageOnly`, so the defaults must be loaded first for them to take effect. The
 * translator either rejects the state with a zero quote, or fills dozens of instance fields
 * through the private mapping helpers below and returns true. Along the way it writes some values
 * back onto `ho` and `client`, saves a computed coast distance to the server, and appends notes to
 * `addDesc`.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Net.NetworkInformation;
using OpenQA.Selenium.DevTools;

namespace CyviRix
{
	public sealed partial class Site_Centauri_Home : WebSitePropertyCarrier
	{
		protected override void GetDefaults()
		{
			// Each default is looked up by exact name. A missing entry leaves the field null
			// through the null-conditional operator rather than throwing.
			circuitBreakers = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriCircuitBreakers")?.DefaultValue;
			agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriAgency")?.DefaultValue;
			package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriStarPackage")?.DefaultValue;
			autoPolicyInHouse = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriAutoPolicy")?.DefaultValue;
			centauriFloodPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriFloodPolicy")?.DefaultValue;
			umbrellaPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriUmbrellaPolicy")?.DefaultValue;
			homeOrDwellingPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriHomePolicy")?.DefaultValue;
			// `TryParse` leaves `onePackageOnly` false when the entry is missing or is not
			// "true"/"false", so package shopping stays allowed by default.
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriOnePackageOnly")?.DefaultValue, out onePackageOnly);
		}

		/// <summary>
		/// Returns false after creating a zero quote for the closed state; every other path fills
		/// the fields and returns true. Later steps read fields set by earlier ones (`formType`,
		/// `occupancy`, `coverageA`, `coverageC`, `aopDeductible`), so the order of the blocks
		/// matters.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			if (ho.State == "SC")
			{
				CreateZeroQuote("Centauri is closed for automated quoting in " + ho.State + " for the foreseeable future. Contact your carrier rep for additional information.");
				return false;
			}
			else
			{
				// In hands-free mode the package is cleared and `runPackage` is set so packages
				// get tried, unless the one-package-only default forbids it.
				if (handsFree && !onePackageOnly)
				{
					package = "";
					runPackage = true;
				}
				// Packages apply only to HO-3 forms, so any other form clears the configured
				// package even after the step above.
				if (!ho.FormType.Contains("HO-3"))
					package = "";
				// Homes built before 1960 switch to the older-homes variant of the same package.
				// For example, a year built of 1955 with "Star Package" becomes "Star Package for
				// Older Homes".
				if (package == "Star Package" && CF.ConvertStringToInteger(ho.YearBuilt) < 1960)
					package = "Star Package for Older Homes";
				else if (package == "Star Advantage Package" && CF.ConvertStringToInteger(ho.YearBuilt) < 1960)
					package = "Star Advantage Package for Older Homes";
				// Texas has only two outcomes: a DP-3 form stays DP-3 and every other form becomes
				// HO-B. Other states map through `GetFormType`.
				if (ho.State == "TX")
					if (!ho.FormType.Contains("DP-3"))
						formType = "HO-B";
					else
						formType = "DP-3";
				else
					formType = GetFormType(ho.FormType);

				// Assumes `NameMiddle` is not null; an empty middle name yields an empty initial.
				if (client.NameMiddle.Length > 0)
					middleInitial = client.NameMiddle.Substring(0, 1);
				else middleInitial = "";
				// Picks the first of primary, cell and alternate phone with at least ten digits
				// and keeps the first ten. If none qualifies, `phoneNumber` keeps its prior value
				// until the hands-free fallback at the end.
				if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
					phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
				else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
					phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
				else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
					phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);

				// The work phone is filled independently, so the alternate number can serve as
				// both main and work phone.
				if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
				{
					workPhone = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);
				}

				// `noEmail` is derived from the validated address, not the raw one, so an address
				// rejected by `GetValidEMail` counts as no email.
				emailAddress = CF.GetValidEMail(client.EmailAddress);
				if (String.IsNullOrWhiteSpace(emailAddress))
					noEmail = true;
				else noEmail = false;

				// An effective date more than 60 days out is pulled back to today plus 60 days.
				// The `MM/dd/yyyy` format is what lets the split below yield month, day and year.
				propertyPolicyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
				if (CF.GetDaysDifferenceFromDate(propertyPolicyEffectiveDate) > 60)
					propertyPolicyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");

				effectiveDate = propertyPolicyEffectiveDate.Split('/');

				var currentTime = DateTime.Now;
				currentDay = currentTime.Day;
				floodLoss = "No";
				// Claims are loaded from the server by agency and client id only when the record
				// says there were claims; otherwise the loss count is "0".
				if (ho.Claims == "Yes")
					losses = GetClaims(QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
				else losses = "0";
				// `liabilityClaim` gets a "No" default only when losses exist and nothing set it
				// before.
				if (String.IsNullOrWhiteSpace(liabilityClaim) && losses != "0")
					liabilityClaim = "No";
				// A new purchase counts as prior insurance "New Purchase" except for HO-4, where
				// the currently-insured answer is used.
				if (ho.NewPurchase == "Yes" && !ho.FormType.Contains("HO-4"))
					priorInsurance = "New Purchase";
				else
					priorInsurance = ho.CurrentlyInsured;
				if (String.IsNullOrWhiteSpace(priorInsurance) || priorInsurance == "N/A")
				{
					// With no usable prior-insurance answer, any sign of current coverage gives
					// "Yes": no lapses, a current policy number, or an expiration date that is not
					// past.
					if (ho.AnyLapses == "No" || !String.IsNullOrWhiteSpace(ho.CurrentPolicyNumber) || !CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
						priorInsurance = "Yes";
					else priorInsurance = "No";
				}
				// Miles to coast must be filled before the coast-distance helpers below run. It is
				// computed, saved back to the server, and shown on the form unless running
				// hands-free.
				if (String.IsNullOrWhiteSpace(ho.MilesToCoast))
				{
					ho.MilesToCoast = CF.GetMilesToCoast(ho);
					QRFrontDoor.QRFrontDoorClient.UpdateMilesToCoast(ho.Id, ho.MilesToCoast);
					if (!handsFree)
						belmeRo.txtMilesToCoast.Text = ho.MilesToCoast;
				}
				within1000Feet = GetWithin1000Feet(ho.MilesToCoast);
				within1500Feet = GetWithin1500Feet(ho.MilesToCoast);
				if (ho.State == "TX" && ho.FormType.Contains("DP-3"))
					within2500Feet = GetWithin2500Feet(ho.MilesToCoast);

				// With no accredited builder, MS and AL send an empty value and the other states
				// send "NONE".
				if (!ho.AccreditedBuilder || String.IsNullOrWhiteSpace(ho.AccreditedBuilderName))
					accreditedBuilder = ho.State == "MS" || ho.State == "AL" ? "" : "NONE";
				else accreditedBuilder = ho.AccreditedBuilderName;
				if (accreditedBuilder == "J & J Homes Inc")
					accreditedBuilder = "J & J Homes, Inc.";

				// Splits the address on single spaces: the first token is the house number and the
				// rest is rejoined with spaces. For example, "12 Oak Hill Rd" gives "12" and "Oak
				// Hill Rd". The text is appended to `streetName`, so that field is expected to
				// start empty.
				if (!String.IsNullOrWhiteSpace(ho.Address))
				{
					string[] addArray = ho.Address.Split(' ');
					houseNumber = addArray[0];
					for (int i = 1; i < addArray.Count(); i++)
					{
						if (i != (addArray.Count() - 1))
							streetName = streetName + addArray[i] + " ";
						else
							streetName = streetName + addArray[i];
					}
				}
				distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
				// The credit answer is sent as one of two radio-button control ids rather than as
				// a yes/no value.
				if (client.CreditPermission == "Yes")
					creditPermission = "optFairCreditList_0";
				else creditPermission = "optFairCreditList_1";
				// Loss-assessment checkbox and limit control ids differ by form: HO-6, DP-3, and
				// everything else.
				if (formType.Contains("HO-6") && ho.State != "SC")
				{
					lossAssessmentID = "LACC_CheckBox";
					lossAssessmentLimitID = "LACC_Limit";
				}
				else if (formType.Contains("DP-3"))
				{
					lossAssessmentID = "LAP_CheckBox";
					lossAssessmentLimitID = "LAP_Limit";
				}
				else
				{
					lossAssessmentID = "LAC_CheckBox";
					lossAssessmentLimitID = "LAC_Limit";
				}
				// Hands-free runs replace a missing birth date, or one in year 0001 (the default
				// date), with a fixed date so the split below gets three parts.
				if (handsFree && (String.IsNullOrWhiteSpace(client.DateOfBirth) || client.DateOfBirth.Contains("0001")))
					client.DateOfBirth = "01/01/1970";
				dateOfBirth = client.DateOfBirth.Split('/');
				gender = GetGender(client.Gender);
				maritalStatus = GetMaritalStatus(client.MaritalStatus);
				if (client.Occupation == "Retired" || client.Industry == "Retired")
					occupation = "Retired";
				else occupation = "Not Retired";
				// The mailing address is treated as different when it differs ignoring case, and
				// is then split the same way as the property address.
				if (client.Address.ToUpper() != ho.Address.ToUpper())
				{
					mailingAddressDifferent = true;
					if (!String.IsNullOrWhiteSpace(client.Address))
					{
						string[] mailArray = client.Address.Split(' ');
						mailingHouseNumber = mailArray[0];
						for (int i = 1; i < mailArray.Count(); i++)
						{
							if (i != (mailArray.Count() - 1))
								mailingStreetName = mailingStreetName + mailArray[i] + " ";
							else
								mailingStreetName = mailingStreetName + mailArray[i];
						}
					}
				}
				// The expiration date is split only when prior insurance ended as "Yes".
				if (!String.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && priorInsurance == "Yes")
				{
					expirationDate = ho.PropertyCurrentPolicyExpDate.Split('/');
				}
				// A co-applicant counts only when both first and last names are present.
				if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast))
				{
					coApplicant = "Yes";
					if (!String.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
						coAppMiddleInitial = client.CoApplicantNameMiddle.Substring(0, 1);
					if (handsFree && (String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) || client.CoApplicantDateOfBirth.Contains("0001")))
						client.CoApplicantDateOfBirth = "01/01/1970";
					coAppDateOfBirth = client.CoApplicantDateOfBirth.Split('/');
					coAppGender = GetGender(client.CoApplicantGender);
					coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
					// If the co-applicant gives neither occupation nor industry, `coAppOccupation`
					// keeps its previous value.
					if (client.CoApplicantOccupation == "Retired" || client.CoApplicantIndustry == "Retired")
						coAppOccupation = "Retired";
					else if (!String.IsNullOrWhiteSpace(client.CoApplicantOccupation) || !String.IsNullOrWhiteSpace(client.CoApplicantIndustry))
						coAppOccupation = "Not Retired";
					if (coAppMaritalStatus == "Married")
						coAppRelationship = "Spouse";
					else
						coAppRelationship = "Other";
				}
				else
				{
					coApplicant = "No";
				}
				hydrantDistance = GetHydrantDistance(ho.FireHydrant, ho.FormType);
				fireStationDistance = GetFireStationDistance(ho.FireStation);
				protectionClass = GetProtectionClass(ho.ProtectionClass);
				construction = GetConstruction(ho.Construction);
				constructionMethod = "Site Built";
				if (formType == "HO-4")
					occupancy = "Tenant";
				else occupancy = GetOccupancy(ho.UsageType);
				monthsOwnerOccupied = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
				leaseTerm = GetRentalTerm(ho.underwriting.RentalTerm);
				// `Contains` is case-sensitive: only structure types containing "house" set a unit
				// count, 3 when "Center" also appears and 2 otherwise.
				if (ho.StructureType.Contains("house"))
				{
					if (ho.StructureType.Contains("Center"))
						numberOfUnits = "3";
					else numberOfUnits = "2";
				}
				numberOfFamilies = GetNumberOfFamilies(ho.Families);
				usage = GetUsageType(ho.UsageType, ho.FormType);
				// Texas DP-3 replaces the usage with month bands keyed on the mapped
				// months-owner-occupied value. For example, an owner with "10" gets "12 months per
				// year", and a tenant risk with "7" gets "7-12 months per year".
				if (ho.State == "TX" && ho.FormType.Contains("DP-3"))
				{
					if (occupancy == "Owner")
					{
						if (monthsOwnerOccupied == "10")
							usage = "12 months per year";
						else usage = "Less than 12 months per year";
					}
					else
					{
						if (monthsOwnerOccupied == "10" || monthsOwnerOccupied == "7")
							usage = "7-12 months per year";
						else usage = "0-6 months per year";
					}

				}
				// Condo and renter forms fix the structure type; other forms map the submitted
				// type.
				if (formType == "HO-6")
					structureType = "Condo";
				else if (formType == "HO-4")
					structureType = "Residential";
				else
					structureType = GetStructureType(ho.StructureType);
				roofShape = GetRoofShape(ho.RoofShape);
				foundation = GetFoundation(ho.FoundationType);
				// HO-6 passes the submitted story count through unmapped.
				if (ho.FormType.Contains("HO-6"))
					stories = ho.Stories;
				else stories = GetStories(ho.Stories);
				fireAlarm = GetFireAlarm(ho.FireAlarm);
				burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
				sprinklers = GetSprinklers(ho.Sprinklers);
				roofMaterial = GetRoofMaterial(ho.RoofMaterial);
				if (ho.underwriting.Deadbolts) deadBolts = "Yes";
				else deadBolts = "No";
				if (ho.underwriting.FireExtinguisher) fireExtinguisher = "Yes";
				else fireExtinguisher = "No";
				// Without a real purchase date, hands-free mode builds month 6 with a null day and
				// the year built as the year.
				if (!String.IsNullOrWhiteSpace(ho.PurchaseDate) && !ho.PurchaseDate.Contains("0001"))
				{
					purchaseDate = ho.PurchaseDate.Split('/');
				}
				else if (handsFree)
				{
					purchaseDate = new string[3];
					purchaseDate[0] = "6";
					purchaseDate[2] = ho.YearBuilt;
				}
				// A purchase year earlier than the year built is reset to January 1 of the year
				// built. Parse failures, or a null `purchaseDate` when not hands-free, are
				// swallowed and leave it as is.
				try
				{
					if (int.Parse(purchaseDate[2]) < int.Parse(ho.YearBuilt))
					{
						purchaseDate = new string[] { "01", "01", ho.YearBuilt };
					}
				}
				catch { }
				// Gated-community options differ for dwelling forms, then Texas, then all others,
				// checked in that order.
				if (ho.FormType.Contains("DP"))
				{
					gatedCommunity = GetGatedCommunityDP(ho.GatedCommunity);
				}
				else if (ho.State == "TX")
				{
					gatedCommunity = GetGatedCommunityTX(ho.GatedCommunity);
				}
				else
				{
					gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
				}
				electricType = GetElectricType(ho.ElectricalType);
				if (ho.CentralHeatAndAir == "Yes")
					primaryHeatType = "Central Electric Heat";
				else primaryHeatType = GetPrimaryHeatType(ho.PrimaryHeatSource);

				woodStove = "No";
				// A wood stove is reported only when the home has no primary heat source, no
				// central heat and air, and a stove count that is not "0".
				if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" && ho.PrimaryHeatSource == "None" && ho.CentralHeatAndAir == "No")
				{
					woodStove = "Yes";
					secondaryHeatType = "Wood Burning Stove";
				}
				// `age2002OrNewer` is only ever set to true here. An empty or non-numeric year, or
				// one too large for Int16, throws and is ignored.
				try
				{
					short YearBuiltIsOne = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
					if (YearBuiltIsOne >= 2002)
						age2002OrNewer = true;
				}
				catch { }
				mitigationForm = "OIR-B1-1802 Rev 01/12";
				// Hands-free runs use today's short date as the inspection date so the mitigation
				// date can be split; that split assumes a slash-separated date.
				if (handsFree && String.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
					ho.WindMitigationInspectionDate = DateTime.Now.ToShortDateString();
				if (!String.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
					mitigationDate = ho.WindMitigationInspectionDate.Split('/');
				roofCover = GetRoofCover(ho.RoofCovering);
				roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
				roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
				roofGeometry = GetRoofGeometry(ho.RoofShape);
				// Gable-end bracing is judged by the roof update year when one is given, otherwise
				// by the year built.
				if (String.IsNullOrWhiteSpace(ho.UpdateRoofYear))
					gableEndBracing = GetGableEndBracing(ho.RoofShape, ho.YearBuilt);
				else gableEndBracing = GetGableEndBracing(ho.RoofShape, ho.UpdateRoofYear);
				constructionControlId = GetWallConstruction(ho.ConstructionType);
				// Reinforced masonry is reported as poured concrete when `IsMoreThan4Stories`
				// reports a taller building.
				if (constructionControlId == "txtFLWCTPctReinforcedMasonry" && IsMoreThan4Stories(ho.Stories))
					constructionControlId = "txtFLWCTPctPouredConcrete";
				secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
				openingProtection = GetOpeningProtection(ho.OpeningProtection);
				if (ho.State == "MS" || ho.State == "SC")
				{
					IBHS = GetIBHS(ho.IBHS);
					IBHSType = ho.IBHS;
				}
				inspectorType = "HI";
				creditScore = client.AssumedCreditScore;
				coverageA = CF.GetNumbersOnly(ho.CoverageA);
				// Coverage A is raised only in hands-free mode with `IncreaseCoverageA`. HO-3 gets
				// a county minimum (for example, 180000 in Broward becomes 200000), and DP-3 gets
				// a minimum only in two counties.
				if (handsFree && IncreaseCoverageA)
				{
					if (formType == "HO-3")
					{
						try
						{
							if (ho.County == "Palm Beach" || ho.County == "Saint Lucie")
							{
								if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 300000)
									coverageA = "300000";
							}
							else if (ho.County == "Broward")
							{
								if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 200000)
									coverageA = "200000";
							}
							else if (ho.County == "Miami-dade")
							{
								if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 250000)
									coverageA = "250000";
							}
							else
							{
								if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 75000)
									coverageA = "75000";
							}
						}
						catch { }
					}
					else if (formType == "DP-3")
					{
						try
						{
							if (ho.County == "Palm Beach" || ho.County == "Saint Lucie")
							{
								if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 300000)
									coverageA = "300000";
							}
						}
						catch { }
					}
					if (formType == "HO-3" || formType == "DP-3")
					{
						try
						{
							// Then, if coverage A is under 50 per square foot, it becomes 80 per
							// square foot. For example, 150000 over 3500 sq ft is about 42.9,
							// giving 280000, which can exceed the county minimum. A zero square
							// footage makes the quotient infinite or NaN, so the value is left
							// unchanged.
							double valueToSF;
							double tmpCovA = CF.ConvertStringToDouble(coverageA);
							double tmpSqFt = CF.ConvertStringToDouble(ho.SquareFeet);
							valueToSF = tmpCovA / tmpSqFt;
							if (valueToSF < 50)
							{
								double tmpValue = tmpSqFt * 80;
								coverageA = tmpValue.ToString();
							}
						}
						catch { }
					}
				}

				// A "Custom" percentage is derived from the dollar amount relative to coverage A
				// before being mapped to an allowed percentage.
				if (ho.CoverageBPercent == "Custom")
					covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
				else covBPct = ho.CoverageBPercent;
				coverageBPct = GetCoverageBPct(covBPct);

				if (ho.CoverageCPercent == "Custom")
					covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
				else covCPct = ho.CoverageCPercent;
				coverageCPct = GetCoverageCPct(covCPct);

				// Texas keeps coverage C between 40% and 100% of coverage A. Other states apply
				// form-specific limits, and tenant risks are further held to 10000–100000, with a
				// note added when the cap is hit.
				if (ho.State == "TX")
				{
					coverageC = GetValidCoverageCTX(ho.CoverageC, coverageA);
				}
				else
				{
					if (formType == "DP-3")
						coverageC = CF.GetNumbersOnly(ho.CoverageC);
					else if (formType == "HO-4" && ho.State == "FL")
						coverageC = GetValidCoverageCHO4(ho.CoverageC);
					else if (formType == "HO-6" && ho.State != "SC")
						coverageC = GetValidCoverageCHO6(ho.CoverageC);
					else coverageC = ho.CoverageC;
					if (occupancy == "Tenant")
					{
						int tmp = CF.ConvertStringToInteger(coverageC);
						if (tmp < 10000)
							coverageC = "10000";
						else if (tmp > 100000)
						{
							addDesc += " Coverage C set to maximum allowed of $100,000 for Tenant occupied risk. ";
							coverageC = "100000";
						}
					}
				}


				if (ho.CoverageDPercent == "Custom")
				{
					string cD = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
					coverageDPct = GetCoverageDPct(cD);
				}
				else
				{
					coverageDPct = GetCoverageDPct(ho.CoverageDPercent);
				}

				coverageE = GetCoverageE(ho.CoverageE);
				if (ho.State == "TX")
				{
					priorCoverageE = GetPriorLiability(ho.PriorLiabilityLimits);
				}
				// When no prior liability limit is known it copies coverage E, except that
				// $200,000 is reported as $100,000.
				if (String.IsNullOrWhiteSpace(priorCoverageE))
				{
					priorCoverageE = coverageE;
					if (priorCoverageE == "$200,000")
						priorCoverageE = "$100,000";
				}
				coverageF = GetCoverageF(ho.CoverageF);

				// These four states use AOP and wind/hail deductibles. The wind/hail deductible is
				// based on coverage C for HO-4 and HO-6 and on coverage A otherwise, and the
				// hurricane deductible copies it.
				if (ho.State == "TX" || ho.State == "MS" || ho.State == "SC" || ho.State=="AL")
				{
					aopDeductible = GetAOPDeductibleOtherStates(ho.AllOtherPerilsDeductible, coverageA);
					if (ho.WindHailDeductible == "Excluded")
					{
						windHailDeductible = "Excluded";
					}
					else
					{
						windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6") ? coverageC : coverageA);
					}
					// AL HO-4 with a $500 wind/hail deductible reports $1,000 as the hurricane
					// deductible.
					if (ho.State == "AL" && ho.FormType.Contains("HO-4") && windHailDeductible=="$500")
						hurricaneDeductible = "$1,000";
					else hurricaneDeductible = windHailDeductible;
				}
				else
				{
					// Other states map the hurricane deductible by form. For HO-4, the AOP
					// deductible is lowered to the hurricane amount when that amount's digits are
					// smaller; for example, $500 against $1,000 makes AOP "$500".
					aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, formType, ho.County);
					if (ho.HurricaneDeductible == "Excluded")
					{
						hurricaneDeductible = "Excluded";
					}
					else if (formType == "HO-4")
					{
						hurricaneDeductible = ho.HurricaneDeductible;
						if (CF.ConvertStringToInteger(CF.GetNumbersOnly(hurricaneDeductible)) < CF.ConvertStringToInteger(CF.GetNumbersOnly(aopDeductible)))
							aopDeductible = hurricaneDeductible;
					}
					else if (formType == "HO-6")
					{
						hurricaneDeductible = GetHurricaneDeductibleHO6(ho.HurricaneDeductible, coverageA);
					}
					else
					{
						hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
					}
				}
				floor = ho.Floor;
				if (String.IsNullOrWhiteSpace(floor) && formType == "HO-4")
					floor = "1";
				fungusMold = GetFungusMold(ho.FungusMold);
				screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
				lossAssessment = GetLossAssessment(ho.LossAssessment);
				earthquakeDeductible = GetEarthQuakeDeductible(ho.EarthquakeDeductible);
				// An empty screen-coverage mapping means no screened enclosure is reported.
				if (!String.IsNullOrWhiteSpace(screenCoverage))
					screenedEnclosure = "Yes";
				else screenedEnclosure = "No";
				floodPolicy = ho.FloodPolicy ? "Yes" : "No";
				ageOfHome = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
				// In the four listed counties, HO-3, HO-6 and DP-3 homes older than 2008 need the
				// water-damage exclusion. Elsewhere it applies above 30 years for DP-3 and above
				// 40 for HO-3 and HO-6. HO-4 never gets it.
				if (ho.County == "Broward" || ho.County == "Miami-dade" || ho.County == "Palm Beach" || ho.County == "Saint Lucie")
				{
					if (((formType == "HO-3" || formType == "HO-6" || formType == "DP-3") && !CF.IsHomeSameOrNewerThanYear(ho.YearBuilt, 2008)))
					{
						addDesc += "Water Damage Exclusion Endorsement is required.  Limited Water Damage Included.";
						excludeWater = true;
					}
				}
				else if ((formType == "DP-3" && ageOfHome > 30) || ((formType == "HO-3" || formType == "HO-6") && ageOfHome > 40))
				{
					addDesc += "Water Damage Exclusion Endorsement is required.  Limited Water Damage Included.";
					excludeWater = true;
				}
				// Hands-free placeholders are applied last so all earlier logic sees the submitted
				// values.
				if (handsFree)
				{
					if (String.IsNullOrWhiteSpace(stories))
						stories = "1";
					if (String.IsNullOrWhiteSpace(floor))
						floor = "1";
					if (String.IsNullOrWhiteSpace(phoneNumber))
						phoneNumber = "5555551234";
				}
				return true;
			}
		}
		/// <summary>
		/// Values below 25%, including "Excluded", round up to 25%. The values from 30% to 75% pass
		/// through, and anything unrecognized falls back to 50%.
		/// </summary>
		private string GetCoverageCPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded":
				case "20%":
				case "25%":
					return "25%";
				case "30%":
					return "30%";
				case "35%":
					return "35%";
				case "40%":
					return "40%";
				case "45%":
					return "45%";
				case "50%":
					return "50%";
				case "55%":
					return "55%";
				case "60%":
					return "60%";
				case "65%":
					return "65%";
				case "70%":
					return "70%";
				case "75%":
					return "75%";
				default:
					return "50%";
			}
		}

		/// <summary>
		/// "Excluded" and unknown values both become 10%; the values from 20% to 30% pass through.
		/// </summary>
		private string GetCoverageDPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded":
				case "10%":
					return "10%";
				case "20%":
					return "20%";
				case "25%":
					return "25%";
				case "30%":
					return "30%";
				default:
					return "10%";
			}
		}

		/// <summary>
		/// Limits are bucketed upward or downward to $5,000 or $10,000. Empty or $0 means none, and
		/// any other value, including null, defaults to $5,000.
		/// </summary>
		private string GetLossAssessment(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "$0":
					return "";
				case "$1,000":
				case "$2,000":
				case "$3,000":
				case "$4,000":
				case "$5,000":
					return "$5,000";
				case "$10,000":
				case "$15,000":
				case "$20,000":
				case "$25,000":
					return "$10,000";
				default:
					return "$5,000";
			}
		}

		/// <summary>
		/// Only the listed percentages pass through; any other value means no earthquake
		/// deductible.
		/// </summary>
		private string GetEarthQuakeDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "5%":
					return "5%";
				case "10%":
					return "10%";
				case "15%":
					return "15%";
				case "20%":
					return "20%";
				case "25%":
					return "25%";
				case "":
					return "";
			}
			return "";
		}
		/// <summary>
		/// Clamps HO-4 contents to 10000–100000. An in-range or non-numeric input is returned in
		/// its original format, not as digits.
		/// </summary>
		private string GetValidCoverageCHO4(string CoverageC)
		{
			try
			{
				double tmpCovC = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));
				if (tmpCovC < 10000)
				{
					return "10000";
				}
				if (tmpCovC > 100000)
				{
					return "100000";
				}
			}
			catch { }
			return CoverageC;
		}
		/// <summary>
		/// Clamps HO-6 contents to 25000–150000. An in-range or non-numeric input is returned
		/// unchanged.
		/// </summary>
		private string GetValidCoverageCHO6(string CoverageC)
		{
			try
			{
				double tmpCovC = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));
				if (tmpCovC < 25000)
				{
					return "25000";
				}
				if (tmpCovC > 150000)
				{
					return "150000";
				}
			}
			catch { }
			return CoverageC;
		}
		/// <summary>
		/// Works with C as a percentage of A. For example, C 50000 on A 200000 is 25%, so it
		/// returns 40% of A rounded up (80000); above 100% it returns A; otherwise, or on a parse
		/// error, it returns C as given.
		/// </summary>
		private string GetValidCoverageCTX(string CovC, string CovA)
		{
			try
			{
				double tmpPct = (Convert.ToDouble(CF.GetNumbersOnly(CovC)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100);
				if (tmpPct < 40)
				{
					double tmpCov = (Convert.ToDouble(CF.GetNumbersOnly(CovA)) * .4);
					return CF.RoundUpToNextWholeNumber(tmpCov.ToString());
				}
				else if (tmpPct > 100)
				{
					return CovA;
				}
			}
			catch { }
			return CovC;
		}
		/// <summary>
		/// $5,000 rounds up to $10,000, the other listed amounts pass through, and anything else
		/// returns empty, which later means no screened enclosure.
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			switch (Submitted)
			{
				case "$5,000":
				case "$10,000":
					return "$10,000";
				case "$15,000":
					return "$15,000";
				case "$20,000":
					return "$20,000";
				case "$25,000":
					return "$25,000";
				case "$30,000":
					return "$30,000";
				case "$40,000":
					return "$40,000";
				case "$50,000":
					return "$50,000";
				default:
					return "";
			}
		}

		/// <summary>
		/// HO-3 forms use the "$x/50,000" label while other forms repeat the dollar sign. $0,
		/// $10,000 and unknown values give no endorsement.
		/// </summary>
		private string GetFungusMold(string Submitted)
		{
			if (ho.FormType.Contains("HO-3"))
			{
				switch (Submitted)
				{
					case "$0":
					case "$10,000":
						return "";
					case "$25,000":
						return "$25,000/50,000";
					case "$50,000":
						return "$50,000/50,000";
					default:
						return "";
				}
			}
			switch (Submitted)
			{
				case "$0":
				case "$10,000":
					return "";
				case "$25,000":
					return "$25,000/$50,000";
				case "$50,000":
					return "$50,000/$50,000";
				default:
					return "";
			}
		}
		/// <summary>
		/// Texas rounds to 10% or 25%. Other states pass the listed values through, except that AL
		/// raises 1% (and "Excluded") to 2% and 5% to 10%. The default is 2%.
		/// </summary>
		private string GetCoverageBPct(string Submitted)
		{
			if (ho.State == "TX")
			{
				switch (Submitted)
				{
					case "0% - Excluded":
						return "10%";
					case "1%":
					case "2%":
					case "5%":
					case "10%":
						return "10%";
					case "15%":
					case "20%":
						return "25%";
					default:
						return "10%";
				}
			}
			switch (Submitted)
			{
				case "0% - Excluded":
				case "1%":
					return ho.State == "AL" ? "2%" : "1%";
				case "2%":
					return "2%";
				case "5%":
					return ho.State == "AL" ? "10%" : "5%";
				case "10%":
					return "10%";
				case "15%":
					return "15%";
				case "20%":
					return "20%";
				default:
					return "2%";
			}
		}
		/// <summary>
		/// Flat-dollar deductibles and 1% map to 2%, 3% maps to 5%, and unknown values default to
		/// 2%.
		/// </summary>
		private string GetHurricaneDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "Excluded":
					return "Excluded";
				case "$500":
				case "$1,000":
				case "1%":
				case "2%":
					return "2%";
				case "3%":
				case "5%":
					return "5%";
				case "10%":
					return "10%";
				default:
					return "2%";
			}
		}
		/// <summary>
		/// For HO-6, a percentage is turned into dollars on coverage A and bucketed. For example,
		/// 2% of 100000 is 2000, giving "$2,500". A value that cannot be parsed falls through to
		/// "$1,000".
		/// </summary>
		private string GetHurricaneDeductibleHO6(string Submitted, string CoverageA)
		{
			switch (Submitted)
			{
				case "Excluded":
					return "Excluded";
				case "$500":
					return "$500";
				case "$1,000":
					return "$1,000";
				default:
					try
					{
						double covA = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
						double pct = Convert.ToDouble(CF.GetNumbersOnly(Submitted));
						double dol = covA * pct / 100;
						if (dol <= 500)
							return "$500";
						if (dol <= 1000)
							return "$1,000";
						if (dol <= 2500)
							return "$2,500";
						return "$5,000";
					}
					catch { }
					break;
			}
			return "$1,000";
		}

		/// <summary>
		/// Rounds a flood deductible down to the nearest of $500, $1,000, $2,500 or $5,000,
		/// defaulting to $1,000.
		/// </summary>
		private string GetFloodDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "$500":
					return "$500";
				case "$1,000":
				case "$1,250":
				case "$1,500":
				case "$2,000":
					return "$1,000";
				case "$2,500":
				case "$3,000":
				case "$3,500":
				case "$4,000":
				case "$4,500":
					return "$2,500";
				case "$5,000":
					return "$5,000";
				default:
					return "$1,000";
			}
		}
	}
}
