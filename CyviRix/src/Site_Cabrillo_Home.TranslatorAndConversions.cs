/*
 * Turns one homeowner quote record (ho) and its client record into the flat set of string fields
 * this carrier's site expects. CarrierSpecificTranslator runs top to bottom: it sets the state and
 * form flags, then coverages, occupancy, building details, prior insurance, deductibles, water
 * rules, underwriting flags, endorsements and payment, and last the hands-free defaults. Later
 * steps read fields that earlier steps wrote, such as allOtherPerils, coverageA and the state
 * flags, so steps cannot be reordered freely. When an input is changed or left out, a line is
 * added to pqMessages so the user sees why. The private Get helpers below map the record's display
 * values to the site's codes.
 */
using CyviRix.Automation;
using System;
using System.Text.RegularExpressions;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
    {
        protected override bool CarrierSpecificTranslator()
        {
            #region setup
            // Applicants without an accredited builder are sent as "Other" and skip the name
            // lookup.
            if (ho.AccreditedBuilder)
            {
                accreditedBuilderName = GetAccreditedBuilderName(ho.AccreditedBuilderName);
            }
            else
            {
                accreditedBuilderName = "Other";
            }

            // Only one flag is set to true, and none is set false here. A state outside these five
            // leaves all five flags as they were, so every later state test falls through to its
            // default branch.
            if (ho.State == "FL")
            {
                FL = true;
            }
            else if (ho.State == "NC")
            {
                NC = true;
            }
            else if (ho.State == "NJ")
            {
                NJ = true;
            }
            else if (ho.State == "SC")
            {
                SC = true;
            }
            else if (ho.State == "TX")
            {
                TX = true;
            }

            formType = GetFormType(ho.FormType);


            // The package is kept only for FL HO6 and SC HO3. FL HO3 drops it with a message to
            // the user. Every other state and form drops it without a message. This relies on FL
            // and SC, set just above, and on the HO3 and HO6 flags.
            if (harborMaster == "Harbor Master Package")
            {
                if (FL && HO3)
                {
                    harborMaster = "None";
                    pqMessages += "Harbor Master Package Not available for FL HO3 By-Peril.  Quoted with no package." + "\r\n" + "\r\n";
                }
                else if (FL && HO6)
                {
                    //okay
                }
                else if (SC && HO3)
                {
                    //okay
                }
                else
                {
                    harborMaster = "None";
                }
            }
            // The "MH" and "MDP" forms are checked before the plain "DP" test, so a form
            // containing "MDP" counts as a mobile home and never sets DP.
            if (ho.FormType.Contains("MH") || ho.FormType.Contains("MDP"))
            {
                mobileHome = true;
                mh = QRFrontDoor.QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, client.Id.ToString());
                mhManufacturer = GetMhManufacturer(mh.Manufacturer);
                // allOtherPerils is taken from this record here. The deductibles region further
                // down sets it again.
                allOtherPerils = GetAllOtherPerils(ho.AllOtherPerilsDeductible);
                // Example: an AOP of "500" on a rental built in 2000 gives iwl "1000". An AOP of
                // "2500" gives "NC" whatever the year. A rental whose AOP is neither 500 nor 1000
                // leaves iwl unchanged.
                if (allOtherPerils == "2500")
                {
                    iwl = "NC";
                }
                else if (CF.ConvertStringToInteger(ho.YearBuilt) < 1995)
                {
                    iwl = "2500";
                }
                else if (ho.UsageType == "Rental")
                {
                    if (allOtherPerils == "500") iwl = "1000";
                    else if (allOtherPerils == "1000") iwl = "2500";
                }
                else
                {
                    iwl = "NC";
                }
            }
            else if (ho.FormType.Contains("DP"))
            {
                DP = true;
            }

            //-------------------------------
            //- Flood Endorsement
            //-------------------------------
            flood = QRFrontDoor.QRFrontDoorClient.GetFloodById(client.Id);
            // Both flags are reset to "false" first, so they stay false unless the flood
            // endorsement is selected.
            NFIPFloodCertificate = "false";
            subGradeLivingArea = "false";
            if (ho.FloodEndorsement)
            {
                // This changes the input record itself. Later code that reads
                // OptionalPersonalPropertyReplacementCost sees it as true.
                if (!ho.OptionalPersonalPropertyReplacementCost)
                {
                    ho.OptionalPersonalPropertyReplacementCost = true;
                    pqMessages += "Replacement Cost on Contents must be included when Flood Endorsement is included.\r\n";
                }
                if (flood.HaveFloodElevationCert)
                {
                    NFIPFloodCertificate = "true";
                }
                if (flood.ElevationDifference == "Below 0")
                {
                    subGradeLivingArea = "true";
                }
            }

            purchaseDate = CF.GetNumbersOnlyOrReturnEmpty(ho.PurchaseDate);
            // The effective date is adjusted by CF first and then reduced to its digits, so the
            // site gets a date with no separators.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            policyEffectiveDate = CF.GetNumbersOnlyOrReturnEmpty(policyEffectiveDate);

            // Client Info
            entityType = GetEntityType(client.EntityType);
            if (entityType == "Corp" || entityType == "LLC")
            {
                entityCorporation = "true";
            }
            else
            {
                entityCorporation = "false";
            }
            // For international clients the property address is used as the mailing address, in
            // place of the client's own address.
            if (client.International)
            {
                mailingAddress = ho.Address;
                mailingAddress2 = ho.Address2;
                mailingCity = ho.City;
                mailingState = ho.State;
                mailingZip = ho.Zip;
            }
            else
            {
                mailingAddress = client.Address;     // used for letter
                mailingAddress2 = client.Address2;     // used for letter
                mailingCity = client.City;
                mailingState = client.State;
                mailingZip = client.Zip;
            }
            zip = ho.Zip;
            // The ZIP+4 part is cut off, so "12345-6789" becomes "12345".
            if (zip.Length > 5) zip = zip.Substring(0, 5);

            // Eligibility
            windPool = ho.WindOnlyEligible == "Yes" ? "true" : "false";

            // FL reads the hurricane deductible and NC, SC and TX read the wind/hail deductible.
            // NJ and any other state leave excludeWind as it was.
            if (FL)
            {
                if (ho.HurricaneDeductible == "Excluded") excludeWind = "true";
                else excludeWind = "false";
            }
            else if (NC || SC || TX)
            {
                if (ho.WindHailDeductible == "Excluded") excludeWind = "true";
                else excludeWind = "false";
            }
            // A sale counts as new when it is flagged "Yes" or when the purchase date gives a day
            // difference of -60 or more from CF.GetDaysDifferenceFromDate. Without a stored
            // previous address, the mailing address set above becomes the prior address, so the
            // mailing block must run first.
            if ((ho.NewPurchase == "Yes") || ((!string.IsNullOrEmpty(ho.PurchaseDate)) && (CF.GetDaysDifferenceFromDate(ho.PurchaseDate) >= -60)))
            {
                newPurchase = "true";
                PreviousAddress previousAddress = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                if (previousAddress != null && !string.IsNullOrEmpty(previousAddress.Address))
                {
                    priorAddress = previousAddress.Address;
                    priorAddress2 = previousAddress.Address2;
                    priorCity = previousAddress.City;
                    priorState = previousAddress.State;
                    priorZip = previousAddress.Zip;
                }
                else
                {
                    priorAddress = mailingAddress;
                    priorAddress2 = mailingAddress2;
                    priorCity = mailingCity;
                    priorState = mailingState;
                    priorZip = mailingZip;
                }
            }
            else
            {
                newPurchase = "false";
            }

            // Coverage
            // New lot size calc (first letter being no longer used)
            if (ho.underwriting.MoreThan5Acres)
            {
                acreage = "5";
            }
            else
            {
                acreage = "1";
            }
            // coverageA is kept as a digit string, and every later coverage calculation reads it
            // as a string.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            // Round up to nearest 1000
            coverageA = CF.RoundUp(coverageA, 1000);

            // Hands-free quotes raise Coverage A to the site's form minimum. For example, "120000"
            // on an HO-3 becomes "150000". The tests use "HO-3" and "DP-3" with hyphens, and only
            // the first branch that matches applies.
            if (handsFree)
            {
                double covA_double = Convert.ToDouble(CF.GetNumbersOnly(coverageA));
                if(covA_double < 150000 && ho.FormType.Contains("HO-3"))
                    coverageA = "150000";
                else if(covA_double < 100000 && ho.FormType.Contains("DP-3"))
                    coverageA = "100000";
                else if(covA_double < 50000 && ho.FormType.Contains("HO-6"))
                    coverageA = "50000";
            }

            // Coverage B
            if (ho.CoverageBPercent == "Custom")
                SetCoverageB(CF.GetNumbersOnly(ho.CoverageB));
            else
                SetCoverageB(CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent));
            
            // The rounding runs on the value SetCoverageB stored, whether that came from a custom
            // amount or from a percent of Coverage A.
            coverageB = CF.RoundUp(coverageB, 100);
            // A custom Coverage B is turned back into a percent of Coverage A, so GetCoverageBPct
            // always gets a percent.
            if (ho.CoverageBPercent == "Custom")
                covBPct = CF.GetCoverageBPercent(coverageA.ToString(), ho.CoverageB);
            else
                covBPct = ho.CoverageBPercent;
            
            coverageBPct = GetCoverageBPct(covBPct);

            
            // Coverage C
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // HO-6 contents are raised to at least 25000 before the percent is worked out.
            if (ho.FormType.Contains("HO-6") && CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageC)) < 25000)
            {
                coverageC = "25000";
            }
            if (ho.CoverageCPercent == "Custom")
                covCPct = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC);
            else
                covCPct = ho.CoverageCPercent;
            
            coverageCPct = GetCoverageCPct(covCPct);
            
            // Coverage E
            if ((FL && ho.FormType.Contains("HO-6")) || TX)
            {
                // Coverage D is sent only for FL HO-6 and for TX. Everywhere else the field keeps
                // its earlier value.
                coverageD = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageD);
            }

            coverageEF = GetCoverageEDP(ho.CoverageE);
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);

            // Premises Info
            creditScore = GetCreditScore(client.AssumedCreditScore);
            occupancy = GetUsageType(ho.UsageType);
            // For rentals, mobile homes send "TENAN" as the occupancy, while all other homes keep
            // "RENT".
            if (occupancy == "RENT")
            {
                rented = "true";
                if (mobileHome) occupancy = "TENAN";

            }
            else
            {
                rented = "false";
            }
            if (ho.UsageType == "Rental")
                mthsOccupiedByOwner = "0"; //this reflects policies in which the home is rented or vacant the entire policy period when usage type = rental
            else
                mthsOccupiedByOwner = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
            // The total comes from MonthsOwnerOccupied even when owner months were forced to "0"
            // for a rental.
            mthsOccupiedTotal = GetMonthsOccupiedTotal(ho.MonthsOwnerOccupied);
            rentedPerYear = "0";
            // Rental terms map to a yearly count: Monthly gives "6", Weekly and Daily give "12",
            // and an unknown term is treated as Annual.
            if (ho.UsageType == "Rental")
            {
                annualRental = "false";
                switch (ho.underwriting.RentalTerm)
                {
                    case "Annual":
                        annualRental = "true";
                        rentedPerYear = "1";
                        break;
                    case "Semi-Annual":
                        rentedPerYear = "1";
                        break;
                    case "Quarterly":
                        rentedPerYear = "4";
                        break;
                    case "Monthly":
                        rentedPerYear = "6";
                        break;
                    case "Weekly":
                    case "Daily":
                        rentedPerYear = "12";
                        break;
                    default:
                        annualRental = "true";
                        rentedPerYear = "1";
                        break;
                }
                // SC also needs nights rented for non-annual rentals. For example, Quarterly sends
                // "88".
                if (SC && annualRental != "true")
                {
                    numberOfNightsRented = GetRentalNights(ho.underwriting.RentalTerm);
                }
            }
            sprinklerSystem = GetSprinklerSystem(ho.Sprinklers);
            families = GetNumberOfFamilies(ho.Families);
            // Two occupants are assumed only when both first and last name are filled in.
            if (!string.IsNullOrEmpty(client.NameFirst) && !string.IsNullOrEmpty(client.NameLast))
            {
                numberOfOccupants = "2";
            }
            else
            {
                numberOfOccupants = "1";
            }

            // Property Characteristics
            structureType = GetStructureType(ho.StructureType);
            protectionClass = ho.ProtectionClass;
            stories = GetStories(ho.Stories);
            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            // The flag follows whether the raw field was filled in, not the mapped value.
            if (!string.IsNullOrWhiteSpace(ho.UnitsInFirewall))
            {
                fireWallVal = "true";
            }
            else
            {
                fireWallVal = "false";
            }
            if (flood.PriorFloodLoss == "Yes")
            {
                floodLoss = "true";
            }
            else
            {
                floodLoss = "false";
            }

            foundationType = GetFoundation(ho.FoundationType);
            floodFoundation = GetFloodFoundation(ho.FoundationType);

            // The finished-basement percent is read only when the foundation is "Basement". Every
            // other foundation sends "None".
            basementType = ho.FoundationType == "Basement" ? GetBasementFinished(ho.BasementPercentFinished) : "None";

            if (mobileHome)
            {
                foundationTypeValue = GetFoundationForMobileHome(ho.FoundationType);
                mhAddress = ho.Address;
                // Address2 wins as the lot. Otherwise "12 Oak St Lot 7" is split, ignoring case,
                // into address "12 Oak St" and lot "7". If " LOT " appears more than once the
                // split gives more than two parts, and the address is left unsplit.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    mhLot = ho.Address2;
                }
                else if (!string.IsNullOrWhiteSpace(ho.Address) && ho.Address.ToUpper().Contains(" LOT "))
                {
                    string[] adr = Regex.Split(ho.Address, " LOT ", RegexOptions.IgnoreCase);
                    if (adr.Length == 2)
                    {
                        mhAddress = adr[0].Trim();
                        mhLot = adr[1].Trim();
                    }
                }
            }
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            roofYear = ho.YearBuilt;
            // A missing update year, or one containing "0001", falls back to YearBuilt. The water
            // heater year below works the same way.
            if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && !ho.UpdateRoofYear.Contains("0001"))
            {
                roofYear = ho.UpdateRoofYear;
            }

            waterHeaterYear = ho.YearBuilt;
            if (!string.IsNullOrEmpty(ho.WaterHeaterYear) && !ho.WaterHeaterYear.Contains("0001"))
            {
                waterHeaterYear = ho.WaterHeaterYear;
            }
            waterHeaterLocation = GetWaterHeaterLocation(ho.WaterHeaterLocation);

            // Age of Roof, used in calculations
            roofage = CF.GetYearsDifferenceFromYear(roofYear).ToString();
            construction = GetConstruction(ho.Construction);
            exteriorFinish = GetExteriorFinish(ho.Construction);

            // Entries are separated by '*'. For example, "Porch*Deck" sets porch. The porch and
            // patio flags are only ever set true here and are never cleared.
            string[] porchList = ho.PorchDeckPatio.Split('*');
            foreach (string porchArea in porchList)
            {
                if (porchArea.Contains("Porch"))
                    porch = true;
                if (porchArea.Contains("Patio"))
                    patio = true;
            }
            coveredporch = "false";
            // A porch or patio counts as covered only when the record says its roof differs from
            // the main roof.
            if ((porch || patio) && ho.PorchRoofDifferent)
            {
                coveredporch = "true";
            }

            // Utility Systems
            SetHeatSource();

            // Inside tanks and outside above-ground tanks both map to "Above". Only the outside
            // underground tank maps to "In".
            if (ho.PrimaryHeatSource == "Oil tank located inside" || ho.PrimaryHeatSource == "Oil tank located outside above ground")
                oilTank = "Above";
            else if (ho.PrimaryHeatSource == "Oil tank located outside underground")
                oilTank = "In";
            else
                oilTank = "NA";
            if (ho.PrimaryHeatSource == "Propane")
                propaneTank = "Above";
            else
                propaneTank = "NA";
            barrierIsland = GetSiteAccess(ho.SiteAccess);

            #endregion
            #region prior
            // Prior Policy
            priorCarrier = ho.CurrentCarrier;
            // On a new purchase there is no old policy, so the new policy's effective date stands
            // in as the prior expiration date.
            if (ho.NewPurchase == "Yes")
                priorExpDate = CF.GetNumbersOnlyOrReturnEmpty(ho.PolicyEffectiveDate);
            else
                priorExpDate = CF.GetNumbersOnlyOrReturnEmpty(ho.PropertyCurrentPolicyExpDate);
            //Claims

            if (ho.Claims == "Yes")
                claims = GetClaims(QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                claims = "0";

            //Liability
            priorLiability = GetPriorLiability(ho.PriorLiabilityLimits);
            #endregion prior
            #region deductibles
            // Site formats All Other Perils Deductible as a percent based on Cov A.  We use an actual amount.
            allOtherPerils = GetAllOtherPerils(ho.AllOtherPerilsDeductible);

            // Each branch sets the site's allowed AOP and wind choices. CF.GetBestAOPWindCombo
            // then returns the AOP and wind pair that both deductible fields take, so the
            // requested AOP can change here.
            if (ho.FormType.Contains("HO-6"))
            {
                SiteAOP = new double[] { 1000, 2500, 5000 };
                SiteHurr = new double[] { 1, 2, 5, 10, 20, 500 }; //500 being 5% of 10,000

                // The HO-6 hurricane deductible is worked out only while the field is empty, so
                // any value it already holds is kept.
                if (String.IsNullOrEmpty(hurricaneDeductible))
                {
                    hurricaneDeductible = GetHurricaneDeductibleHO6(ho.HurricaneDeductible, coverageA);
                }

                if (hurricaneDeductible != "EXC")
                {
                    Tuple<string, string> bestAOP_Wind = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, hurricaneDeductible);

                    allOtherPerils = bestAOP_Wind.Item1;
                    hurricaneDeductible = bestAOP_Wind.Item2;
                }
            }
            else
            {
                if (NC || SC || TX)
                {
                    SiteAOP = new double[] { 1000, 2500 };
                    SiteHurr = new double[] { 1, 2, 5 };
                    windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
                    // "NC" skips the combo search, and the AOP stays as requested.
                    if (windHailDeductible != "NC")
                    {
                        Tuple<string, string> bestAOP_NS = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, windHailDeductible);
                        allOtherPerils = bestAOP_NS.Item1;
                        windHailDeductible = bestAOP_NS.Item2;
                    }

                    // SC sends no named-storm deductible. NC and TX reuse the wind/hail value,
                    // taken before the TX county rule below.
                    if (SC)
                        namedStormDeductible = "NC";
                    else
                        namedStormDeductible = windHailDeductible;

                    if (TX)
                    {
                        // In TX counties listed in TXMinimumWindHail2Pct, a 1% wind/hail
                        // deductible is raised to 2% and the user is told why.
                        if (windHailDeductible == "1")
                        {
                            if (TXMinimumWindHail2Pct.Contains(ho.County))
                            {
                                windHailDeductible = "2";
                                pqMessages += "Wind Hail Deductible set to 2%, the minimum allowed for " + ho.County + " county." + "\r\n";
                            }
                        }
                    }
                } 
                else
                {
                    hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                }
            }
            #endregion deductibles
            #region waterDeductible
            // GetWaterDeductible reads allOtherPerils, so it must run after the deductibles region
            // has settled that value.
            waterDeductible = GetWaterDeductible();
            int maxAgeForDPWater = 30; ;

            // The age limit for full water cover is 30 years, or 40 for HO-3. A FL home 35 years
            // old is limited on a DP form but not on an HO-3.
            if (ho.FormType.Contains("HO-3"))
            {
                maxAgeForDPWater = 40;
            }
            // Listed FL counties get only limited water damage, whatever the form or age, and the
            // age check below is skipped.
            if (FL && limitedWaterDamageCountyList.Contains(ho.County))
            {
                waterDeductible = "NC";
                waterLimitVal = "true";
                pqMessages += "For " + ho.County + " County, only Limited Water Damage is available." + "\r\n";
            }
            else
            {
                if (ho.FormType.Contains("DP") || ho.FormType.Contains("HO-3"))
                {
                    // With a $1000 AOP, an "NC" water deductible becomes "2500". This applies only
                    // to DP and HO-3 forms.
                    if (allOtherPerils == "1000" && waterDeductible == "NC")
                    {
                        waterDeductible = "2500";
                    }

                    if (FL && CF.GetYearsDifferenceFromYear(ho.YearBuilt) > maxAgeForDPWater)
                    {
                        waterLimitVal = "true";
                        pqMessages += "Based on age of home, only Limited Water Damage available." + "\r\n";
                    }
                    else
                    {
                        waterLimitVal = "false";
                    }
                }
            }
            #endregion
            if (ho.PriorLiabilityLimits == "First Time Home Buyer")
                firstTimeOwner = "true";
            else
                firstTimeOwner = "false";
            // These flags are reset to "false" each run and turned on below only by matching
            // underwriting answers. sinkholeLoss is never set true here.
            foreclosure = "false";
            sinkholeLoss = "false";
            sinkholeActivity = "false";
            circuitBreaker = "false";
            polybutylene = "false";
            overWater = "false";
            if (ho.underwriting != null)
            {
                if (ho.underwriting.CircuitBreakerType) circuitBreaker = "true";
                if (ho.underwriting.OverWater) overWater = "true";
                // Foreclosure is reported only when a bankruptcy years value is given and it is 5
                // or less.
                if (ho.underwriting.Foreclosure && !string.IsNullOrWhiteSpace(ho.underwriting.BankruptcyYears) && CF.ConvertStringToInteger(ho.underwriting.BankruptcyYears) <= 5)
                    foreclosure = "true";
                if (ho.underwriting.SinkholeActivity) sinkholeActivity = "true";
            }

            fuses = GetFuses(ho.ElectricalType);  // Value passed to Site is Y or N

            // The same PlumbingType feeds three mappings. An unknown type adds the PVC notice
            // once, from GetPlumbingLineType only.
            polybutylene = GetPolybutylenePlumbing(ho.PlumbingType);
            plumbingLineMaterial = GetPlumbingLineType(ho.PlumbingType);
            plumbingDrainMaterial = GetPlumbingDrainType(ho.PlumbingType);
            pexPlumbing2000OrOlder = GetPexPlumbing2000OrOlder(ho.YearBuilt, ho.UpdatePlumbingYear);

            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            // Wind-mitigation fields are sent only for FL homes that have the form and do not
            // exclude hurricane. Roof details are skipped for mobile homes, but opening protection
            // is still sent.
            if (FL && ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded")
            {
                if (!mobileHome)
                {
                    roofCover = GetRoofCovering(ho.RoofCovering);
                    roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                    swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                    roofWall = GetRoofWallConnection(ho.RoofWallConnection);
                    if (!string.IsNullOrWhiteSpace(ho.RoofDeckAttachment) && ho.RoofDeckAttachment.ToLower().Contains("concrete"))
                    {
                        roofDeck = "A";
                    }
                    else
                    {
                        roofDeck = "UNK";
                    }
                }
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }
            else
            {
                if (NC || SC || TX)
                {
                    // The building code discount applies when the record says "Yes" or when the
                    // home was built in 2006 or later.
                    buildingCodeDiscount = (ho.BuildingCodeDiscount == "Yes" || yearBuilt >= 2006) ? "true" : "false";
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
                }
                else
                {
                    // Outside FL wind-mit cases and NC/SC/TX, opening protection is "false" for MH
                    // forms and "UNK" otherwise.
                    if (ho.FormType.Contains("MH"))
                        openingProtection = "false";
                    else
                        openingProtection = "UNK";
                }

            }
            // Liability / Endorsements
            IBHS = GetIBHS(ho.IBHS);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            fireStation = GetFireStation(ho.FireStation);
            ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
            earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            // The boolean becomes "true" or "false" in lower case, the form the site takes.
            // waterDamageExclusion below works the same way.
            waterBackup = ho.WaterBackup.ToString().ToLower();

            waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
            waterDamageExclusion = ho.WaterDamageExclusion.ToString().ToLower();

            // On HO-6 the exclusion is always cleared, with a message, once the record asks for
            // it.
            if (ho.FormType.Contains("HO-6"))
            {
                if (ho.WaterDamageExclusion)
                {
                    waterDamageExclusion = "false";
                    pqMessages += "Water Damage cannot be excluded when Water Backup is included." + "\r\n";
                }
            }

            // Client Info
            dateOfBirth = CF.GetNumbersOnlyOrReturnEmpty(client.DateOfBirth);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            floor = ho.Floor;

            // Payment Info
            billTo = GetBillTo(ho.BillTo);
            payPlan = GetPaymentPlan(ho.BillTo);

            // A lien holder is assumed when there is a mortgage or when the mortgage company is
            // billed.
            if (ho.Mortgage == "Yes" || ho.BillTo == "Mortgage Billed")
            {
                lienHolder = "true";
            }
            else
            {
                lienHolder = "false";
            }
            // A pool is screened when flagged or when a screened enclosure area has any digits. In
            // TX a screened pool also counts as fenced.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                pool = "true";
                if (ho.PoolFence) poolFenced = "true"; else poolFenced = "false";
                if (ho.PoolScreenedEnclosure || !string.IsNullOrEmpty(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet))) poolScreened = "true"; else poolScreened = "false";
                if (TX)
                {
                    if (poolScreened == "true")
                    {
                        poolFenced = "true";
                    }
                }
                if (ho.PoolDivingboardSlide) poolDivingboardSlide = "true"; else poolDivingboardSlide = "false";
            }
            else
            {
                pool = "false";
            }

            if (!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
            {
                businessOnPremises = "true";
            }
            else
            {
                businessOnPremises = "false";
            }

            // && binds tighter than ||, so each clause is an update year that is present and
            // differs from YearBuilt, and any one of the three sets the flag.
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt
                || (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt)
                || (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt))
            {
                anyUpdates = "true";
            }
            else
            {
                anyUpdates = "false";
            }

            if (ho.underwriting.Trampoline)
            {
                trampoline = "true";
            }
            else
            {
                trampoline = "false";
            }
            badDog = "false";
            // A bite history or vicious dog flag is enough. Otherwise the '*'-separated breeds are
            // checked against dogBreedsIneligible, empty entries are skipped, and the first match
            // stops the loop.
            if (ho.underwriting.DogWithBiteHistory || ho.underwriting.ViciousDog)
            {
                badDog = "true";
            }
            else if (!string.IsNullOrEmpty(ho.underwriting.DogBreeds))
            {
                string[] dogBreeds = ho.underwriting.DogBreeds.Split('*');
                for (int i = 0; i < dogBreeds.Length; i++)
                {
                    if (!string.IsNullOrEmpty(dogBreeds[i]))
                    {
                        if (dogBreedsIneligible.Contains(dogBreeds[i]))
                        {
                            badDog = "true";
                            break;
                        }
                    }
                }
            }

            lossAssessment = GetLossAssessment(ho.LossAssessment);

            // HO-6 uses the screened coverage on the record, while other forms use an amount
            // CF.GetScreenedEnclosureAmount derives from the record.
            if (ho.FormType.Contains("HO-6"))
            {
                screenedCoverage = GetScreenedCoverage(ho.ScreenedCoverage);
            }
            else
            {
                screenedCoverage = GetScreenedCoverage(CF.GetScreenedEnclosureAmount(ho));
            }
            // MH forms send 10000 or "EXC". Other forms send 50000, or "EXC" in SC and "NC"
            // elsewhere, when there is no dog liability.
            if (ho.FormType.Contains("MH"))
            {
                if (ho.DogLiability) animalLiability = "10000"; else animalLiability = "EXC";
            }
            else
            {
                if (ho.DogLiability) animalLiability = "50000"; else if (SC) animalLiability = "EXC"; else animalLiability = "NC";
            }

            if (ho.FormType.Contains("MDP"))
                fungusMold = GetFungusMoldMDP(ho.FungusMold);
            else if (ho.FormType.Contains("DP3"))
                fungusMold = GetFungusMold(ho.FungusMold);
            else
                fungusMold = GetFungusMold(ho.FungusMold);

            // NC counts loss assessment or refrigerated contents. Other states count screened
            // coverage, fungus/mold, identity theft or loss assessment.
            if (NC)
            {
                if (!string.IsNullOrWhiteSpace(ho.LossAssessment) || ho.RefrigeratedContents)
                    includedAdditionalCoverages = "Y";
                else
                    includedAdditionalCoverages = "N";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(screenedCoverage) || !string.IsNullOrWhiteSpace(fungusMold) || ho.IdentityTheft || !string.IsNullOrWhiteSpace(ho.LossAssessment))
                    includedAdditionalCoverages = "Y";
                else
                    includedAdditionalCoverages = "N";
            }

            // Hands-free quotes fill required fields that are still empty with placeholders. A
            // missing prior expiration date takes the policy effective date, already reduced to
            // digits.
            if (handsFree)
            {
                if (string.IsNullOrEmpty(dateOfBirth) || dateOfBirth.Contains("0001"))
                    dateOfBirth = "01011970";
                if (ho.FormType.Contains("HO-6"))
                {
                    if (string.IsNullOrEmpty(floor))
                        floor = "1";
                    if (string.IsNullOrEmpty(stories))
                        stories = "1";
                }
                if (string.IsNullOrEmpty(priorCarrier))
                {
                    // A blank carrier is sent as "New Purchase", as "Unknown" when there are signs
                    // of current cover, or as "None".
                    if (ho.NewPurchase == "Yes")
                        priorCarrier = "New Purchase";
                    else if (ho.CurrentlyInsured == "Yes" || (ho.AnyLapses == "No") || !string.IsNullOrEmpty(ho.CurrentPolicyNumber))
                        priorCarrier = "Unknown";
                    else
                        priorCarrier = "None";
                }
                if (string.IsNullOrEmpty(priorExpDate))
                    priorExpDate = policyEffectiveDate;
                if (string.IsNullOrEmpty(protectionClass))
                {
                    protectionClass = "1";
                }
            }

            // The method returns true on every path. It reports problems to the user only through
            // pqMessages.
            return true;
        }
        
        /// <summary>
        /// Every unknown or empty type is sent as PVC, since the field is required, and the user is
        /// asked to verify it.
        /// </summary>
        private string GetPlumbingLineType(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper": return "COPPER";
                case "Galvanized": return "GS";
                case "PEX": return "PEX";
                case "Polybutylene": return "PB";
                case "PVC": return "PVC";
                default:
                    pqMessages += "Plumbing Supply Line and Drain Line Material set to PVC for quote. Verify and update before binding." + "\r\n" + "\r\n";
                    return "PVC"; //PLumbing type is required.
            }
        }
        /// <summary>
        /// Uses the same input as GetPlumbingLineType but different site codes. For example, PEX
        /// maps to "HDPE" as a drain line. The unknown case is silent here because the supply-line
        /// mapping already adds the notice.
        /// </summary>
        private string GetPlumbingDrainType(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper": return "COPPER";
                case "Galvanized": return "GSBI";
                case "PEX": return "HDPE";
                case "Polybutylene": return "OT";
                case "PVC": return "PVC";
                default: return "PVC";
            }
        }

        /// <summary>
        /// Each state rounds the requested amount to its own tiers. For example, "$15,000" gives
        /// "10000" in NC, "5000" in NJ or SC, and "25000" in TX. An empty or unlisted amount gives
        /// "NC", and states not listed get "".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        case "$2,000": return "5000";
                        case "$5,000": return "5000";
                        case "$10,000": return "10000";
                        case "$15,000": return "10000";
                        case "$20,000": return "10000";
                        case "$25,000": return "10000";
                        case "$30,000": return "10000";
                        case "$50,000": return "10000";
                        default: return "NC";
                    }
                case "NJ":
                case "SC":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        case "$2,000": return "5000";
                        case "$5,000": return "5000";
                        case "$10,000": return "5000";
                        case "$15,000": return "5000";
                        case "$20,000": return "5000";
                        case "$25,000": return "5000";
                        case "$30,000": return "5000";
                        case "$50,000": return "5000";
                        default: return "NC";
                    }
                case "TX":
                    switch (Submitted)
                    {
                        case "": return "NC";
                        case "$2,000": return "5000";
                        case "$5,000": return "5000";
                        case "$10,000": return "10000";
                        case "$15,000": return "25000";
                        case "$20,000": return "25000";
                        case "$25,000": return "25000";
                        case "$30,000": return "25000";
                        case "$50,000": return "25000";
                        default: return "NC";
                    }
            }
            return "";
        }

        /// <summary>
        /// Oil and gas count only in NC, NJ, SC and TX. After that the checks run in order: central
        /// air or electric, then fireplaces, then stoves. A wood stove becomes the supplemental "W"
        /// source only behind electric or fireplace heat. On its own it becomes primary "WOOD".
        /// </summary>
        private void SetHeatSource()
        {
            if ((NC || NJ || SC || TX) && 
                !string.IsNullOrWhiteSpace(ho.PrimaryHeatSource) && (ho.PrimaryHeatSource.Contains("Oil")))
            {
                primaryHeatSource = "O";
                supplementalHeatSource = "NC";
            }
            else if ((NC || NJ || SC || TX) && ho.PrimaryHeatSource == "Gas")
            {
                primaryHeatSource = "G";
                supplementalHeatSource = "NC";
            }
            else if (ho.CentralHeatAndAir != "No" || ho.PrimaryHeatSource == "Electric")
            {
                // NC, NJ, SC and TX send electric heat as "E". Other states send "CEN".
                if (NC || NJ || SC || TX)
                    primaryHeatSource = "E";
                else
                    primaryHeatSource = "CEN";
                if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
                {
                    supplementalHeatSource = "W";
                }
                else
                {
                    supplementalHeatSource = "NC";
                }
            }
            else if (CF.GetNumbersOnly(ho.Fireplaces) != "0")
            {
                primaryHeatSource = "FIRE";
                if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
                    supplementalHeatSource = "W";
                else
                    supplementalHeatSource = "NC";
            }
            else if (ho.WoodBurningStove || CF.GetNumbersOnly(ho.Stoves) != "0")
            {
                primaryHeatSource = "WOOD";
                supplementalHeatSource = "NC";
            }
            else
            {
                primaryHeatSource = "NONE";
                supplementalHeatSource = "NC";
            }
        }

        /// <summary>
        /// The name is normalized by CF.FirstLetterUpperCase first. Spelling variants such as
        /// "Jacobson" or "Merit" fold into one site name, and an unlisted maker gives "".
        /// </summary>
        private string GetMhManufacturer(string Submitted)
        {
            switch (CF.FirstLetterUpperCase(Submitted))
            {
                case "Advantage": return "Advantage";
                case "Cavalier": return "Cavalier";
                case "Champion": return "Champion";
                case "Chariot Eagle": return "Chariot Eagle";
                case "Clayton": return "Clayton";
                case "Commander": return "Commander";
                case "Commodore": return "Commodore";
                case "Deer Valley": return "Deer Valley";
                case "Destiny Industries": return "Destiny Industries";
                case "Fleetwood": return "Fleetwood";
                case "Franklin": return "Franklin";
                case "Fuqua": return "Fuqua";
                case "Gateway": return "Gateway";
                case "General": return "General";
                case "Guerdon": return "Guerdon";
                case "Home of Merit":
                case "Homes of Merit":
                case "Merit": return "Homes of Merit";
                case "Horton": return "Horton";
                case "Jacobsen":
                case "Jacobson":
                case "Jacobsen Homes": return "Jacobsen";
                case "Laurel Creek": return "Laurel Creek";
                case "Liberty": return "Liberty";
                case "Nobility": return "Nobility";
                case "Oak Creek": return "Oak Creek";
                case "Oakwood": return "Oakwood";
                case "Palm Harbor": return "Palm Harbor";
                case "Patriot": return "Patriot";
                case "Redman": return "Redman";
                case "Ritz-Craft": return "Ritz-Craft";
                case "River Birch": return "River Birch";
                case "Schult": return "Schult";
                case "Scotbilt": return "Scotbilt";
                case "Silvercrest": return "Silvercrest";
                case "Skyline": return "Skyline";
                case "Solitaire": return "Solitaire";
                case "Southern Energy": return "Southern Energy";
                case "Summit Crest": return "Summit Crest";
                case "Superior": return "Superior";
                case "Titan": return "Titan";
                case "Other": return "Other";
                default: return "";
            }
        }

        /// <summary>
        /// Empty, "None" and unknown values all send "NC".
        /// </summary>
        private string GetSprinklerSystem(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None": return "NC";
                case "Partial": return "LIMITED";
                case "Full": return "ALL";
                default: return "NC";
            }
        }

        /// <summary>
        /// Only the SC non-annual path calls this. "Short-term" is handled here even though the
        /// rental switch above has no case for it.
        /// </summary>
        private string GetRentalNights(string Submitted)
        {
            switch (Submitted)
            {
                case "Annual": return "";
                case "Semi-Annual": return "176";
                case "Quarterly": return "88";
                case "Monthly": return "30";
                case "Weekly": return "7";
                case "Short-term": return "7";
                case "Daily": return "1";
                default: return "";
            }
        }

        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "S";
                case "Married": return "M";
                case "Widowed": return "W";
                case "Divorced": return "D";
                case "Separated": return "Sep";
                default: return "Unk";
            }
        }

        /// <summary>
        /// Plain counts "0" to "12" pass through. Range answers map to their upper month, for
        /// example "4 - 8 months" gives "8", and anything else is treated as 12.
        /// </summary>
        private string GetMonthsOccupiedTotal(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    return Submitted;
                case "9 months or more": return "12";
                case "4 - 8 months": return "8";
                case "0 - 3 months": return "3";
                default: return "12";
            }
        }

        /// <summary>
        /// Lower codes go with deeper foundations: slab "4", open or partial crawl "3", full crawl
        /// or piers "2", basement "1". Unknown values are treated as slab.
        /// </summary>
        private string GetFoundationForMobileHome(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab": return "4";
                case "Open Foundation": return "3";
                case "Crawl Space (25%)": return "3";
                case "Crawl Space (50%)": return "3";
                case "Crawl Space (100%)": return "2";
                case "Piers (elevated)": return "2";
                case "Basement": return "1";
                default: return "4";
            }
        }

        /// <summary>
        /// int.Parse throws if YearBuilt or allOtherPerils is not a plain integer, so
        /// allOtherPerils must already hold a numeric amount when this is called.
        /// </summary>
        private string GetWaterDeductible()
        {
            int waterDeductibleAmt;
            int currentYear = DateTime.Now.Year;

            //if home is older than 30 years, water deductible is $2500
            if ((currentYear - int.Parse(ho.YearBuilt) > 30))
            {
                // Example: a home 31 years old with a $1000 AOP gets "2500". With a $2500 AOP the
                // AOP already covers it, so no separate deductible is sent: "NONE" in NJ and "NC"
                // elsewhere. A home exactly 30 years old takes the younger-home branch.
                waterDeductibleAmt = 2500;
                if ((int.Parse(allOtherPerils)) >= waterDeductibleAmt)
                {
                    if (NJ)
                        return "NONE";
                    else
                        return "NC";
                }
                else
                {
                    return "2500";
                }
            }
            else
            {
                if (NJ)
                    return "NONE";
                else
                    return "NC";
            }
        }
    }
}
