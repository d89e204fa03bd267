/*
 * Turns one client's homeowner quote data (client and ho) into the field values and labels that
 * the Bankers quoting site automation enters. CarrierSpecificTranslator runs top to bottom and
 * fills many shared class fields. Most of them come from small Get helpers that map the quote
 * system's choice strings onto the site's wording. SetCoverages works on the rounded coverageA and
 * may replace coverageB, so it has to run after those two are assigned. Some fields are only ever
 * set to true, or only set in hands-free mode, so they keep any value they held before the call.
 * Notes for the agent are added to pqMessages and addDesc.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using CyviRix;
using CyviRix.EllaNia;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support;
using OpenQA.Selenium.Interactions;
using Newtonsoft.Json;

namespace CyviRix
{
	public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
	{
        /// <summary>
        /// Fills every translated field in one pass and always returns true. Later steps read
        /// values set by earlier ones (coverageA, policyEffectiveDate, allOtherPerils, the wind
        /// fields), so moving a step can change results.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // In hands-free runs that are not limited to one package, the package name is cleared
            // and the package run is turned on.
            if (handsFree && !onePackageOnly)
            {
                bankersPackage = "";
                runPackage = true;
            }


            // Only the first character of the middle name is kept; null or empty gives an empty
            // initial.
            if (client.NameMiddle != null && client.NameMiddle.Length > 0)
                middleInitial = client.NameMiddle.Substring(0, 1);
            else
                middleInitial = "";
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // Florida forms without a "3" go to the HO4/HO6 portal. Florida forms with a "3" fail
            // this test and fall into the next branch with every state except SC. An SC form
            // without "HO-3" matches no branch, so product and portalLink keep their earlier
            // values.
            if (ho.State == "FL" && !ho.FormType.Contains("3"))
            {
                product = "Homeowners";
                portalLink = "Florida HO4/HO6 Quoting Portal";
            }
            else if (ho.State != "SC")
            {
                // Outside SC, a DP-3 form is quoted as Dwelling Fire and any other form as
                // Pristine Homeowners, but the portal link is the same in both cases.
                if (ho.FormType.Contains("DP-3"))
                    product = "Dwelling Fire";
                else
                    product = "Pristine Homeowners";
                portalLink = "Pristine Homeowners";
            }
            else if (ho.State == "SC" && ho.FormType.Contains("HO-3"))
            {
                product = "Pristine Homeowners";
                portalLink = "Pristine Homeowners";
            }
            formType = GetFormType(ho.FormType);
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // When CF reports an effective date more than 30 days away, the date is replaced with
            // today plus 30 days. The format stays MM/dd/yyyy, which the fixed substrings below
            // depend on.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            // The code reads the day from positions 3–4, the two-digit month from positions 0–1
            // (turned into a name by GetMonth) and the year from the last four characters, so the
            // string must be in MM/dd/yyyy form.
            day = policyEffectiveDate.Substring(3, 2);
            month = GetMonth(policyEffectiveDate.Substring(0, 2));
            year = policyEffectiveDate.Substring(policyEffectiveDate.Length - 4);
            if (handsFree && IncreaseCoverageA)
                coverageA = GetIncreasedCoverageA(ho);
            else
                coverageA = ho.CoverageA;
            // Currency signs and commas are removed before rounding, so "$245,300" becomes
            // "245300" before CF.RoundUp is called with a step of 1000.
            coverageA = coverageA.Replace("$", "").Replace(",", "");
            coverageA = CF.RoundUp(coverageA, 1000);
            coverageB = ho.CoverageB;
            // Must run after coverageA is rounded and coverageB is seeded, because SetCoverages
            // reads coverageA and may overwrite coverageB.
            SetCoverages();
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // In North Carolina, a coverage E above 200000 forces coverage F to 5000, whatever
            // GetCoverageF returned.
            if (ho.State == "NC" && CF.ConvertStringToInteger(coverageE) > 200000)
                coverageF = "5000";
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // The AOP deductible is only translated for SC, NC and LA. In other states
            // allOtherPerils keeps its earlier value, and GetHurricaneZone reads it further down.
            if ((ho.State == "SC"  || ho.State == "NC") || ho.State == "LA")
            {
                allOtherPerils = GetAOPDeductibleSC(ho.AllOtherPerilsDeductible);
            }
            // waterBackUp is only assigned when water backup was chosen. Otherwise it keeps
            // whatever it held before.
            if (ho.WaterBackup == true)
                waterBackUp = GetWaterBackup(ho.WaterBackupAmount);
            fungusMold = GetFungusMold(ho.FungusMold);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            priorLiability = GetPriorLiability(ho.PriorLiabilityLimits);
            // When the browser is the Chrome automation, the prior-liability text has its
            // surrounding whitespace trimmed.
            if (browser as AutomateChrome != null)
                priorLiability = priorLiability.Trim();
            waterSource = SetWaterSource();
            hydrantDistance = GetHydrantDistance(ho.FireHydrant);
            // Each discount is true only for the exact text "Rep to Central Station". Any other
            // alarm value gives false.
            burglarAlarmDiscount = ho.BurglarAlarm == "Rep to Central Station" ? true : false;
            fireAlarmDiscount = ho.FireAlarm == "Rep to Central Station" ? true : false;
            securityDiscount = GetGatedCommunitySC(ho.GatedCommunity);
            sprinklerId = GetSprinklers(ho.Sprinklers);
            stories = GetStories(ho.Stories);
            floor = ho.Floor;
            // A blank floor or floor "0" is sent as floor "1".
            if (string.IsNullOrWhiteSpace(floor) || floor == "0")
                floor = "1";
            kitchen = GetKitchens(ho.Kitchen1Type);
            // The test is only against the empty string, so a null co-applicant first name also
            // gives "I".
            if (client.CoApplicantNameFirst != "")
                coApplicantApplicable = "I";
            else
                coApplicantApplicable = "N";
            if (client.Occupation == "Retired" || client.Industry == "Retired")
                retire = "Y";
            else
                retire = "N";
            if (client.CoApplicantOccupation == "Retired" || client.CoApplicantIndustry == "Retired")
                retireCoApplicant = "Y";
            else
                retireCoApplicant = "N";
            if (client.International == true)
                foreigncountry = "Y";
            else
                foreigncountry = "N";
            if (ho.BillTo == "Insured Full Pay")
                paidInFull = "Y";
            else
                paidInFull = "N";
            addresstype = "N";
            occupancy = GetOccupancy(ho.UsageType);
            creditScore = GetCreditScore(client.AssumedCreditScore);
            occupancyUse = GetUsageType(ho.UsageType);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            martialStatusCoApplicant = GetMaritalStatus(client.CoApplicantMaritalStatus);
            // The roof counts as installed in 2002 or later when age2002OrNewer is already set or
            // the digits of YearBuilt are 2002 or more. Otherwise the roof update year decides,
            // and with no update year the answer is "N". Convert.ToInt32 throws on a non-numeric
            // UpdateRoofYear.
            if (age2002OrNewer || CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.YearBuilt)) >= 2002)
                roofInstalledYear = "Y";
            else if(!String.IsNullOrEmpty(ho.UpdateRoofYear))
            {
                if (Convert.ToInt32(ho.UpdateRoofYear) >= 2002)
                    roofInstalledYear = "Y";
                else
                    roofInstalledYear = "N";
            }
            else
            {
                roofInstalledYear = "N";
            }
            hurricaneProtection = GetOpeningProtection(ho.OpeningProtection);
            // HO-6 forms are always sent as a Condominium. Other forms map from the structure
            // type.
            if (ho.FormType.Contains("HO-6"))
                buildingType = "Condominium";
            else
                buildingType = GetStructureType(ho.StructureType);
            construction = GetConstruction(ho.Construction);
            if (ho.State == "TX")
            {
                // In Texas, poured-concrete roof materials are sent as "other roof" instead of the
                // translated roof shape.
                if (ho.RoofMaterial == "Superior Construction w/Poured Concrete" || ho.RoofMaterial == "Poured Concrete")
                    roofShape = "other roof";
                else
                    roofShape = GetRoofShape(ho.RoofShape);
            }
            else
            {
                roofShape = GetRoofShape(ho.RoofShape);
            }
            // Outside SC and NC, a reinforced concrete roof deck overrides the roof material
            // (Florida has its own wording) and the roof-to-wall connection. Every other case
            // translates both from the submitted values.
            if (ho.RoofDeckAttachment == "Reinforced Concrete Roof Deck" && ho.State != "SC" && ho.State != "NC")
            {
                if (ho.State == "FL")
                    roofMaterial = "reinforced concrete roof";
                else
                    roofMaterial = "other";
                roofWallConnection = "Reinforced Concrete";
            }
            else
            {
                roofMaterial = GetRoofMaterial(ho.RoofMaterial);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            }
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            foundationType = GetFoundation(ho.FoundationType);
            qualityGrade = GetQualityGrade(ho.QualityGrade);
            swimmingPoolType = GetPoolType(ho.Pool);
            if (ho.UnderConstruction)
                dwellingConstruction = "Y";
            else
                dwellingConstruction = "N";
            monthsOccupiedPerYear = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
            // Square footage picks a size bucket. For example, 350 is not under 200 but is under
            // 500, so it becomes "Medium - 300 sq ft". Blank or non-numeric input gives "None".
            if (!string.IsNullOrEmpty(ho.ScreenedEnclosureSquareFeet) && CF.IsNumeric(ho.ScreenedEnclosureSquareFeet))
            {
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)) < 200)
                    screenedPool = "Small - 150 sq ft";
                else if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)) < 500)
                    screenedPool = "Medium - 300 sq ft";
                else
                    screenedPool = "Large - 600 sq ft";
            }
            else
            {
                screenedPool = "None";
            }
            screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            garageCapacity = GetGarageSize(ho.GarageList);
            // The garage capacity choice is turned into a square-foot string first, and that
            // string is then mapped to the site's garage size option.
            var garageString = CF.GarageCapacityToSqFt(garageCapacity);
            attachedGarageSize = GetGarageCapacity(garageString);
            // With no water heater year, the year built is used instead.
            if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
                waterHeaterYear = ho.WaterHeaterYear;
            else
                waterHeaterYear = ho.YearBuilt;
            // Florida judges wind exclusion by the hurricane deductible and every other state by
            // the wind/hail deductible.
            if (ho.State == "FL" ? ho.HurricaneDeductible == "Excluded" : ho.WindHailDeductible == "Excluded")
                excludeWind = "Y";
            else excludeWind = "N";
            if (ho.State == "FL") {
                // In Florida, wind can also be excluded by county alone, or by county plus
                // distance to the coast. windExcluded is only ever set to true here and never
                // reset.
                if (windExcludedCounties.Contains(ho.County)) {
                    windExcluded = true;
                    excludeWind = "Y";
                }
                if (!string.IsNullOrWhiteSpace(ho.MilesToCoast)) {
                    // Only digits and the decimal point are kept from miles-to-coast. For example,
                    // 3.5 miles fails the 2-mile test and is excluded only if the county is on the
                    // 5-mile list.
                    double mtc = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(ho.MilesToCoast));
                    if (mtc <= 2 && windExcludedCounties2MTC.Contains(ho.County)) {
                        windExcluded = true;
                        excludeWind = "Y";
                    } else if (mtc <= 5 && windExcludedCounties5MTC.Contains(ho.County)) {
                        windExcluded = true;
                        excludeWind = "Y";
                    }
                }
                // When county rules exclude wind but the agent did not pick an excluded hurricane
                // deductible, a note is added to the description.
                if (windExcluded && ho.HurricaneDeductible != "Excluded") {
                    addDesc += " X-Wind.";
                }
            }
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // The risk and mailing addresses are compared after trimming and lower-casing. Only
            // when they differ is a mailing reason chosen, based on primary or other usage.
            if (ho.Address.Trim().ToLower() == client.Address.Trim().ToLower())
                isMailingAddressSame = "Y";
            else
            {
                isMailingAddressSame = "N";
                if (ho.UsageType == "Primary")
                    mailingReason = "Billing Purposes";
                else
                    mailingReason = "Secondary/Seasonal";
            }
            if (ho.WithinCityLimits)
                citylimits = "Y";
            else
                citylimits = "N";
            unitsFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            // Hands-free runs default an unmapped firewall unit count to "01".
            if (handsFree && string.IsNullOrEmpty(unitsFirewall))
                unitsFirewall = "01";
            numberOfFamilies = GetNumberOfFamilies(ho.Families);
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                swimmingPoolPremises = "Y";
            else
                swimmingPoolPremises = "N";
            // The foundation is translated a second time here, and only the exact "Open
            // Foundation" result counts as open.
            if (GetFoundation(ho.FoundationType) == "Open Foundation")
                dwellingOpenFoundation = "Y";
            else
                dwellingOpenFoundation = "N";
            // A wood-burning stove counts only when the stove count, as digits, is not "0".
            if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                woodburningStove = "Y";
            else
                woodburningStove = "N";
            // The roof counts as impact-resistant only when the text contains "Class".
            if (!String.IsNullOrEmpty(ho.ImpactResistantRoof) && ho.ImpactResistantRoof.Contains("Class"))
                impactResistantRoof = "Y";
            else
                impactResistantRoof = "N";
            // When claims are reported, the claim list is fetched for this agency and client and
            // then summarised by GetClaims. With no claims reported, the home is claim free.
            if (ho.Claims == "Yes")
                claimFree = GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                claimFree = "Y";
            // A home counts as a new purchase only when flagged "Yes" and CF reports no more than
            // 365 days since the purchase date.
            if (ho.NewPurchase == "Yes" && !(CF.GetDaysDifferenceFromDate(ho.PurchaseDate) > 365))
                newHomePurchase = "Y";
            else
                newHomePurchase = "N";
            // Hillsborough and Pinellas quotes that are not new purchases get an agent message.
            // The translation still continues.
            if ((ho.County == "Hillsborough" || ho.County == "Pinellas") && newHomePurchase != "Y")
            {
                pqMessages += "For Bankers, Quotes in " + ho.County + " county must coincide with the purchase of the home.\r\n";
            }
            // For Florida HO-3, when CF reports a positive difference between purchase date and
            // effective date, the effective date is sent as the purchase date.
            if (ho.State == "FL" && ho.FormType.Contains("HO-3") && CF.GetDaysDifferenceBetweenDates(ho.PurchaseDate, policyEffectiveDate) > 0)
                purchaseDate = policyEffectiveDate;
            else
                purchaseDate = ho.PurchaseDate;
            if (ho.RoofMaterial == "Metal" || ho.Construction == "Aluminum Siding")
                metalSidingRoof = "Y";
            else
                metalSidingRoof = "N";
            // Full and half bath counts are added as whole numbers, so "2" full and "1" half give
            // "3", which GetBathCount then maps. If a count is blank or non-numeric, that part is
            // skipped.
            if (!string.IsNullOrEmpty(ho.FullBathCount) && CF.IsNumeric(ho.FullBathCount))
            {
                bathCount = Convert.ToString(Convert.ToDecimal(ho.FullBathCount));
            }
            if (!string.IsNullOrEmpty(ho.HalfBathCount) && CF.IsNumeric(ho.HalfBathCount))
            {
                bathCount2 = Convert.ToString(Convert.ToDecimal(ho.HalfBathCount));
                bathCount = Convert.ToString(Convert.ToDecimal(bathCount) + Convert.ToDecimal(bathCount2));
            }
            bathCount = GetBathCount(bathCount);
            attachedCoveredPorch = "N";
            openCoveredPorchSqFt = "";
            // PorchDeckPatio is a '*'-separated list. The first entry containing "Porch" is kept
            // and ends the loop. A "Patio" entry before it only affects the different-roof flag.
            string[] PorchDecks = ho.PorchDeckPatio.Split('*');
            foreach (string pd in PorchDecks)
            {
                if (pd.Contains("Porch"))
                {
                    attachedCoveredPorch = "Y";
                    openCoveredPorchSqFt = openCoveredPorchSqFt + pd + "*";
                    if (ho.PorchRoofDifferent)
                    {
                        coveredPorchDifferent = true;
                    }
                    break;
                }
                else if (pd.Contains("Patio"))
                {
                    if (ho.PorchRoofDifferent)
                    {
                        coveredPorchDifferent = true;
                    }
                }
            }
            // The trailing '*' added in the loop is removed before the porch text is mapped.
            openCoveredPorch = GetPorches(openCoveredPorchSqFt.TrimEnd('*'));
            protectivePackageDiscount = false;
            // The protective package discount needs deadbolts, a fire extinguisher and one of the
            // three listed fire alarm types.
            if (ho.underwriting.Deadbolts && ho.underwriting.FireExtinguisher && (ho.FireAlarm == "Smoke Alarm" || ho.FireAlarm == "Local Fire Alarm" || ho.FireAlarm == "Rep to Central Station"))
                protectivePackageDiscount = true;
            // sprinklerId is assigned a second time from the same input, giving the same result as
            // the earlier assignment.
            sprinklerId = GetSprinklers(ho.Sprinklers);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // fireBurglarAlarmProtection is only ever set to true here. When both alarms map to
            // blank, it keeps its earlier value.
            if (!string.IsNullOrWhiteSpace(fireAlarm) || !string.IsNullOrWhiteSpace(burglarAlarm))
                fireBurglarAlarmProtection = true;
            if (ho.CurrentlyInsured == "Yes")
                priorHomeownersIns = "Y";
            else
                priorHomeownersIns = "N";
            // Any roof material containing "Shingle" counts as shingles.
            if (ho.RoofMaterial.Contains("Shingle"))
                shingles = "Y";
            else
                shingles = "N";
            // The roof update date is always built as January 1 of the update year, even when that
            // year is blank.
            updateRoofDate = "01/01/" + ho.UpdateRoofYear;
            // A roof update year later than the year built marks the home as renovated. Plumbing,
            // electrical and heating count only when their year is present and differs from the
            // year built.
            if (CF.ConvertStringToInteger(ho.UpdateRoofYear) - CF.ConvertStringToInteger(ho.YearBuilt) > 0 )
            {
                renovations = true;
            }
            if(!String.IsNullOrEmpty(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt)
            {
                updatePlumbingDate = "01/01/" + ho.UpdatePlumbingYear;
                renovations = true;
            }
            if (!String.IsNullOrEmpty(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt)
            {
                updateElectricalDate = "01/01/" + ho.UpdateElectricalYear;
                renovations = true;
            }
            if (!String.IsNullOrEmpty(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt)
            {
                updateHeatingDate = "01/01/" + ho.UpdateHeatingYear;
                renovations = true;
            }
            // NC and SC map law-and-ordinance through the state table. Elsewhere, a blank value
            // gives "0", Texas always gets "25 Percent", and other states pass the submitted text
            // through.
            if (ho.State == "NC" || ho.State == "SC")
            {
                OrdinancePercent = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            }
            else
            {
                if (string.IsNullOrEmpty(ho.AdditionalLawOrdinance))
                {
                    OrdinancePercent = "0";
                }
                else
                {
                    if (ho.State == "TX")
                        OrdinancePercent = "25 Percent";
                    else
                        OrdinancePercent = ho.AdditionalLawOrdinance;
                }
            }
            // Reads hurricaneDeductible, which this method does not assign, together with
            // allOtherPerils from above.
            hurricaneDeductibleOption = GetHurricaneZone(hurricaneDeductible, allOtherPerils);
            if (CF.IsNumeric(ho.YearBuilt))
                yearBuilt = Convert.ToInt16(ho.YearBuilt);
            occupation = GetIndustry(client.Industry);
            coAppOccupation = GetIndustry(client.CoApplicantIndustry);
            if (client.CreditPermission == "Yes")
                runCredit = "Y";
            else
                runCredit = "N";
            // age2002OrNewer is only set to true here, never false. Non-numeric or out-of-range
            // years make Convert.ToInt16 throw, and the empty catch ignores this.
            try
            {
                int Testing = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
                if (Testing >= 2002)
                    age2002OrNewer = true;
            }
            catch
            {
            }
            // The roof year is the update year when it is numeric, otherwise the year built. When
            // neither is numeric, yearRoof is left unchanged.
            if (CF.IsNumeric(ho.UpdateRoofYear))
                yearRoof = Convert.ToInt16(ho.UpdateRoofYear);
            else if (CF.IsNumeric(ho.YearBuilt))
                yearRoof = Convert.ToInt16(ho.YearBuilt);
            // NC and SC derive the building-code standard from the roof update year. Other states
            // use the roof covering, and any home built in 2002 or later is overridden with the
            // newer-homes value.
            if (ho.State == "NC" || ho.State == "SC")
            {
                roofFBCStandards = GetSCBC(ho.UpdateRoofYear);
            }
            else
            {
                roofFBCStandards = GetFBC(ho.RoofCovering);
                if (age2002OrNewer)
                    roofFBCStandards = "Newer Homes Built with 1994/2002 FBC";
            }
            // When no terrain is given, it is calculated from county and miles to coast and
            // prefixed with "Exposure " before being mapped. Counties containing Miami or Broward
            // are then forced to the high-velocity hurricane zone.
            if (String.IsNullOrEmpty(ho.Terrain))
            {
                terrain = CF.TerrainCalculation(ho.County, ho.MilesToCoast);
                terrain = "Exposure " + terrain;
            }
            else
            {
                terrain = ho.Terrain;
            }
            terrain = GetTerrain(terrain);
            if (ho.County.Contains("Miami") || ho.County.Contains("Broward"))
                terrain = "Hvhz - High Velocity Hurr Zone - Dade Or Broward Cty";
            windSpeed = GetWindDesign(ho.WindSpeedDesign);
            windowGarageDoorProtection = GetDoorProtection(ho.OpeningProtection);
            // Runs only after every wind-mitigation field above has been assigned.
            RaiseWindMitValuesToDefault();
            dateOfBirth = client.DateOfBirth;
            coApplicantDateOfBirth = client.CoApplicantDateOfBirth;
            // The phone number falls back from cell, to main, to the alternate number.
            phoneNumber = client.PhoneCell;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneNumber;
            if (string.IsNullOrWhiteSpace(phoneNumber))
                phoneNumber = client.PhoneNumberAlt;
            if (handsFree)
            {
                // Hands-free runs need complete data, so blank values are filled with fixed
                // defaults. A birth date containing "0001" (the default DateTime year) is treated
                // as missing.
                if (string.IsNullOrEmpty(dateOfBirth) || client.DateOfBirth.Contains("0001"))
                    dateOfBirth = "01/01/1970";
                try
                {
                    // Fewer than 10 digits, or a leading 0, gives the placeholder number. More
                    // than 10 digits keeps the first 13 characters. For example, "+15555555555"
                    // has 11 digits but only 12 characters, so Substring throws and the catch sets
                    // the placeholder.
                    if (string.IsNullOrEmpty(phoneNumber) || CF.GetNumbersOnly(phoneNumber).Length < 10 || CF.GetNumbersOnly(phoneNumber).Substring(0, 1) == "0")
                        phoneNumber = "(555) 555-5555";
                    else if (!string.IsNullOrEmpty(phoneNumber) && CF.GetNumbersOnly(phoneNumber).Length > 10)
                        phoneNumber = phoneNumber.Substring(0, 13);
                }
                catch
                {
                    phoneNumber = "(555) 555-5555";
                }
                // Marital status defaults depend on whether a co-applicant last name exists. With
                // a co-applicant, both people default to Married, and the co-applicant birth date
                // gets a default.
                if (string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    if (string.IsNullOrEmpty(maritalStatus))
                        maritalStatus = "Single";
                }
                else
                {
                    if (string.IsNullOrEmpty(maritalStatus))
                        maritalStatus = "Married";
                    if (string.IsNullOrEmpty(martialStatusCoApplicant))
                        martialStatusCoApplicant = "Married";
                    if (string.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                        coApplicantDateOfBirth = "01/01/1970";
                }
                if (string.IsNullOrEmpty(kitchen))
                    kitchen = "Medium - 11' x 10'";
                if (string.IsNullOrEmpty(bathCount))
                    bathCount = "1 Bath";
                // currentCarrier is only assigned in hands-free runs. A prior insured with no
                // carrier name gets "Unknown".
                if (priorHomeownersIns == "Y" && String.IsNullOrEmpty(ho.CurrentCarrier))
                    currentCarrier = "Unknown";
                else
                    currentCarrier = ho.CurrentCarrier;
            }
            return true;
        }
        #region Carrier Specific Helper Subs _________________________________________________________
        /// <summary>
        /// Maps the earthquake deductible percentage. SC turns 5% into "05%" and caps 15–25% at
        /// "10%". Other states accept only 5% and 10%. Anything else, including "No Coverage",
        /// gives an empty string.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            if (ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "No Coverage":
                        return "";
                    case "5%":
                        return "05%";
                    case "10%":
                        return "10%";
                    case "15%":
                        return "10%";
                    case "20%":
                        return "10%";
                    case "25%":
                        return "10%";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                        return "";
                    case "No Coverage":
                        return "";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Sets the coverage B, C and D amounts and percentages from coverageA, which must already
        /// be rounded. TX, SC and NC share one rule set, and all other states use another.
        /// </summary>
        private void SetCoverages()
        {
            if ((ho.State == "TX" || ho.State == "SC") || ho.State == "NC")
            {
                // A custom or blank percentage is derived by CF from the coverage amounts.
                // Otherwise the chosen percentage is used as it is.
                if (ho.CoverageBPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageBPercent))
                {
                    covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                }
                else
                {
                    covBPct = ho.CoverageBPercent;
                }
                try
                {
                    // A B percentage under 10 is raised to 10%, and coverage B becomes a tenth of
                    // A by integer division: A of 300000 gives "30000" before rounding. int.Parse
                    // throws on a percent with no digits, and the empty catch skips the
                    // adjustment.
                    if (int.Parse(CF.GetNumbersOnly(covBPct)) < 10)
                    {
                        covBPct = "10%";
                        coverageB = CF.RoundUp((CF.ConvertStringToInteger(coverageA) / 10).ToString(), 1000);
                    }
                }
                catch
                {
                    ;
                }
                // The display label is built before covBPct is reduced to digits only.
                coverageBPct = GetCoverageBPct(covBPct);
                covBPct = CF.GetNumbersOnly(covBPct);
                if (ho.CoverageCPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageCPercent))
                {
                    covCPct = CF.GetNumbersOnly(CF.GetCoverageCPercent(coverageA, ho.CoverageC));
                }
                else
                {
                    covCPct = CF.GetNumbersOnly(ho.CoverageCPercent);
                }
                // DP-3 forms cap the C percentage at 50.
                if (ho.FormType.Contains("DP-3") && CF.ConvertStringToInteger(covCPct) > 50)
                    covCPct = "50";
                // An excluded C is labelled "Excluded". Every other value becomes the number
                // followed by " Percent", in Texas and elsewhere alike.
                if (ho.CoverageCPercent == "0% - Excluded")
                {
                    coverageCPct = "Excluded";
                }
                else
                {
                    if (ho.State == "TX")
                        coverageCPct = covCPct + " Percent";
                    else
                        coverageCPct = covCPct + " Percent";
                }
                // Coverage C is computed from the chosen percentage of A, unless the percentage is
                // custom or blank, in which case the submitted amount is used.
                if (!String.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                    coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                else
                    coverageC = ho.CoverageC;
                coverageC = CF.RoundUp(coverageC, 1000);
                // NC with optional personal property replacement cost raises C to at least 40% of
                // A. For example, A of 250000 raises a lower C to "100000". This happens after
                // rounding, so the result is not rounded again.
                if (ho.State == "NC" && ho.OptionalPersonalPropertyReplacementCost && CF.ConvertStringToInteger(coverageC) < (CF.ConvertStringToInteger(coverageA) * 0.40))
                    coverageC = (CF.ConvertStringToInteger(coverageA) * 0.40).ToString();

                if (ho.CoverageDPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageDPercent))
                    covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                else
                    covDPct = ho.CoverageDPercent;
                coverageDPct = GetCoverageDPct(covDPct);
            }
            else
            {
                // Outside TX, SC and NC, B and C start the same way, but no 10% floor is applied
                // to B.
                if (ho.CoverageBPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageBPercent))
                {
                    covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                }
                else
                {
                    covBPct = ho.CoverageBPercent;
                }
                coverageBPct = GetCoverageBPct(covBPct);
                covBPct = CF.GetNumbersOnly(covBPct);
                if (!String.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                    coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                else
                    coverageC = ho.CoverageC;
                coverageC = CF.RoundUp(coverageC, 1000);
                // HO-3 raises C to at least 30% of A, so A of 200000 needs at least 60000 before
                // rounding up. HO-6 raises C to 25000 and notes it in the description.
                if (ho.FormType.Contains("HO-3"))
                {
                    if (!string.IsNullOrWhiteSpace(coverageA))
                    {
                        double mincovc = (CF.ConvertStringToDouble(coverageA) * 0.30);
                        if (CF.ConvertStringToDouble(coverageC) < mincovc)
                            coverageC = CF.RoundUp(mincovc.ToString(), 1000);
                    }
                }
                else if (ho.FormType.Contains("HO-6"))
                {
                    if (CF.ConvertStringToDouble(coverageC) < 25000)
                    {
                        coverageC = "25000";
                        addDesc += "25K min Cov C. ";
                    }
                }

                // The C percentage is recalculated from the adjusted coverageC when custom or
                // blank, so the percentage follows any minimum applied above.
                if (ho.CoverageCPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageCPercent))
                    covCPct = CF.GetNumbersOnly(CF.GetCoverageCPercent(coverageA, coverageC));
                else
                    covCPct = CF.GetNumbersOnly(ho.CoverageCPercent);

                // A C percentage of 20 or 25 is sent as 30.
                if (covCPct == "20" || covCPct == "25")
                    covCPct = "30";

                if (ho.CoverageDPercent == "Custom" || string.IsNullOrEmpty(ho.CoverageDPercent))
                    covDPct = CF.GetNumbersOnly(CF.GetCoverageDPercent(coverageA, ho.CoverageD));
                else
                    covDPct = CF.GetNumbersOnly(ho.CoverageDPercent);
                // A D percentage of 0, or of 10 on forms without "3", is sent as 20.
                if (covDPct == "0" || (covDPct == "10" && !ho.FormType.Contains("3")))
                    covDPct = "20";

                // Coverage D is recalculated at 20% of A when its percentage is under 20.
                // Otherwise the submitted D amount is kept.
                double coverageD_sqootage;
                if (string.IsNullOrEmpty(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                    coverageD_sqootage = CF.ConvertStringToDouble(CF.GetNumbersOnly(CF.GetCoverageDPercent(coverageA, ho.CoverageD)));
                else
                    coverageD_sqootage = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.CoverageDPercent));

                if (coverageD_sqootage < 20.0)
                    coverageD = CF.GetCoverageDFromPercent(coverageA, "20%");
                else
                    coverageD = ho.CoverageD;
            }
        }
        /// <summary>
        /// Called only for NC and SC. SC raises 10% to 15% and caps 50% at 25%. NC drops 10% to
        /// blank and maps both 25% and 50% to "25 Percent". Unknown values give blank.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            if (ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "10%":
                        return "15%";
                    case "25%":
                        return "25%";
                    case "50%":
                        return "25%";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "10%":
                        return "";
                    case "25%":
                        return "25 Percent";
                    case "50%":
                        return "25 Percent";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// The kind of return value depends on the state and form. SC non-HO-3 and NC return dollar
        /// labels, capped at $20,000 and $10,000. SC HO-3 and other states return popover option
        /// ids, capped at 20L and 15L. Blank or unknown input falls back to the $5,000 level.
        /// </summary>
        private string GetWaterBackup(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    // Every case in this inner switch returns, so the popover switch below is only
                    // reached by SC HO-3 forms.
                    if (!ho.FormType.Contains("HO-3"))
                    {
                        switch (Submitted)
                        {
                            case "":
                                return "$5,000";
                            case "$2,000":
                                return "$5,000";
                            case "$5,000":
                                return "$5,000";
                            case "$10,000":
                                return "$10,000";
                            case "$15,000":
                                return "$15,000";
                            case "$20,000":
                                return "$20,000";
                            case "$25,000":
                                return "$20,000";
                            case "$30,000":
                                return "$20,000";
                            case "$50,000":
                                return "$20,000";
                            default:
                                return "$5,000";
                        }
                    }
                    switch (Submitted)
                    {
                        case "":
                            return "popoverOption5L";
                        case "$2,000":
                            return "popoverOption5L";
                        case "$5,000":
                            return "popoverOption5L";
                        case "$10,000":
                            return "popoverOption10L";
                        case "$15,000":
                            return "popoverOption15L";
                        case "$20,000":
                            return "popoverOption20L";
                        case "$25,000":
                            return "popoverOption20L";
                        case "$30,000":
                            return "popoverOption20L";
                        case "$50,000":
                            return "popoverOption20L";
                        default:
                            return "popoverOption5L";
                    }
                case "NC":
                        switch (Submitted)
                        {
                            case "":
                                return "$5,000";
                            case "$2,000":
                                return "$5,000";
                            case "$5,000":
                                return "$5,000";
                            case "$10,000":
                                return "$10,000";
                            case "$15,000":
                                return "$10,000";
                            case "$20,000":
                                return "$10,000";
                            case "$25,000":
                                return "$10,000";
                            case "$30,000":
                                return "$10,000";
                            case "$50,000":
                                return "$10,000";
                            default:
                                return "$5,000";
                        }
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "popoverOption5L";
                        case "$2,000":
                            return "popoverOption5L";
                        case "$5,000":
                            return "popoverOption5L";
                        case "$10,000":
                            return "popoverOption10L";
                        case "$15,000":
                            return "popoverOption15L";
                        case "$20,000":
                            return "popoverOption15L";
                        case "$25,000":
                            return "popoverOption15L";
                        case "$30,000":
                            return "popoverOption15L";
                        case "$50,000":
                            return "popoverOption15L";
                        default:
                            return "popoverOption5L";
                    }
            }
        }
        /// <summary>
        /// Returns a deductible option index as a string. FL and SC map dollar amounts through
        /// their own tables, and other states also accept "1%".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            if(ho.State == "FL")
            {
            switch (Submitted)
            {
                case "$100":
                    return "1";
                case "$250":
                    return "1";
                case "$500":
                    return "1";
                case "$1,000":
                    return "2";
                case "$2,500":
                    return "3";
                case "$5,000":
                    return "4";
                default:
                    return "2";
            }
            }
            else if(ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "$100":
                        return "5";
                    case "$250":
                        return "5";
                    case "$500":
                        return "5";
                    case "$1,000":
                        return "6";
                    case "$2,500":
                        return "7";
                    case "$5,000":
                        return "7";
                    default:
                        return "5";
                }
            }
            else
            {
                // For "1%", the index is picked from 1% of coverage A: A of 200000 gives 2000,
                // which is under 2500, so "2". A conversion failure falls back to "1".
                if(Submitted=="1%")
                {
                    try
                    {
                        double ValuationOnePercent = CF.ConvertStringToDouble(coverageA) * 0.01;
                        if (ValuationOnePercent < 1500)
                            return "1";
                        else if (ValuationOnePercent < 2500)
                            return "2";
                        else if (ValuationOnePercent < 3500)
                            return "3";
                        else if (ValuationOnePercent < 5000)
                            return "4";
                        else
                            return "5";
                    }
                    catch
                    {
                        return "1";
                    }
                }
                else
                {
                    switch (Submitted)
                    {
                        case "$100":
                            return "1";
                        case "$250":
                            return "1";
                        case "$500":
                            return "1";
                        case "$1,000":
                            return "1";
                        case "$2,500":
                            return "3";
                        case "$5,000":
                            return "5";
                        default:
                            return "1";
                    }
                }
            }
        }
        /// <summary>
        /// Only the exact text "Within 1000 Feet" counts as near a hydrant. Every other value,
        /// including blank, is treated as more than 1,000 feet.
        /// </summary>
        private string SetWaterSource()
        {
            if (ho.FireHydrant == "Within 1000 Feet")
            {
                return "Within 1,000 feet of fire hydrant";
            }
            else
            {
                return "Water source greater than 1,000 feet";
            }
        }
        /// <summary>
        /// Maps the assumed credit tier to the site's score band. Unknown or blank tiers default to
        /// the 630–729 band, with an agent message when credit permission is "No" or "Only If
        /// Required".
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Score is 730 and above";
                case "Very Good":
                    return "Score is 730 and above";
                case "Average":
                    return "Score is 630 to 729";
                case "Below Average":
                    return "Score is 550 to 629";
                case "Poor":
                    return "Score is 1 to 549";
                default:
                    if (client.CreditPermission == "No" || client.CreditPermission == "Only If Required")
                        pqMessages += "No Credit Score was set in BelmeRo, and Average Credit Score was assumed.\n\n";
                    return "Score is 630 to 729";
            }
        }
        /// <summary>
        /// Turns a two-digit month string into its English name. Anything other than "01" to "12"
        /// gives January.
        /// </summary>
        private string GetMonth(string Submitted)
        {
            switch(Submitted)
            {
                case "01":
                    return "January";
                case "02":
                    return "February";
                case "03":
                    return "March";
                case "04":
                    return "April";
                case "05":
                    return "May";
                case "06":
                    return "June";
                case "07":
                    return "July";
                case "08":
                    return "August";
                case "09":
                    return "September";
                case "10":
                    return "October";
                case "11":
                    return "November";
                case "12":
                    return "December";
                default:
                    return "January";
            }
        }
        #endregion
    }
}
