/*
 * Turns a homeowner quote request, its client record and the global auto policy into the option
 * text and numbers this carrier's pages take, storing each result in a field of the partial class.
 * CarrierSpecificTranslator does the conversion in one pass, mostly through small Get helpers that
 * map submitted values to option labels. Its steps depend on order: coverageA must be settled
 * before Coverage B and C percents, the deductible combinations and the flood amounts are worked
 * out. Some values come from the QRFrontDoorClient service (claims, previous address, flood data),
 * and hands-free runs fill blanks with defaults at the end. PolicyDocuments and Home drive the
 * browser: they poll page elements and titles, and use first-visit flags so their one-time steps
 * run once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Reads ho, client, driver and auto data and writes the carrier's values to fields. Later
        /// steps read fields set by earlier ones, so moving a block can change results. It returns
        /// true once every step has run.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Hands-free runs not limited to one package clear the chosen package and set
            // runPackages. The package value is read again when water backup and the
            // single-package switch are decided further down.
            if (handsFree && !onePackageOnly)
            {
                package = "";
                runPackages = true;
            }

            // Because && binds tighter than || and ?: binds loosest, this gives "Progressive Auto"
            // when the ASI flag is set, or when auto is quoted with at least one driver and one
            // entry in QRGlobals.AutosList. Otherwise it gives an empty string.
            progressiveAutoDiscount = ho.ASIProgressiveAutoDiscount || quoteAuto == "Yes" && driversList.Count > 0 && QRGlobals.AutosList.Count > 0 ? "Progressive Auto" : "";

            if (quoteAuto == "Yes" && driversList.Count > 0 && autosList.Count > 0 && !string.IsNullOrWhiteSpace(QRGlobals.autoPolicy.BodilyInjury))
            {
                // Apply Progressive Auto to the auto policy
                string bodilyInjury = QRGlobals.autoPolicy.BodilyInjury;
                // Maps the auto bodily injury limits to a Progressive option. "30/60" picks the
                // "Less than 50/100" option, and any limit not listed falls back to 50/100. For
                // example "250/500" gives "Progressive Auto 250/500" and "25/50" gives
                // "Progressive Auto 50/100".
                quoteWithProgressiveAuto = bodilyInjury == "50/100" ? "Progressive Auto 50/100" :
                    bodilyInjury == "100/300" ? "Progressive Auto 100/300" :
                    bodilyInjury == "250/500" ? "Progressive Auto 250/500" :
                    bodilyInjury == "30/60" ? "Progressive Auto Less than 50/100" : "Progressive Auto 50/100";
            }
            else
            {
                // "None" is used when auto isn't quoted, either list is empty, or the auto policy
                // has no bodily injury limit.
                quoteWithProgressiveAuto = "None";
            }

            residenceType = GetResidenceType(ho.StructureType);
            coverageFormType = GetFormType(ho.FormType);

            // Coverage A is cut to its digits and passed to CF.RoundUp with 100. If the submitted
            // value is blank, coverageA keeps whatever it already held.
            if (!string.IsNullOrWhiteSpace(ho.CoverageA))
                coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 100);

            // The bump applies only when hands-free, IncreaseCoverageA is set and the form type
            // text contains "3". It must come before the Coverage B and C percents, which are
            // worked out from coverageA.
            if (handsFree)
                if (IncreaseCoverageA)
                    if (ho.FormType.Contains("3")) // If Home or DP-3
                        coverageA = GetIncreasedCoverageA(coverageA);  // Bump Coverage A

            // A blank or "Custom" percent means the percent is derived from the dollar Coverage B
            // against the final coverageA. Otherwise the submitted percent is used as given.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else
                covBPct = ho.CoverageBPercent;
            coverageBPctVal = GetCoverageBPct(covBPct);

            // DP3 labels use "% of C" wording, so the "% C" part of the mapped label is rewritten
            // for that form.
            if (coverageFormType.Contains("DP3"))
                coverageBPctVal = coverageBPctVal.Replace("% C", "% of C");

            // Same rule as Coverage B: a blank or "Custom" percent is derived from the dollar
            // Coverage C against coverageA.
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else
                covCPct = ho.CoverageCPercent;
            coverageCPct = GetCoverageCPct(covCPct);

            // Coverage C starts as the digits of the submitted amount and is then clamped by form
            // and state. FL HO-4 allows 10000 to 100000, FL HO-6 allows 25000 to 150000, other
            // HO-6 has only a 5000 floor, and AL DP-3 has a 250000 cap. For example, FL HO-4 with
            // 150000 becomes "100000".
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            if (ho.FormType.Contains("HO-4") && ho.State == "FL")
            {
                int reducedCoverageC = CF.ConvertStringToInteger(ho.CoverageC);
                // The bounds are checked against CF.ConvertStringToInteger of the raw submitted
                // text, not against the digits-only coverageC.
                if (reducedCoverageC < 10000) coverageC = "10000";
                else if (reducedCoverageC > 100000) coverageC = "100000";
            }
            else if (ho.FormType.Contains("HO-6"))
            {
                if (ho.State == "FL")
                {
                    int reducedCoverageC = CF.ConvertStringToInteger(ho.CoverageC);
                    if (reducedCoverageC < 25000) coverageC = "25000";
                    else if (reducedCoverageC > 150000) coverageC = "150000";
                }
                else
                {
                    int reducedCoverageC = CF.ConvertStringToInteger(ho.CoverageC);
                    if (reducedCoverageC < 5000) coverageC = "5000";
                }
            }
            else if (ho.FormType.Contains("DP-3") && ho.State == "AL")
            {
                int lowerCoverageC = CF.ConvertStringToInteger(ho.CoverageC);
                if (lowerCoverageC > 250000)
                {
                    coverageC = "250000";
                    // The reduction is noted in addDesc so the description records why Coverage C
                    // differs from the request.
                    addDesc += " Coverage C reduced to the max of $250k allowed.";
                }
            }

            coverageD = GetCoverageDPct(ho.CoverageDPercent);
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            priorLiabilityAmount = GetPriorLiability(ho.PriorLiabilityLimits);
            billTo = GetBillTo(ho.BillTo);
            // For HO-4 the bill-to field becomes a yes/no answer. It is "Yes" only when the mapped
            // bill-to is "Insured Full Pay".
            if (ho.FormType.Contains("HO-4"))
                billTo = billTo == "Insured Full Pay" ? "Yes" : "No";
            homeUpdateDiscount = "No";
            homeStructureType = GetStructureType(ho.StructureType);
            occupation = GetIndustry(client.Industry);
            dateOfBirth = client.DateOfBirth;
            // The home phone is the first non-blank of primary, alternate and cell. If all three
            // are blank, phoneHome is left unchanged.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneHome = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneHome = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                phoneHome = client.PhoneCell;

            // The effective date is clamped. More than 60 days ahead is pulled back to today plus
            // 60, and an HO-4 date less than one day ahead is moved to tomorrow. For example, a
            // date 90 days out becomes today plus 60 in MM/dd/yyyy form.
            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 60)
                effectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            else if (CF.GetDaysDifferenceFromDate(effectiveDate) < 1 && ho.FormType.Contains("HO-4"))
                effectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");

            maritalStatus = SetMaritalStatus(client.MaritalStatus);
            smokers = ho.Smokers ? "Yes" : "No";
            // GetConstruction returns a pair: Item1 is the construction type and Item2 is the
            // exterior wall type.
            var construction = GetConstruction(ho.Construction);
            homeConstruction = construction.Item1;
            exteriorWalls = construction.Item2;
            purchaseDate = ho.PurchaseDate;
            purchasePrice = ho.PurchasePrice;
            updateRoofYear = ho.UpdateRoofYear;
            BCEG = GetBCEG(ho.BCEG);
            occupancy = GetUsageType(ho.UsageType);
            // Outside FL, DP forms split the year between owner and tenant. 3 months pairs with 9,
            // 6 pairs with 6, and any other value pairs with 0. For rentals the submitted months
            // are read as tenant months, so a rental with "3" gives tenant 3 and owner 9.
            if (ho.FormType.Contains("DP") && ho.State != "FL")
            {
                if (ho.UsageType == "Rental")
                {
                    monthsOccupiedbyTenant = GetMonthsOwnerOccupiedDP3(ho.MonthsOwnerOccupied);
                    if (monthsOccupiedbyTenant == "3")
                        monthsOwnerOccupied = "9";
                    else if (monthsOccupiedbyTenant == "6")
                        monthsOwnerOccupied = "6";
                    else
                        monthsOwnerOccupied = "0";
                }
                else
                {
                    monthsOwnerOccupied = GetMonthsOwnerOccupiedDP3(ho.MonthsOwnerOccupied);
                    if (monthsOwnerOccupied == "3")
                        monthsOccupiedbyTenant = "9";
                    else if (monthsOwnerOccupied == "6")
                        monthsOccupiedbyTenant = "6";
                    else
                        monthsOccupiedbyTenant = "0";
                }
            }
            else
            {
                monthsOwnerOccupied = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
            }
            // For HO-4, tenant months are set again from the same owner-months answer, using the
            // HO-4 mapping.
            if (ho.FormType.Contains("HO-4"))
                monthsOccupiedbyTenant = GetMonthsOccupiedbyTenant(ho.MonthsOwnerOccupied);
            // A single-family home is always one unit in the firewall. Other structures map the
            // submitted count.
            if (ho.StructureType == "Single Family")
                unitsInFirewall = "1 unit";
            else
                unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            // Claims are fetched from the service by agency id and client id only when the request
            // says there are claims. Otherwise the value is "0 Claims".
            if (ho.Claims == "Yes")
                claims = GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                claims = "0 Claims";
            roofCovering = GetRoofCovering(ho.RoofCovering);

            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // buildingCodeDiscount is set only when a wind mitigation form exists. It is "Yes"
            // only for SC with the discount requested; without a form the field is left as it was.
            if (ho.HaveWindMitForm)
            {
                if (ho.State == "SC" && ho.BuildingCodeDiscount == "Yes")
                    buildingCodeDiscount = "Yes";
                else
                    buildingCodeDiscount = "No";
            }
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            isNewPurchase = ho.NewPurchase == "Yes" ? "Yes" : "No";
            // Wind exclusion in FL follows the hurricane deductible. Every other state follows the
            // wind/hail deductible.
            if (ho.State == "FL")
                excludeWind = ho.HurricaneDeductible == "Excluded" ? "Yes" : "No";
            else
                excludeWind = ho.WindHailDeductible == "Excluded" ? "Yes" : "No";
            if (ho.FormType.Contains("HO-4"))
                allOtherPerils = GetAOPDeductibleHO4(ho.AllOtherPerilsDeductible);
            else
                allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // HO-3 and DP-3 have their own hurricane mappings. Every other form, HO-4 included,
            // goes through the HO-6 mapping.
            if (ho.FormType.Contains("HO-3"))
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            else if (ho.FormType.Contains("DP-3"))
                hurricaneDeductible = GetHurricaneDeductibleDP3(ho.HurricaneDeductible);
            else
                hurricaneDeductible = GetHurricaneDeductibleHO6(ho.HurricaneDeductible);
            if (!ho.FormType.Contains("HO-4"))
            {
                // For FL HO-3 with hurricane cover, CF.GetBestAOPWindCombo picks an AOP and
                // hurricane deductible pair from the candidate lists. The pick uses coverageA and
                // the mapped deductibles. In the hurricane list, 2, 5 and 10 are percents while
                // 500 and 1000 are dollars.
                if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
                {
                    double[] winds = { 500, 1000, 2, 5, 10 };
                    double[] aops = { 500, 1000, 2500, 5000 };
                    if (ho.HurricaneDeductible != "Excluded")
                    {
                        var bestWindAOP = CF.GetBestAOPWindCombo(aops, winds, coverageA, allOtherPerils, hurricaneDeductible);
                        allOtherPerils = bestWindAOP.Item1.ToString();
                        hurricaneDeductible = bestWindAOP.Item2.ToString();
                        // Percent results get "% of Cov A", $500 becomes "$500 Included", and
                        // other dollar amounts get a "$" prefix. For example, a pair of 1000 and 2
                        // gives AOP "$1000" and hurricane "2% of Cov A".
                        if (hurricaneDeductible == "2" || hurricaneDeductible == "5" || hurricaneDeductible == "10")
                        {
                            hurricaneDeductible += "% of Cov A";
                        }
                        else
                        {
                            if (hurricaneDeductible == "500")
                                hurricaneDeductible = "$500 Included";
                            else
                                hurricaneDeductible = "$" + hurricaneDeductible;
                        }
                        if (allOtherPerils == "500")
                        {
                            allOtherPerils = "$500 Included";
                        }
                        else
                        {
                            allOtherPerils = "$" + allOtherPerils;
                        }
                    }
                }
                else if (ho.State == "TX" || ho.State == "AL" || ho.State == "SC")
                {
                    // TX, AL and SC use one candidate list for both AOP and wind/hail. In that
                    // list, 1, 2, 3 and 5 are percents while 500, 1000 and 2500 are dollars. HO-6
                    // and AL also offer 3.
                    windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
                    if (ho.WindHailDeductible != "Excluded")
                    {
                        double[] aops;
                        if (ho.FormType.Contains("HO-6") || ho.State == "AL")
                            aops = new double[] { 500, 1000, 2500, 1, 2, 3, 5 };
                        else
                            aops = new double[] { 500, 1000, 2500, 1, 2, 5 };

                        var bestWindAOP = CF.GetBestAOPWindCombo(aops, aops, coverageA, allOtherPerils, windHailDeductible);
                        // A one-character result can only be a percent option, so the length test
                        // decides the format. For example, 2 becomes "2%" and 2500 becomes
                        // "$2500".
                        if (bestWindAOP.Item1.ToString().Length <= 1)
                        {
                            allOtherPerils = bestWindAOP.Item1.ToString() + "%";
                        }
                        else
                        {
                            allOtherPerils = "$" + bestWindAOP.Item1.ToString();
                        }
                        if (allOtherPerils == "$500" && ho.FormType.Contains("HO-4"))
                            allOtherPerils = "$500 Included";
                        if (ho.State == "AL" && !ho.FormType.Contains("HO-4"))
                        {
                            if (allOtherPerils == "$500 Included")
                                allOtherPerils = "$500";
                            else if ((allOtherPerils == "$1000" || allOtherPerils == "$2500") && (ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3")))
                                allOtherPerils = allOtherPerils.Insert(2, ",");
                        }
                        if (bestWindAOP.Item2.ToString().Length <= 1)
                        {
                            windHailDeductible = bestWindAOP.Item2.ToString() + "%";
                        }
                        else
                        {
                            // SC dollar wind deductibles go through CF.GetFormattedDollarAmount.
                            // TX and AL just get a "$" prefix.
                            if (ho.State == "SC")
                                windHailDeductible = CF.GetFormattedDollarAmount(bestWindAOP.Item2.ToString());
                            else
                                windHailDeductible = "$" + bestWindAOP.Item2.ToString();
                        }
                        // Outside HO-6, percent deductibles get " Cov A" appended, so "2%" becomes
                        // "2% Cov A".
                        if (!ho.FormType.Contains("HO-6"))
                        {
                            if (allOtherPerils.Contains("%"))
                                allOtherPerils += " Cov A";
                            if (windHailDeductible.Contains("%"))
                                windHailDeductible += " Cov A";
                        }
                    }
                }
            }
            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            earthquakeFoundation = GetEarthquakeFoundation(ho.FoundationType);
            foundation = GetFoundation(ho.FoundationType);
            pool = GetPool(ho.Pool);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // The garage type comes from the first garage entry, or "None" when there is none. The
            // capacity is derived from the whole list.
            if (ho.GarageList != null && ho.GarageList.Count > 0)
                garageType = ho.GarageList[0].Type;
            else
                garageType = "None";
            garageCapacity = GetGarageSize(ho.GarageList);
            garage = GetGarage(garageType, garageCapacity);
            if (!string.IsNullOrWhiteSpace(ho.FullBathType))
            {
                // Bathroom grade checks "Custom" before "Designer". Any other or blank type is
                // treated as builder's grade.
                if (ho.FullBathType.Contains("Custom"))
                    bathroomGrade = "Custom";
                else if (ho.FullBathType.Contains("Designer"))
                    bathroomGrade = "Designer";
                else
                    bathroomGrade = "Builder's Grade";
            }
            else
            {
                bathroomGrade = "Builder's Grade";
            }
            if (!string.IsNullOrWhiteSpace(ho.Kitchen1Type))
            {
                // The exact "Semi Custom" test must come before Contains("Custom"), or a
                // semi-custom kitchen would be graded Custom.
                if (ho.Kitchen1Type == "Semi Custom")
                    kitchenGrade = "Semi-Custom";
                else if (ho.Kitchen1Type.Contains("Custom"))
                    kitchenGrade = "Custom";
                else if (ho.Kitchen1Type.Contains("Designer"))
                    kitchenGrade = "Designer";
                else
                    kitchenGrade = "Builder's Grade";
            }
            else
            {
                kitchenGrade = "Builder's Grade";
            }
            wallheight = GetWallHeight(ho.WallHeight);
            familyUnits = GetNumberOfFamilies(ho.Families);
            businessOccupancy = GetBusinessOnPremises(ho.BusinessOnPremises);
            // hailLossLimitation is only ever set to true here, for a metal roof or aluminum
            // siding. It is not reset for other homes.
            if (ho.RoofMaterial == "Metal" || ho.Construction == "Aluminum Siding")
                hailLossLimitation = true;
            ordinanceLaw = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance);
            if (ho.FormType.Contains("DP-3") && CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 30)
                ordinanceLaw = ""; // If year built is over 30 years, don't increase OL
            // For FL HO-3 with a package other than "None" chosen, water backup is turned off.
            // Everywhere else the submitted choice is kept.
            if (!string.IsNullOrWhiteSpace(package) && package != "None" && ho.FormType.Contains("HO-3") && ho.State == "FL")
                waterBackup = false;
            else
                waterBackup = ho.WaterBackup;
            waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount, ho.FoundationType);
            increaseReplacementCostOnDwelling = ho.IncreaseReplacementCostOnDwelling;
            personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            personalInjury = ho.PersonalInjuryCoverage;
            animalLiability = ho.DogLiability;
            // For a hands-free HO-3 run limited to one package with none chosen, asking for water
            // backup and both replacement cost options switches to "Home Shield Package". Personal
            // injury, water backup and personal property replacement cost are then cleared, and
            // increased dwelling replacement cost stays on.
            if (ho.FormType.Contains("HO-3") && handsFree && onePackageOnly)
                if (package == "" || package == "None")
                    if (waterBackup && increaseReplacementCostOnDwelling && personalPropertyReplacementCost)
                    {
                        personalInjury = false;
                        waterBackup = false;
                        personalPropertyReplacementCost = false;
                        package = "Home Shield Package";
                    }
            fungusMold = GetFungusMold(ho.FungusMold);
            if (ho.State == "FL")
            {
                // A carrier company is chosen only for FL and TX, based on the company field.
                // Other states leave chosenCompany unchanged.
                if (company == Company.AmericanStrategic)
                    chosenCompany = "FL - ASI Preferred";
                else
                    chosenCompany = "FL - Ark Royal Insurance Company";
            }
            else if (ho.State == "TX")
            {
                if (company == Company.AmericanStrategic)
                    chosenCompany = "TX - ASI Lloyds";
                else
                    chosenCompany = "TX - Ark Royal Insurance Company";
            }
            // PorchDeckPatio holds '*'-separated entries. Each entry goes to the porch, deck or
            // patio list by the first of those words it contains, checked in that order.
            var exts = ho.PorchDeckPatio.Split(new char[] { '*' });
            foreach (var ext in exts)
            {
                if (ext.Contains("Porch"))
                    porchList.Add(ext);
                else if (ext.Contains("Deck"))
                    deckList.Add(ext);
                else if (ext.Contains("Patio"))
                    patioList.Add(ext);
            }
            int openPorchArea = 0;
            int closedPorchArea = 0;
            int screenedPorchArea = 0;
            for (int i = 0; i < porchList.Count; i++)
            {
                // Each porch entry is split on commas and its second part gives the area. The area
                // is added to the open, screened or enclosed total by the entry's first part.
                // Entries with no digits in the area are skipped, so two open entries of 120 and
                // 80 give "200".
                var splitPorch = porchList[i].Split(new char[] { ',' });
                if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnly(splitPorch[1])))
                {
                    var area = CF.GetNumbersOnly(splitPorch[1]);
                    if (splitPorch[0].Contains("Open"))
                        openPorchArea = openPorchArea + CF.ConvertStringToInteger(area);
                    else if (splitPorch[0].Contains("Screened"))
                        screenedPorchArea = screenedPorchArea + CF.ConvertStringToInteger(area);
                    else if (splitPorch[0].Contains("Enclosed"))
                        closedPorchArea = closedPorchArea + CF.ConvertStringToInteger(area);
                }
            }
            rceOpenPorchSqFeet = openPorchArea.ToString();
            // Enclosed porch area is reported as covered porch square feet.
            rceCoveredPorchSqFeet = closedPorchArea.ToString();
            rceScreenedPorchSquareFeet = screenedPorchArea.ToString();
            int deckArea = 0;
            for (int i = 0; i < deckList.Count; i++)
            {
                var splitDeck = deckList[i].Split(new char[] { ',' });
                // Deck area strips "sf" and trims before converting, then sums over all deck
                // entries.
                deckArea = deckArea + CF.ConvertStringToInteger(splitDeck[1].Replace("sf", "").Trim());
            }
            rceDeckSqFeet = deckArea.ToString();
            // Any fireplace value other than blank or "None" is sent as "Single", with the
            // submitted value passed through as the count.
            if (string.IsNullOrWhiteSpace(ho.Fireplaces) || ho.Fireplaces == "None")
            {
                fireplace = "None";
                fireplaceCount = "0";
            }
            else
            {
                fireplace = "Single";
                fireplaceCount = ho.Fireplaces;
            }

            // Any answer other than "No", including blank, means central air. Heating is always
            // sent as electric.
            airCooling = ho.CentralHeatAndAir == "No" ? "None" : "Central Air Conditioning";

            airHeating = "Electric";
            // The deck material comes from the first match in the order wood, redwood, composite.
            // With no match the type is "None".
            if (!string.IsNullOrWhiteSpace(ho.PorchDeckPatio))
            {
                if (ho.PorchDeckPatio.Contains("Deck - Wood"))
                    deckType = "Wood Deck";
                else if (ho.PorchDeckPatio.Contains("Deck - Redwood"))
                    deckType = "Redwood Deck";
                else if (ho.PorchDeckPatio.Contains("Deck - Composite"))
                    deckType = "Composite Deck";
            }
            if (string.IsNullOrWhiteSpace(deckType))
                deckType = "None";
            // Floor coverings with a non-blank, non-"0" percent are collected in a fixed order.
            // The first four then fill slots 1 to 4. Because the order is fixed, slot n can only
            // hold a type at or after position n in that order, which is why each later switch
            // lists fewer types. For example, Tile 60 and Laminate 40 fill slot 1 with Ceramic
            // Tile 60 and slot 2 with Laminated Wood Flooring 40. A fifth covering is dropped.
            List<string> coverings = new List<string>();
            if (!string.IsNullOrWhiteSpace(ho.Carpet) && ho.Carpet != "0")
                coverings.Add("Carpet");
            if (!string.IsNullOrWhiteSpace(ho.Hardwood) && ho.Hardwood != "0")
                coverings.Add("Hardwood");
            if (!string.IsNullOrWhiteSpace(ho.Tile) && ho.Tile != "0")
                coverings.Add("Tile");
            if (!string.IsNullOrWhiteSpace(ho.Vinyl) && ho.Vinyl != "0")
                coverings.Add("Vinyl");
            if (!string.IsNullOrWhiteSpace(ho.Marble) && ho.Marble != "0")
                coverings.Add("Marble");
            if (!string.IsNullOrWhiteSpace(ho.Laminate) && ho.Laminate != "0")
                coverings.Add("Laminate");
            if (!string.IsNullOrWhiteSpace(ho.Terrazzo) && ho.Terrazzo != "0")
                coverings.Add("Terrazzo");
            if (coverings.Count > 0)
            {
                switch (coverings[0])
                {
                    case "Carpet":
                        floorCovering1 = "Carpet (Wool/Berber)";
                        floorCovering1Percent = ho.Carpet;
                        break;
                    case "Hardwood":
                        floorCovering1 = "Hardwood";
                        floorCovering1Percent = ho.Hardwood;
                        break;
                    case "Tile":
                        floorCovering1 = "Ceramic Tile";
                        floorCovering1Percent = ho.Tile;
                        break;
                    case "Vinyl":
                        floorCovering1 = "Vinyl";
                        floorCovering1Percent = ho.Vinyl;
                        break;
                    case "Marble":
                        floorCovering1 = "Marble Tile";
                        floorCovering1Percent = ho.Marble;
                        break;
                    case "Laminate":
                        floorCovering1 = "Laminated Wood Flooring";
                        floorCovering1Percent = ho.Laminate;
                        break;
                    case "Terrazzo":
                        floorCovering1 = "Terrazzo Tile";
                        floorCovering1Percent = ho.Terrazzo;
                        break;
                }
            }
            if (coverings.Count > 1)
            {
                switch (coverings[1])
                {
                    case "Hardwood":
                        floorCovering2 = "Hardwood";
                        floorCovering2Percent = ho.Hardwood;
                        break;
                    case "Tile":
                        floorCovering2 = "Ceramic Tile";
                        floorCovering2Percent = ho.Tile;
                        break;
                    case "Vinyl":
                        floorCovering2 = "Vinyl";
                        floorCovering2Percent = ho.Vinyl;
                        break;
                    case "Marble":
                        floorCovering2 = "Marble Tile";
                        floorCovering2Percent = ho.Marble;
                        break;
                    case "Laminate":
                        floorCovering2 = "Laminated Wood Flooring";
                        floorCovering2Percent = ho.Laminate;
                        break;
                    case "Terrazzo":
                        floorCovering2 = "Terrazzo Tile";
                        floorCovering2Percent = ho.Terrazzo;
                        break;
                }
            }
            if (coverings.Count > 2)
            {
                switch (coverings[2])
                {
                    case "Tile":
                        floorCovering3 = "Ceramic Tile";
                        floorCovering3Percent = ho.Tile;
                        break;
                    case "Vinyl":
                        floorCovering3 = "Vinyl";
                        floorCovering3Percent = ho.Vinyl;
                        break;
                    case "Marble":
                        floorCovering3 = "Marble Tile";
                        floorCovering3Percent = ho.Marble;
                        break;
                    case "Laminate":
                        floorCovering3 = "Laminated Wood Flooring";
                        floorCovering3Percent = ho.Laminate;
                        break;
                    case "Terrazzo":
                        floorCovering3 = "Terrazzo Tile";
                        floorCovering3Percent = ho.Terrazzo;
                        break;
                }
            }
            if (coverings.Count > 3)
            {
                switch (coverings[3])
                {
                    case "Vinyl":
                        floorCovering4 = "Vinyl";
                        floorCovering4Percent = ho.Vinyl;
                        break;
                    case "Marble":
                        floorCovering4 = "Marble Tile";
                        floorCovering4Percent = ho.Marble;
                        break;
                    case "Laminate":
                        floorCovering4 = "Laminated Wood Flooring";
                        floorCovering4Percent = ho.Laminate;
                        break;
                    case "Terrazzo":
                        floorCovering4 = "Terrazzo Tile";
                        floorCovering4Percent = ho.Terrazzo;
                        break;
                }
            }
            // The central alarm flags are only set to true here, when the alarm text mentions
            // "Central".
            if (ho.BurglarAlarm.Contains("Central"))
                centralBurglarAlarm = true;

            if (ho.FireAlarm.Contains("Central"))
                centralFireAlarm = true;

            roofDesign = GetRoofShape(ho.RoofShape);
            homeStories = GetHomeStories(ho.Stories);
            protectedSubdivision = ho.ProtectedSubdivision ? "Yes" : "No";
            // A wood-burning stove counts only when the flag is set and the stove count's digits
            // are not "0".
            woodburningStove = ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0";
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            // A home counts as new construction when its year built equals the current year.
            newConstruction = ho.YearBuilt == DateTime.Now.Year.ToString();

            // Only one of business or daycare can be set from the answer. Other answers leave both
            // flags unchanged.
            if (ho.BusinessOnPremises == "Business")
                business = true;
            else if (ho.BusinessOnPremises == "Daycare")
                daycare = true;

            creditPermission = client.CreditPermission == "Yes" ? "Yes" : "No";

            // The previous address is fetched by client id. Years at address are computed only
            // when street, city, state and zip are all present; otherwise, or with no record, "2
            // or more years" is used.
            PreviousAddress previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
            if (previousAddress != null)
            {
                preAddress = previousAddress.Address;
                preAddress2 = previousAddress.Address2;
                preCity = previousAddress.City;
                preState = previousAddress.State;
                preZip = previousAddress.Zip;
                lastMonth = previousAddress.LastMonth;
                lastYear = previousAddress.LastYear;
                if (!string.IsNullOrWhiteSpace(preAddress) && !string.IsNullOrWhiteSpace(preCity) && !string.IsNullOrWhiteSpace(preState) && !string.IsNullOrWhiteSpace(preZip))
                    yearsAtAddress = GetYearsAtAddress(lastMonth, lastYear);
                else
                    yearsAtAddress = "2 or more years";
            }
            else
            {
                yearsAtAddress = "2 or more years";
            }

            trampoline = ho.underwriting.Trampoline;
            existingDamage = ho.underwriting.ExistingDamage;
            // The dog answer also covers farm animals, exotic animals and bite history. If none
            // apply, any entry of IneligibleBreedList found as a substring of the dog breeds text
            // marks it ineligible.
            ineligibleDog = ho.underwriting.FarmAnimals || ho.underwriting.ExoticAnimals || ho.underwriting.DogWithBiteHistory;
            if (!ineligibleDog && !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                ineligibleDog = IneligibleBreedList.Any(x => ho.underwriting.DogBreeds.Contains(x));
            canceledNonRenewed = ho.underwriting.InsuranceCanceled;
            fiveAcresOrMore = ho.underwriting.MoreThan5Acres;
            residentEmployee = ho.underwriting.DomesticEmployee;
            // Any non-blank term without "Annual" gives "Short Term". "Semi-Annual" therefore
            // stays an annual contract, matching GetRentalTerm. The value is overwritten with "No"
            // below for non-rental HO forms other than HO-4.
            leaseAgreement = !string.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && !ho.underwriting.RentalTerm.Contains("Annual") ? "Short Term" : "Annual Contract";

            rentalTerms = GetRentalTerm(ho.underwriting.RentalTerm);
            if (ho.UsageType != "Rental" && !ho.FormType.Contains("DP") && !ho.FormType.Contains("HO-4"))
                leaseAgreement = "No";

            // Floors above the unit are computed only for condos, from the unit floor and building
            // stories.
            if (ho.StructureType == "Condo")
                floorsAboveUnit = GetFloorsAboveUnit(ho.Floor, ho.Stories);

            // The flood endorsement defaults to "No". When requested, the flood record is fetched
            // by client id and the barrier-island option is chosen when the site access text
            // contains "Island".
            floodEndorsement = "No";
            if (ho.FloodEndorsement)
            {
                flood = QRFrontDoorClient.GetFloodById(client.Id);
                if (!string.IsNullOrWhiteSpace(ho.SiteAccess) && ho.SiteAccess.Contains("Island"))
                    floodEndorsement = "Yes - Home on barrier island or inlet";
                else
                    floodEndorsement = "Yes - Home NOT on barrier island or inlet";
                // A prior flood loss from either priorFloodClainm or the flood record gives "Yes".
                floodLoss = priorFloodClainm || flood.PriorFloodLoss == "Yes" ? "Yes" : "No";
                // Flood building and contents amounts come from the flood record when present.
                // Otherwise they fall back to coverageA and the clamped coverageC, which is why
                // both are settled earlier.
                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                    buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
                else
                    buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageA);
                if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage))
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
                else
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageC);
                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                // Flood elevation is "Basement" for a basement foundation, "No Basement" for any
                // other given foundation, and unknown when the foundation is blank.
                if (ho.FoundationType == "Basement")
                    floodElevation = "Basement";
                else if (!string.IsNullOrWhiteSpace(ho.FoundationType))
                    floodElevation = "No Basement";
                else
                    floodElevation = "Unknown/No EC Available";
            }

            // Hands-free runs fill blank answers with defaults. A blank purchase date becomes
            // today for a new purchase and one year ago otherwise. A blank purchase price becomes
            // coverageA, and a blank roof update year becomes the year built.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(occupation))
                    occupation = "Other";
                if (string.IsNullOrWhiteSpace(homeStories))
                {
                    if (!string.IsNullOrWhiteSpace(ho.Floor))
                        homeStories = ho.Floor;
                    else
                        homeStories = "1";
                }
                if (string.IsNullOrWhiteSpace(dateOfBirth))
                    dateOfBirth = "01/01/1970";
                if (string.IsNullOrWhiteSpace(purchaseDate))
                {
                    if (ho.NewPurchase == "Yes")
                        purchaseDate = DateTime.Now.ToShortDateString();
                    else
                        purchaseDate = DateTime.Now.AddYears(-1).ToShortDateString();
                }
                if (string.IsNullOrWhiteSpace(purchasePrice))
                    purchasePrice = coverageA;
                if (string.IsNullOrWhiteSpace(updateRoofYear))
                    updateRoofYear = ho.YearBuilt;

                // Ensure the purchase date is not before the year built
                if (CF.GetYearFromDate(purchaseDate) < CF.ConvertStringToInteger(ho.YearBuilt))
                    purchaseDate = "01/01/" + ho.YearBuilt; // Set the purchase date to Jan 1st of the year built
                // This second check splits the date on '/' and compares its third part with the
                // digits of the year built. It only acts when there are exactly three parts. For
                // example, "06/15/1995" with year built 2001 becomes "06/15/2001".
                if (!string.IsNullOrWhiteSpace(purchaseDate))
                {
                    var splitDate = purchaseDate.Split(new char[] { '/' });
                    if (splitDate.Length == 3)
                    {
                        int purchaseYear = CF.ConvertStringToInteger(CF.GetNumbersOnly(splitDate[2]));
                        int yearBuilt = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.YearBuilt));
                        if (yearBuilt > purchaseYear)
                        {
                            splitDate[2] = ho.YearBuilt;
                            purchaseDate = splitDate[0].ToString() + "/" + splitDate[1].ToString() + "/" + splitDate[2].ToString();
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only primary and secondary or seasonal uses map to a label. Vacant, rental and unknown
        /// values give an empty string.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary Residence";
                case "Secondary":
                case "Seasonal":
                    return "Secondary/Seasonal Residence";
                case "Vacant":
                    return "";
                case "Rental":
                    return "";
            }
            return "";
        }

        /// <summary>
        /// "+2" and "3 or more" share the top option, and any unknown value maps to "0 Elevation".
        /// </summary>
        private string GetElevationDifference(string Submitted)
        {
            switch (Submitted)
            {
                case "Below 0":
                    return "Less than 0 Elevation";
                case "0":
                    return "0 Elevation";
                case "+1":
                    return "1 Elevation";
                case "+2":
                case "3 or more":
                    return "2 + Elevation";
            }
            return "0 Elevation";
        }

        /// <summary>
        /// Annual and semi-annual terms count as annual contracts, and shorter terms as short term.
        /// An unknown or blank term falls back to the usage type: "Annual Contract" for rentals and
        /// "No" otherwise.
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual":
                case "Semi-Annual":
                    return "Annual Contract";
                case "Quarterly":
                case "Monthly":
                case "Weekly":
                case "Daily":
                    return "Short Term";
            }
            if (ho.UsageType == "Rental")
                return "Annual Contract";
            return "No";
        }

        /// <summary>
        /// Runs its body only on the first visit. While the policy ID label is on the page, it
        /// polls for an error label. The first non-blank error is logged and recorded as a zero
        /// quote. Hands-free runs then mark the result as Error, close the browser, set valid to
        /// false and return. Manual runs tell the user to close the site, and errorReported stops
        /// repeats while the loop waits for the label to go. It returns an empty string on every
        /// path.
        /// </summary>
        private string PolicyDocuments()
        {
            if (!PolicyDocumentsFirstVisit)
            {
                PolicyDocumentsFirstVisit = true;
                testError = null;
                bool errorReported = false;
                while (browser.ElementByIdExists("lblPolicyID"))
                {
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByIdExists("lblErrors"))
                    {
                        string error = browser.SpanByIdGetText("lblErrors");
                        if (!string.IsNullOrWhiteSpace(error) && !errorReported)
                        {
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), error, LogFileName);
                                CreateZeroQuote(error);
                                result = "Error";
                                browser.Close();
                                valid = false;
                                return "";
                            }
                            infoBox.Update(browser.SafehWnd(), error, LogFileName);
                            CreateZeroQuote(error);
                            infoBox.Update(browser.SafehWnd(), "Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                            errorReported = true;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// On the first visit only, clicks the quote lookup link if it is present. A "NoPage" click
        /// result returns "Closed Unexpectedly". It then waits while the page title, compared in
        /// lower case, is "agency portal", unless the global NextSite or CancelQuoting flag is set.
        /// Otherwise it returns an empty string.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!HomePageVisited)
            {
                HomePageVisited = true;

                if (browser.LinkByIdExists("lnkMenuLookup1"))
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Look up a quote or policy", LogFileName);
                    if (browser.LinkByIdClick("lnkMenuLookup1", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }


            }

            while (browser.GetPageTitle(new string[] { LogFileName }).ToLower() == "agency portal" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }
    }
}
