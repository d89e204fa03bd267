/*
 * Maps the quote's stored client data (`client`) and property data (`ho`), plus named carrier
 * default settings, into the string and flag fields that the rest of this partial class uses to
 * fill the GeoVera home quoting site. `GetDefaults` reads the carrier-level settings.
 * `CarrierSpecificTranslator` then derives every site value: it uses small lookup tables for
 * coverage percentages, deductibles and applicant details, and fills blanks with "No" or other
 * fallbacks. It appends notes about changed values to `addDesc` and `pqMessages`. Several steps
 * rely on fields set earlier in the same method, such as `coverageA`, `stories`, `foundation` and
 * `garageType`, and on the defaults loaded by `GetDefaults`, so the order of these steps matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Looks up each setting by exact name in `CarrierDefaults`. A missing entry leaves the
        /// string field null through the null-conditional operator. For the three booleans,
        /// `bool.TryParse` sets the field to false when the entry is missing, null or not
        /// "true"/"false" text, because it writes false on failure.
        /// </summary>
        protected override void GetDefaults()
        {
            // Defaults from Carrier Settings
            logout = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraLogout")?.DefaultValue;
            YearRoundPond = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "YearRoundPond")?.DefaultValue;
            OtherStructures = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "OtherStructures")?.DefaultValue;
            PropertyCondemned = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PropertyCondemned")?.DefaultValue;
            LeaseTerm = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LeaseTerm")?.DefaultValue;
            Wiring = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Wiring")?.DefaultValue;
            Lawsuit = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Lawsuit")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FloodCoverage")?.DefaultValue, out floodCoverage);

            companionAutoPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraCompanionAutoPolicy")?.DefaultValue;
            agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraAgency")?.DefaultValue;

            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "RoofAndMoistureDamageExclusion")?.DefaultValue, out roofAndMoistureDamageExclusion);
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraRunRCE")?.DefaultValue, out runRCE);
        }

        /// <summary>
        /// Builds every carrier-specific field from `ho` and `client` in a single pass and always
        /// returns true; failures inside guarded steps fall back to defaults instead of stopping
        /// the method. Later steps read fields set earlier, so reordering them can change results:
        /// the Coverage A minimum feeds the B/C/D percentages and the AOP and wind/hail
        /// deductibles, `stories` feeds the basement and garage rules, and the underwriting block
        /// must run before the "No" fill-ins that follow it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The roof payment-schedule note is added whenever hurricane cover is not excluded;
            // the same text goes to both message strings, with different separators.
            if (ho.HurricaneDeductible != "Excluded")
            {
                addDesc += "Per carrier, Roof Loss Settlement will follow a Payment schedule based on age of roof. ";
                pqMessages += "Per carrier, Roof Loss Settlement will follow a Payment schedule based on age of roof.\r\n\r\n";
            }

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (company == Company.CoastalSelect)
            {
                product = "Coastal Select Insurance Company";
            }
            else
            {
                product = "GeoVera Specialty Insurance Company - surplus lines";
            }

            // Excluding the all-other-perils deductible marks the quote as wind-only; `windOnly`
            // is only ever set to true here, never reset.
            if (ho.AllOtherPerilsDeductible == "Excluded")
                windOnly = true;
            entityType = GetEntityType(client.EntityType);
            clientSuffix = GetSuffix(client.NameSuffix);
            clientCoAppSuffix = GetSuffix(client.CoApplicantNameSuffix);
            // The birth date is kept as its slash-separated parts, so "04/15/1980" becomes three
            // elements. Only hands-free runs get a placeholder date when none is given; otherwise
            // `dateOfBirth` stays unset.
            if (!string.IsNullOrWhiteSpace(client.DateOfBirth))
            {
                dateOfBirth = client.DateOfBirth.Split('/');
            }
            else if (handsFree)
            {
                dateOfBirth = "01/01/1970".Split('/');
            }
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                coAppDateOfBirth = client.CoApplicantDateOfBirth.Split('/');

            // The current policy expiration falls back to the new effective date when no
            // expiration is recorded; if both are blank the field keeps its earlier value.
            if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                currentExpirationDate = ho.PropertyCurrentPolicyExpDate.Split('/');
            else if (!string.IsNullOrWhiteSpace(ho.PolicyEffectiveDate))
                currentExpirationDate = ho.PolicyEffectiveDate.Split('/');

            if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                priorCarrier = ho.CurrentCarrier;
            else
                priorCarrier = "Unknown";

            if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
                priorPolicyNumber = ho.CurrentPolicyNumber;
            else
                priorPolicyNumber = "Unknown";

            // A new purchase always counts as not currently insured, even when `CurrentlyInsured`
            // is "Yes".
            if (ho.CurrentlyInsured == "Yes" && ho.NewPurchase != "Yes")
                currentlyInsured = "Yes";
            else
                currentlyInsured = "No";

            // A purchase 1 to 59 days before the effective date counts as recent. For example, 30
            // days gives "Yes", while 0 or 60 days gives "No" unless `NewPurchase` is "Yes".
            int days = CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate);
            if ((days > 0 && days < 60) || ho.NewPurchase == "Yes")
                propertyPurchasedWithin60Days = "Yes";
            else
                propertyPurchasedWithin60Days = "No";

            propertyAddress = ho.Address;
            if (ho.Address2 != "")
                propertyAddress = propertyAddress + " " + ho.Address2;
            // A ZIP+4 such as "12345-6789" splits into two parts. A plain five-digit ZIP sets only
            // `propertyZip` and leaves `propertyZip4` as it was.
            string[] checkZip = ho.Zip.Split('-');
            if (checkZip.Length == 2)
            {
                propertyZip = checkZip[0];
                propertyZip4 = checkZip[1];
            }
            else
                propertyZip = ho.Zip;

            mailingAddress = client.Address;
            if (client.Address2 != "")
                mailingAddress = mailingAddress + " " + client.Address2;
            // The mailing ZIP follows the same split rule as the property ZIP, reusing the same
            // array variable.
            checkZip = client.Zip.Split('-');
            if (checkZip.Length == 2)
            {
                mailingZip = checkZip[0];
                mailingZip4 = checkZip[1];
            }
            else
                mailingZip = client.Zip;

            // Phone numbers are reduced to digits and cut into 3-3-4 groups, so "3125550100"
            // becomes "312", "555", "0100". Digits after the tenth are ignored. Fewer than ten
            // digits makes `Substring` throw.
            string numeralPhone = null;
            string[] arrPhone1 = new string[3];
            string[] arrPhone2 = new string[3];
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                numeralPhone = CF.GetNumbersOnly(client.PhoneNumber);
                try
                {
                    arrPhone1[0] = numeralPhone.Substring(0, 3);
                    arrPhone1[1] = numeralPhone.Substring(3, 3);
                    arrPhone1[2] = numeralPhone.Substring(6, 4);
                    primaryPhone = arrPhone1;
                }
                catch
                {
                    primaryPhone = new string[] { "555", "555", "1234" };
                }
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                numeralPhone = CF.GetNumbersOnly(client.PhoneNumberAlt);
                try
                {
                    arrPhone2[0] = numeralPhone.Substring(0, 3);
                    arrPhone2[1] = numeralPhone.Substring(3, 3);
                    arrPhone2[2] = numeralPhone.Substring(6, 4);
                    secondaryPhone = arrPhone2;
                }
                catch
                {
                }
            }

            if (!string.IsNullOrWhiteSpace(client.EmailAddress) && client.EmailAddress.Contains(".") && client.EmailAddress.Contains("@"))
            {
                string[] Parts = client.EmailAddress.Split('@');
                if (Parts.Length == 2)
                {
                    string[] Parts2 = Parts[1].Split('.');
                    if (Parts2.Length == 2)
                    {
                        if ((Parts2[1].Length == 2) || (Parts2[1].Length == 3))
                            emailAddress = client.EmailAddress.Replace(" ", ""); 
                    }
                }
            }

            coverageA = ho.CoverageA;
            // Florida HO-3 quotes enforce a minimum dwelling limit. Renewals from the same carrier
            // are checked against the dwelling-limit-per-square-foot ratio; other quotes use a
            // county-based floor.
            if (ho.FormType.Contains("HO-3") && ho.State == "FL")
            {
                int minimumCovA = 0;
                if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.CurrentCarrier.ToUpper() == "GEOVERA")
                {
                    // For example, 180000 over 2000 square feet is 90 per square foot, which is
                    // under 100, so the minimum becomes 2000 × 100 = 200000. At 250000 the ratio
                    // is 125, the minimum stays 0, and then it is lifted to the 150000 floor.
                    double totalRC = CF.ConvertStringToDouble(coverageA) / CF.ConvertStringToDouble(ho.SquareFeet);
                    if (totalRC < 100)
                        minimumCovA = CF.ConvertStringToInteger(ho.SquareFeet) * 100;
                    if (minimumCovA < 150000)
                        minimumCovA = 150000; 
                }
                else
                {

                    // Counties are compared in upper case, so "Saint Johns" matches but the form
                    // "St. Johns" does not; every unlisted county gets the higher 250000 floor.
                    if (ho.County.ToUpper() == "BAY" || ho.County.ToUpper() == "CHARLOTTE" || ho.County.ToUpper() == "CLAY" || ho.County.ToUpper() == "DUVAL"
                            || ho.County.ToUpper() == "ESCAMBIA" || ho.County.ToUpper() == "FLAGLER" || ho.County.ToUpper() == "LEE" || ho.County.ToUpper() == "MANATEE"
                            || ho.County.ToUpper() == "NASSAU" || ho.County.ToUpper() == "OKALOOSA" || ho.County.ToUpper() == "SAINT JOHNS" || ho.County.ToUpper() == "SANTA ROSA"
                            || ho.County.ToUpper() == "SARASOTA" || ho.County.ToUpper() == "WAKULLA" || ho.County.ToUpper() == "WALTON")
                        minimumCovA = 200000;
                    else
                        minimumCovA = 250000;
                }

                // Coverage A is only ever raised, never lowered; the raised value replaces
                // `coverageA`, which the later percentage and deductible steps use.
                if (CF.ConvertStringToInteger(coverageA) < minimumCovA)
                {
                    coverageA = minimumCovA.ToString();
                    addDesc += string.Format("Coverage A increased to minimum of {0}", minimumCovA);
                }
            }

            // A "Custom" Coverage B amount is first turned into a percentage of the possibly
            // raised Coverage A, then mapped like a chosen percentage; Coverage C and D work the
            // same way.
            if (ho.CoverageBPercent == "Custom")
            {
                covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                coverageBPercentage = GetCoverageBPct(covBPct);
            }
            else
            {
                coverageBPercentage = GetCoverageBPct(ho.CoverageBPercent);
            }
            if (ho.CoverageCPercent == "Custom")
            {
                covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                coverageCPercentage = GetCoverageCPct(covCPct);
            }
            else
            {
                coverageCPercentage = GetCoverageCPct(ho.CoverageCPercent);
            }
            if (ho.CoverageDPercent == "Custom")
            {
                covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                coverageDPercentage = GetCoverageDPct(covDPct);
            }
            else
            {
                coverageDPercentage = GetCoverageDPct(ho.CoverageDPercent);
            }
            // Each update year falls back to the year built when blank, so roof, plumbing, heating
            // and electrical ages are never left empty.
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
            {
                roofYear = ho.UpdateRoofYear;
            }
            else
            {
                roofYear = ho.YearBuilt;
            }
            // Construction takes priority over renovation when both flags are set, giving "Major".
            // When neither flag is set, `renovationType` is left unset.
            if (ho.UnderRenovation || ho.UnderConstruction)
            {
                willRenovate = "Yes";
                if (ho.UnderConstruction)
                {
                    renovationType = "Major";
                }
                else
                {
                    renovationType = "Minor"; //Guideline says this is a minor renovation Reno Type Aux: Schedule for company GeoVera Specialty believes that the field needs to be filled in.
                }
            }
            else
            {
                willRenovate = "No";
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
            {
                plumbingYear = ho.UpdatePlumbingYear;
            }
            else
            {
                plumbingYear = ho.YearBuilt;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
            {
                heatingYear = ho.UpdateHeatingYear;
            }
            else
            {
                heatingYear = ho.YearBuilt;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
            {
                electricalYear = ho.UpdateElectricalYear;
            }
            else
            {
                electricalYear = ho.YearBuilt;
            }

            string windMitDate = ho.WindMitigationInspectionDate;
            // The wind mitigation inspection age is measured against the current clock, not the
            // policy effective date.
            if (CF.GetYearsDifferenceBetweenDates(windMitDate, DateTime.Now.ToString()) < 5)
            {
                windMitInspectionWithin5Years = "Yes";
            }
            else
            {
                windMitInspectionWithin5Years = "No";
            }
            coverageE = GetCoverageE(ho.CoverageE);
            // Dwelling-fire forms cap a 500,000 liability choice at 300,000; other values pass
            // through.
            if (ho.FormType.Contains("DP"))
            {
                if (coverageE == "$500,000")
                {
                    coverageE = "$300,000";
                }
            }
            coverageF = GetCoverageF(ho.CoverageF);
            // Prior liability comes from the separate prior limits field only for Texas;
            // everywhere else it copies the requested Coverage E.
            if (ho.State == "TX" && !string.IsNullOrWhiteSpace(ho.PriorLiabilityLimits))
            {
                priorLiability = ho.PriorLiabilityLimits;
            }
            else
            {
                priorLiability = ho.CoverageE;
            }
            // The last three characters are dropped from any value longer than three characters;
            // values of three characters or fewer are kept as they are.
            if (!string.IsNullOrWhiteSpace(priorLiability) && priorLiability.Length > 3)
                priorLiability = priorLiability.Remove(priorLiability.Length - 3);

            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            // A wind/hail deductible is only set for Texas and South Carolina; elsewhere the field
            // keeps its earlier value.
            if (ho.State == "TX" || ho.State == "SC")
            {
                windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            }
            if (ho.WaterBackup)
                waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);

            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            structureType = GetStructureType(ho.StructureType);
            numberOfUnits = GetNumberOfUnits(ho.StructureType, ho.UnitsInBuilding);
            numberOfUnitsInsured = GetNumberOfUnitsInsured(ho.Families);
            usageType = GetUsageType(ho.UsageType);
            // The rental or HO-4 test comes first, so a rental on a DP-3 form is "Tenant Only"
            // even if it would also match the vacant rule.
            if (ho.FormType.Contains("HO-4") || ho.UsageType == "Rental")
                occupancyType = "Tenant Only";
            else if (ho.FormType.Contains("DP-3") && ho.UsageType == "Vacant")
                occupancyType = "Vacant";
            else
                occupancyType = "Owner Only";
            // The occupancy date is the effective date plus 60 days. An effective date that cannot
            // be parsed makes `Convert.ToDateTime` throw here.
            dateOfOccupancy = Convert.ToDateTime(ho.PolicyEffectiveDate).AddDays(60).ToString("MM/dd/yyyy");

            if (ho.StructureType == "Mobile Home")
                constructionType = "Mobile Home";
            else
                constructionType = GetConstructionType(ho.Construction, false);

            // For mixed construction, the frame siding comes first only for an even 50/50 split;
            // otherwise masonry comes first. A wood-frame result replaces any masonry siding with
            // "Other", and a duplicate second siding is cleared.
            if (ho.ConstructionType.Contains("Mixed"))
            {
                if (ho.Construction == "Masonry 50% - Frame 50%")
                {
                    siding1 = GetSiding(ho.FrameConstruction);
                    siding2 = GetSiding(ho.MasonryConstruction);
                }
                else
                {
                    siding1 = GetSiding(ho.MasonryConstruction);
                    siding2 = GetSiding(ho.FrameConstruction);
                }
                if (constructionType == "Wood Frame")
                {
                    if (siding1 == "Concrete Block/Solid Stone/Cement/Solid Brick")
                        siding1 = "Other";
                    if (siding2 == "Concrete Block/Solid Stone/Cement/Solid Brick")
                        siding2 = "Other";
                }
                if (siding1 == siding2)
                    siding2 = "";
            }
            else
            {
                siding1 = GetSiding(ho.Construction);
            }
            // `Electrical` is "Yes" for any electrical type other than circuit breakers or blank.
            if (string.IsNullOrWhiteSpace(ho.ElectricalType) || ho.ElectricalType == "Circuit Breakers")
                Electrical = "No";
            else
                Electrical = "Yes";
            // A stove counts only when the flag is set and the stove count's digits are not
            // exactly "0"; a blank count still gives "Yes" when the flag is set.
            woodBurningStove = ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" ? "Yes" : "No";
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial, false);
            foundation = GetFoundation(ho.FoundationType);
            stories = GetStories(ho.Stories);
            // Homes built in 2006 or later get the building code discount regardless of the
            // submitted answer.
            buildingCodeDiscount = ho.BuildingCodeDiscount == "Yes" || CF.ConvertStringToInteger(ho.YearBuilt) >= 2006 ? "Yes" : "No";
            IBHS = GetIBHS(ho.IBHS, false);
            if (!string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                inspectionDate = ho.WindMitigationInspectionDate;
            else
                inspectionDate = DateTime.Today.ToString("MM/dd/yyyy");

            // `ibhsCertificate` depends only on whether the translated IBHS value is blank.
            if (string.IsNullOrWhiteSpace(IBHS))
                ibhsCertificate = "No"; 
            else
                ibhsCertificate = "Yes";

            // The basement area spreads the square footage over the levels, counting the finished
            // basement share as a partial level. For example, 2000 square feet, "2 Story" and 50%
            // finished gives 2.5 levels, 800 per level and a basement area of 800 × 0.5 = 400,
            // rounded up. A share above 100% divides instead of multiplying.
            if (foundation == "Basement")
            {
                double homeSize = CF.ConvertStringToInteger(ho.SquareFeet);
                double numStories = CF.ConvertStringToInteger(CF.GetNumbersOnly(stories));
                double basementFinished = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.BasementPercentFinished));
                basementFinished = basementFinished / 100;
                numStories+= basementFinished;
                homeSize = homeSize / numStories;
                double fixer;
                if (basementFinished > 1)
                    fixer = homeSize / basementFinished;
                else
                    fixer = homeSize * basementFinished;

                basementSQFT = CF.RoundUpToNextWholeNumber(Convert.ToString(fixer));
            }
            // Exceptions from the garage lookups are swallowed; `garageType` and `garageSize` then
            // keep whatever value they had before.
            try
            {
                garageType = GetGarageType(ho.GarageList);
                garageSize = GetGarageCapacity(ho.GarageList);
            }
            catch
            {
            }

            // This check must follow both the stories and the garage lookups; it downgrades a
            // built-in garage on a single-level home and records why.
            if (stories == "1 Level" && garageType == "Built-in Garage")
            {
                garageType = "Attached Garage";
                pqMessages += " Garage set to Attached.  Carrier does not allow a Built-In garage with a 1 story home.";
            }
            distanceToHydrant = GetHydrantDistance(ho.FireHydrant);
            distanceToStation = GetFireStationDistance(ho.FireStation);
            // A property without a pool reports a fenced pool as "Yes". With a pool, either a pool
            // fence or any screened enclosure area counts as fenced.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                if (ho.PoolFence || !string.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet))
                    poolFenced = "Yes";
                else
                    poolFenced = "No";
            }
            else
            {
                poolFenced = "Yes";
            }
            poolStyle = GetPoolType(ho.Pool);
            // A screened enclosure is inferred from either the flag or a non-blank area; its
            // square footage is copied as given, and is "0" when there is no enclosure.
            if (ho.PoolScreenedEnclosure || !string.IsNullOrWhiteSpace(ho.ScreenedEnclosureSquareFeet))
            {
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool.Contains("Detached"))
                    poolEnclosure = "Detached from Main Dwelling";
                else
                    poolEnclosure = "Attached to Main Dwelling";
                poolEnclosureSqft = ho.ScreenedEnclosureSquareFeet;
            }
            else
            {
                poolEnclosure = "None";
                poolEnclosureSqft = "0";
            }
            if (ho.UnderConstruction)
                underConstruction = "Yes";
            else
                underConstruction = "No";
            // Without a wind mitigation form, the most conservative answers are used. Gable
            // bracing is set only for gable roofs and otherwise keeps its earlier value.
            if (ho.HaveWindMitForm)
            {
                hurricaneStraps = GetHurricaneStraps(ho.RoofWallConnection);
                hurricaneShutters = GetHurricaneShutters(ho.OpeningProtection);
                if (ho.RoofShape == "Gable")
                    gableEndBracing = GetGableEndBracing(ho.RoofCovering);
            }
            else
            {
                hurricaneStraps = "No";
                hurricaneShutters = "Does not have shutters";
                if (ho.RoofShape == "Gable")
                    gableEndBracing = "Unknown";
            }
            // State rules run after the wind mitigation block and overwrite the shutter answer for
            // Texas and South Carolina. For Coastal Select in South Carolina, gable bracing is
            // also overwritten based on the roof update year.
            if(ho.State == "TX")
            {
                hurricaneShutters = GetHurricaneShuttersTX(ho.OpeningProtection);
            }
            else if (ho.State == "SC")
            {
                if (company == Company.CoastalSelect)
                    gableEndBracing = CF.ConvertStringToInteger(ho.UpdateRoofYear) >= 2006 ? "Yes" : "No";
                hurricaneShutters = GetHurricaneShuttersSC(ho.OpeningProtection);
            }
            businessOnPremises = GetBusinessOnPremises(ho.BusinessOnPremises);
            sprinkler = GetSprinklers(ho.Sprinklers);
            // Claims are fetched from the lead service only when the quote reports claims;
            // `GetClaims` then handles the returned list.
            if (ho.Claims == "Yes")
                GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));

            // Homes built in 2012 or later are marked as having impact glass; older homes leave it
            // blank for the hands-free default below.
            int year = CF.ConvertStringToInteger(ho.YearBuilt);
            if (year >= 2012)
                impactGlass = "Yes";
            // Rental use marks another residence here; boarders can also set it inside the
            // underwriting block.
            if (ho.UsageType == "Rental")
                OtherResidence = "Yes";
            // The underwriting answers only ever set "Yes" (or "No" for the unfenced pool); the
            // fill-in block below turns every field still blank into its default. The smoker,
            // siding and rubber roof answers are read only when underwriting data exists.
            if (ho.underwriting != null)
            {
                if (ho.underwriting.Deadbolts)
                    deadbolt = "Yes";
                if (ho.underwriting.FireExtinguisher)
                    fireExtinguisher = "Yes";
                if (ho.underwriting.Bankruptcy)
                    ForeclosureBankruptcy = "Yes";
                if (ho.underwriting.Conviction)
                    Conviction = "Yes";
                if (ho.underwriting.MoreThan5Acres)
                    FiveAcres = "Yes";
                if (ho.underwriting.FireViolations)
                    UncorrectedFireCodeViolations = "Yes";
                if (ho.underwriting.PropertyConverted)
                    ConvertedBuilding = "Yes";
                if (ho.underwriting.InsuranceCanceled)
                    CoverageDeclined = "Yes";
                if (ho.underwriting.ViciousDog)
                    ViciousDog = "Yes";
                if (ho.underwriting.FarmAnimals)
                    FarmAnimals = "Yes";
                if (ho.underwriting.RoommatesBoarders)
                    OtherResidence = "Yes";
                if (ho.underwriting.ExistingDamage)
                    UnrepairedDamage = "Yes";
                if (ho.underwriting.RoommatesBoarders)
                    boarding = "Yes";
                if (ho.underwriting.OverWater)
                    OverWater = "Yes";
                if (ho.Smokers)
                    Smokers = "Yes";
                // `UnfencedPool` is the reverse of the other flags: it is cleared to "No" when
                // there is no pool or the pool is fenced or screened, and otherwise becomes "Yes"
                // in the fill-in below.
                if (string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None" || ho.PoolFence || ho.PoolScreenedEnclosure)
                    UnfencedPool = "No";
                if (ho.Construction == "Logs" || ho.FrameConstruction == "Logs" || ho.Construction == "Asbestos" || ho.FrameConstruction == "Asbestos")
                    WoodSiding = "Yes";
                if (ho.RoofMaterial == "Rubber")
                    RubberRoof = "Yes";
            }
            if (ho.PlumbingType == "Polybutylene")
                PolybutylenePlumbing = "Yes";
            // The water shut-off valve is always answered "No".
            waterShutOffValve = "No";
            if (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None")
                smokeDetectors = "Yes";
            else
                smokeDetectors = "No";

            // Every yes/no underwriting field left blank above becomes "No" here, except
            // `UnfencedPool`, which defaults to "Yes".
            if (string.IsNullOrWhiteSpace(deadbolt))
                deadbolt = "No";
            if (string.IsNullOrWhiteSpace(fireExtinguisher))
                fireExtinguisher = "No";
            if (string.IsNullOrWhiteSpace(ForeclosureBankruptcy))
                ForeclosureBankruptcy = "No";
            if (string.IsNullOrWhiteSpace(Conviction))
                Conviction = "No";
            if (string.IsNullOrWhiteSpace(FiveAcres))
                FiveAcres = "No";
            if (string.IsNullOrWhiteSpace(UncorrectedFireCodeViolations))
                UncorrectedFireCodeViolations = "No";
            if (string.IsNullOrWhiteSpace(ConvertedBuilding))
                ConvertedBuilding = "No";
            if (string.IsNullOrWhiteSpace(CoverageDeclined))
                CoverageDeclined = "No";
            if (string.IsNullOrWhiteSpace(ViciousDog))
                ViciousDog = "No";
            if (string.IsNullOrWhiteSpace(FarmAnimals))
                FarmAnimals = "No";
            if (string.IsNullOrWhiteSpace(OtherResidence))
                OtherResidence = "No";
            if (string.IsNullOrWhiteSpace(PolybutylenePlumbing))
                PolybutylenePlumbing = "No";
            if (string.IsNullOrWhiteSpace(UnrepairedDamage))
                UnrepairedDamage = "No";
            if (string.IsNullOrWhiteSpace(OverWater))
                OverWater = "No";
            if (string.IsNullOrWhiteSpace(Smokers))
                Smokers = "No";
            if (string.IsNullOrWhiteSpace(UnfencedPool))
                UnfencedPool = "Yes";
            if (string.IsNullOrWhiteSpace(WoodSiding))
                WoodSiding = "No";
            if (string.IsNullOrWhiteSpace(RubberRoof))
                RubberRoof = "No";
            if (string.IsNullOrWhiteSpace(boarding))
                boarding = "No";

            // Hands-free runs cannot stop for questions, so carrier defaults that were missing
            // become "No". A flood exclusion that was not set is forced on, and a note is added.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(YearRoundPond))
                    YearRoundPond = "No";
                if (string.IsNullOrWhiteSpace(OtherStructures))
                    OtherStructures = "No";
                if (string.IsNullOrWhiteSpace(PropertyCondemned))
                    PropertyCondemned = "No";
                if (string.IsNullOrWhiteSpace(LeaseTerm))
                    LeaseTerm = "No";
                if (string.IsNullOrWhiteSpace(Electrical))
                    Electrical = "No";
                if (string.IsNullOrWhiteSpace(Wiring))
                    Wiring = "No";
                if (string.IsNullOrWhiteSpace(Lawsuit))
                    Lawsuit = "No";
                if (string.IsNullOrWhiteSpace(impactGlass))
                    impactGlass = "No";
                if (!floodCoverage)
                {
                    floodCoverage = true;
                    pqMessages += "Flood Exclusion checked in order to complete the quote." + Environment.NewLine;
                }
            }
            // `floodPolicy` starts as "No" and becomes "Yes" only when a flood record with
            // expiration date, carrier and building coverage is found.
            floodPolicy = "No";
            if (ho.FloodPolicy)
            {
                flood = QRFrontDoorClient.GetFloodById(client.Id);
                // When no flood record is found outside hands-free mode, reading its fields
                // throws, and the catch below sets the answer to "No".
                if (flood == null && handsFree)
                {
                    floodPolicy = "No";
                }
                else
                {
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(flood.FloodExpirationDate) && CF.IsDate(flood.FloodExpirationDate) && !string.IsNullOrWhiteSpace(flood.FloodCarrier) && !string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                        {
                            floodPolicy = "Yes";
                            // The flood expiration is stored as its date parts, the limit as
                            // digits only, and the policy number is fixed to "Unknown" with a
                            // note.
                            floodExpirationDate = flood.FloodExpirationDate.Split('/');
                            floodCarrierName = flood.FloodCarrier;
                            floodInsuranceLimit = CF.GetNumbersOnly(flood.BuildingCoverage);
                            policyNumber = "Unknown";
                            pqMessages += "Flood Policy Number defaulted to 'Unknown' to get a quote.\n";
                        }
                        else
                        {
                            floodPolicy = "No";
                            pqMessages += "Active Flood insurance set to \"No\" due to required fields not being entered (Expiration date, Current Carrier Name, Building Coverage Amount).\n";
                        }
                    }
                    catch
                    {
                        floodPolicy = "No";
                    }
                }
            }
            return true;
        }
        #region Translator
        /// <summary>
        /// Blank and small requests round up to 5,000. Every listed amount from 10,000 to 50,000 is
        /// reduced to 10,000, and any other value falls back to 5,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$10,000";
                default:
                    return "$5,000";
            }
        }
        /// <summary>
        /// Blank or "No Coverage" becomes an empty string, meaning no earthquake deductible. Listed
        /// percentages gain a "of primary coverage" suffix, and unknown values are also empty.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "";
                case "5%":
                    return "5% of primary coverage";
                case "10%":
                    return "10% of primary coverage";
                case "15%":
                    return "15% of primary coverage";
                case "20%":
                    return "20% of primary coverage";
                case "25%":
                    return "25% of primary coverage";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Roof covering codes map to bracing: older non-code roofs are unbraced, the listed code
        /// levels and concrete decks are braced, and anything else is "Unknown".
        /// </summary>
        private string GetGableEndBracing(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Unknown":
                    return "Unknown";
                case "Non-FBC":
                    return "Unbraced";
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                case "Reinf Concrete Roof Deck":
                    return "Braced";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// "Entity" and "INC" both map to "Corporation"; any unlisted or null type defaults to
        /// "Individual".
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";
                case "Corporation":
                    return "Corporation";
                case "Entity":
                    return "Corporation";
                case "Estate":
                    return "Estate";
                case "INC":
                    return "Corporation";
                case "LLC":
                    return "LLC";
                case "Trust":
                    return "Trust";
                default:
                    return "Individual";
            }
        }
        /// <summary>
        /// Only "II" to "IV" pass through unchanged, and "Sr." and "Jr." lose their period and
        /// become upper case; "I", the listed professional titles and anything else become empty.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "";
                case "II":
                case "III":
                case "IV":
                    return Submitted;
                case "Sr.":
                    return "SR";
                case "Jr.":
                    return "JR";
                case "Esq.":
                case "D.D.S.":
                case "M.D.":
                case "Ph.D.":
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only "Married" stays married; every other status, including unknown or null, becomes
        /// "Single".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed":
                case "Divorced":
                case "Separated":
                    return "Single";
                default:
                    return "Single";
            }
        }
        /// <summary>
        /// Values below 5% round up to 2%. The 15% and 20% choices are kept only in South Carolina
        /// and drop to 10% elsewhere, and unknown values give 2%.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                    if (ho.State == "SC")
                        return "15%";
                    return "10%";
                case "20%":
                    if (ho.State == "SC")
                        return "20%";
                    return "10%";
                default:
                    return "2%";
            }
        }
        /// <summary>
        /// Texas uses its own coarser table with 10%, 25% or 50%. For example, "35%" becomes "50%"
        /// in Texas but stays "35%" elsewhere.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            if (ho.State == "TX")
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "10%";
                    case "20%":
                    case "25%":
                        return "25%";
                    case "30%":
                    case "35%":
                    case "40%":
                    case "45%":
                    case "50%":
                    case "55%":
                    case "60%":
                    case "65%":
                    case "70%":
                    case "75%":
                        return "50%";
                    default:
                        return "25%";
                }
            }
            // Outside Texas, excluded becomes 10%, anything above 50% is capped at 50%, and South
            // Carolina raises 20% to 25%; unknown values give 25%.
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "10%";
                case "20%":
                    if (ho.State == "SC")
                        return "25%";
                    return "20%";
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
                case "55%":
                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "50%";
                default:
                    return "25%";
            }
        }
        /// <summary>
        /// Coverage D only takes 10% or 20%: excluded or 10% stay at 10%, and every other value,
        /// including unknown ones, becomes 20%.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "10%":
                    return "10%";
                case "20%":
                case "25%":
                case "30%":
                    return "20%";
                default:
                    return "20%";
            }
        }
        #endregion
    }
}
