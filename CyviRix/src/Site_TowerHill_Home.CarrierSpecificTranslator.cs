/*
 * Converts the lead's client, property, mobile-home, auto and flood records into the string and
 * flag fields of this partial class, in the values the carrier site expects: "Y"/"N" codes, option
 * labels, digit-only amounts and MM/dd/yyyy dates. A non-null flood record at entry selects a
 * private-market flood quote and builds a FloodQuote record. Otherwise the home path runs, which
 * also handles a flood endorsement. Notes for the agent go into pqMessages and the quote
 * description into addDesc. Some steps depend on fields set earlier in the same pass, so the
 * deductible pairing runs only after coverages and deductibles are set, and wind exclusion is
 * decided before screen coverage.
 */
using System;
using System.Runtime.InteropServices;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using System.Web;
using System.Xml.Linq;
using AngleSharp.Common;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the fields in one pass and always returns true. Fields a branch does not touch
        /// keep whatever value they already had.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // quotingFlood is reset on each call, so only the flood record decides the branch. A
            // flood fetched later for an endorsement comes after this decision and does not change
            // it.
            quotingFlood = false;
            if (flood != null)
            {
                addDesc += "(Private Market Flood)";
                quotingFlood = true;
                // The flood quote row starts with a zero premium and "$0.00"-style text, and is
                // tied to the quoting user, agency, lead, property and any current bot submission.
                // The franchise id is set only when the access list is "FRANCHISE".
                AgencyUser userX = CF.GetQuotingAgencyUser();
                FQ = new FloodQuote
                {
                    User_Id = userX.Id,
                    AgencyUser_Id = userX.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    SiteName = CarrierName,
                    LogFileName = LogFileName,
                    Lead_Id = client.Id,
                    PropertyId = ho.Id,
                    BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                    FranchiseService_Id = (CLI?.UserAccessList == "FRANCHISE" ? QRGlobals.agency.FranchiseService_Id : Guid.Empty),
                    Vip = false,
                    VirtualBot = QRGlobals.IsVirtualBot,
                    ExecutionType = CF.GetExecutionType(),
                    Premium = 0,
                    PremiumText = string.Format("{0:C}", 0)
                };
            }
            
            // The 90-day notice goes both to the description, with a trailing comma, and to the
            // agent messages, followed by a blank line.
            var tempMessage = "Quotes are only accessible for 90 days after creation";
            addDesc += " " + tempMessage + ",";
            pqMessages += tempMessage + "." + Environment.NewLine + Environment.NewLine;

            if (!quotingFlood)
            {
                formType = GetFormType(ho.FormType);
                // A hands-free run that is not limited to one package clears the package and asks
                // for all packages to be run.
                if (handsFree && (onePackageOnly == false))
                {
                    runPackages = true;
                    package = "";
                }

                // Texas turns package runs off even after the hands-free step above has turned
                // them on.
                if (ho.State == "TX") runPackages = false;

                if (ho.FormType.Contains("DP")) numberOfOccupants = ho.Families;
                if (formType == "DP-3") DP3 = true;
                if (ho.AccreditedBuilder) accreditedBuilder = GetAccreditedBuilder(ho.AccreditedBuilderName);
                isCondo = SetTrueFalseToYOrN(ho.StructureType == "Condo");
                hydrantDistance = GetHydrantDistance(ho.FireHydrant);
                coverageA = CF.GetNumbersOnly(ho.CoverageA);
                // For mobile homes Coverage A is capped, e.g. "350000" becomes "300000" and a
                // message is added; "250000" is left as is.
                if (MHO)
                {
                    if (CF.ConvertStringToInteger(coverageA) > 300000)
                    {
                        coverageA = "300000";
                        pqMessages += Environment.NewLine + "Coverage A reduced to the site's max of $300.000." + Environment.NewLine;
                    }
                }
                // Coverage B is copied raw from the property record, not stripped to digits, and
                // becomes "0" when it is empty.
                coverageB = string.IsNullOrEmpty(ho.CoverageB) ? "0" : ho.CoverageB;
                
                coverageC = CF.GetNumbersOnly(ho.CoverageC);
                // For any form type containing "3", Coverage A is first raised by the service
                // rule. Coverage C is then computed as a percent of that new A, unless the percent
                // is empty or "Custom", or A came back empty.
                if (ho.FormType.Contains("3"))
                {
                    coverageA = Service_TowerHill_Home.GetIncreasedCoverageA(coverageA, ho.County, ho.FormType, ho.WindOnlyEligible == "Yes");
                    if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && !string.IsNullOrEmpty(coverageA))
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                    else coverageC = CF.GetNumbersOnly(ho.CoverageC);
                }
                // A second digit strip so that the percent-based result is also plain digits.
                if (!string.IsNullOrEmpty(coverageC)) coverageC = CF.GetNumbersOnly(coverageC);
                increaseCovC = false;
                // The conditions are checked in order. After the hands-free reset above, package
                // is "" and so differs from "None", which means every hands-free HO3 run raises
                // Coverage C.
                if (HO3)
                {
                    if (ho.OptionalPersonalPropertyReplacementCost) increaseCovC = true;
                    else if (handsFree && package != "None") increaseCovC = true;
                    else if (!string.IsNullOrEmpty(package) && package.Contains("Emerald")) increaseCovC = true;
                }
                if (increaseCovC)
                {
                    coverageC = GetMinimumCoverageC(coverageC, coverageA);
                }
                // Renters and condo forms get a floor, e.g. Coverage C "8000" becomes "10000".
                if ((HO4 || HO6) && CF.ConvertStringToInteger(coverageC) < 10000)
                {
                    coverageC = "10000";
                }
                string coveragebPercent;
                // A blank or "Custom" B percent is derived from the dollar amounts, using Coverage
                // A after any increase applied above; a chosen percent is used as is. The D
                // percent below follows the same rule.
                if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                    coveragebPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                else coveragebPercent = ho.CoverageBPercent;
                coverageBPct = GetCoverageBPct(coveragebPercent);
                string coveragedPercent;
                if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                    coveragedPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                else coveragedPercent = ho.CoverageDPercent;
                coverageDPct = GetCoverageDPct(coveragedPercent);
                coverageE = GetCoverageE(ho.CoverageE, coverageA);
                coverageF = GetCoverageF(ho.CoverageF);
                allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                // Must run after coverages A and C and both deductibles are set, because it reads
                // them and overwrites allOtherPerils and hurricaneDeductible with a valid pair.
                // Coverage A is passed in, so HO6 and MHO use it as the base.
                GetBestAOPWindCombo(coverageA);
                // Dwelling forms take medical payments (M) from Coverage F and liability (L) from
                // Coverage E.
                if (ho.FormType.Contains("DP"))
                {
                    coverageM = GetCoverageM(ho.CoverageF);
                    coverageL = GetCoverageL(ho.CoverageE);
                }

                protectionClass = ho.ProtectionClass;
                // BCEG "10" is kept whole; any other value has every zero removed, e.g. "03"
                // becomes "3".
                if (ho.BCEG == "10") bceg = ho.BCEG; else bceg = ho.BCEG.Replace("0", "");
                territory = ho.Territory;
                roofMaterial = GetRoofMaterial(ho.RoofMaterial);
                roofShape = GetRoofShape(ho.RoofShape);
                roofUpdateType = GetRoofUpdateType(ho.UpdateRoofType);
                // An automatic value based on county and year built takes priority. Only when none
                // applies is the wind-mitigation answer used, and without a wind-mit form the
                // value is "None".
                openingProtection = GetOpeningProtectionAutomatic(ho.County, ho.YearBuilt);
                if (string.IsNullOrEmpty(openingProtection))
                {
                    if (ho.HaveWindMitForm)
                        openingProtection = GetOpeningProtection(ho.OpeningProtection);
                    else openingProtection = "None";
                }
                // Any structure type containing lowercase "house" asks for firewall units; every
                // other type gets "Does not apply".
                if (ho.StructureType.Contains("house")) townhouseOrRowhouse = GetUnitsInFirewall(ho.UnitsInFirewall);
                else townhouseOrRowhouse = "Does not apply";

                if (ho.StructureType == "Mobile Home")
                {
                    // The new instance is replaced at once by the lookup result, which may be null
                    // and is checked below.
                    MobileHome mh = new MobileHome();
                    mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                    if (mh != null)
                    {
                        if (mh.TieDownCompliant)
                        {
                            // A tie-down compliant home built in 2000 or later gives "2", an older
                            // compliant one gives "1", and a non-compliant one gives "0".
                            if (CF.ConvertStringToInteger(ho.YearBuilt) >= 2000) mhTieDownVal = "2"; else mhTieDownVal = "1";
                        }
                        else
                        {
                            mhTieDownVal = "0";
                        }
                        // Location maps to the park-status labels: "Park" gives the 25-or-fewer
                        // label, "Subdivision" the 26+ label, and anything else private property.
                        if (mh.Location == "Park")
                        {
                            mhLocationType = "Park";
                            mhParkStatus = "In Park (25 or fewer spaces)";
                        }
                        else if (mh.Location == "Subdivision")
                        {
                            mhLocationType = "Subdivision";
                            mhParkStatus = "In Park (26+ spaces)";
                        }
                        else
                        {
                            mhLocationType = "Private Property";
                            mhParkStatus = "Private Property";
                        }
                        mhPark = mh.ParkSubdivision;
                        mhType = "Single Wide";
                        // Width sets the type: 45 gives "Multi", 30 gives "Double Wide", and 20 or
                        // an empty width leaves "Single Wide".
                        if (!string.IsNullOrEmpty(mh.Width))
                        {
                            int width = CF.ConvertStringToInteger(mh.Width);
                            if (width > 40) mhType = "Multi";
                            else if (width > 20) mhType = "Double Wide";
                        }
                    }
                    else
                    {
                        // With no mobile-home record only the location defaults are set; make,
                        // model and type keep their previous values.
                        mhLocationType = "Private Property";
                        mhParkStatus = "Private Property";
                    }
                    if (mh != null)
                    {
                        mhMake = GetMhManufacturer(mh.Manufacturer);
                        // When the make maps to "Other", the free-text description uses the raw
                        // manufacturer, then the make, then "Unknown", in that order.
                        if (mhMake == "Other")
                        {
                            if (!string.IsNullOrEmpty(mh.Manufacturer) && mh.Manufacturer != "Other")
                                mhMakeDesc = mh.Manufacturer; 
                            else if (!string.IsNullOrWhiteSpace(mh.Make)) 
                                mhMakeDesc = mh.Make; 
                            else 
                                mhMakeDesc = "Unknown";
                        }
                        if (!string.IsNullOrWhiteSpace(mh.Model)) 
                            mhModel = mh.Model; 
                        else
                            mhModel = "Unknown";
                    }
                }
                if (ho.underwriting.FireExtinguisher) fireExtinguisherVal = "Y"; else fireExtinguisherVal = "N";
                if (ho.Smokers) smokerVal = "Y"; else smokerVal = "N";
                // Both branches set the insurance score flag to "N"; the credit permission only
                // decides whether the agent is told to run the score before binding.
                if (client.CreditPermission == "Yes")
                {
                    insuranceScoreVal = "N";
                    pqMessages += "Per carrier, Insurance Score not run during quote. Log into site and run Insurance Score before binding." + "\r\n";
                }
                else
                {
                    insuranceScoreVal = "N";
                }
                // Program defaults to "SELECT"; tenant occupancy switches it to "RENTAL", drops
                // any Emerald package and sets a rental period.
                mhProgram = "SELECT";
                homeUsageType = GetUsageType(ho.UsageType);
                occupancy = GetOccupancy(ho.UsageType);
                occupiedBy = GetOccupiedBy(ho.UsageType);
                if (occupiedBy == "Tenant")
                {
                    if (!string.IsNullOrWhiteSpace(package) && package.Contains("Emerald"))
                    {
                        package = "";
                        pqMessages += "Emerald Coverage Endorsement not available with Tenant Occupancy." + "\r\n";
                    }
                    rentalPeriod = GetRentalPeriod(ho.underwriting.RentalTerm);
                    mhProgram = "RENTAL";
                }
                // The rental term is set for every occupancy, not only tenants.
                rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);
                residenceType = GetResidenceType(ho.StructureType);
                swimmmingPool = GetSwimmingPool(ho.Pool);
                // Pool fence, screen and diving-board flags are set only when there is a pool;
                // otherwise they keep prior values.
                if (swimmmingPool != "No")
                {
                    if (ho.PoolFence) poolFenced = "Y"; else poolFenced = "N";
                    // A screened enclosure counts when the flag is set or the square-feet text
                    // contains any digits.
                    if (ho.PoolScreenedEnclosure || !string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.ScreenedEnclosureSquareFeet)))
                        poolScreened = "Y"; else poolScreened = "N";
                    if (ho.PoolDivingboardSlide) divingBoardSlide = "Y";
                    else divingBoardSlide = "N";
                }
                safecoAutoPolicy = "N";
                // An auto policy id of 0 means none was found. The carrier check lowercases the
                // name first, so the match ignores case.
                autoPolicy = QRFrontDoorClient.GetAutoPolicy(client.Id);
                if (autoPolicy.Id != 0)
                {
                    if (!string.IsNullOrEmpty(autoPolicy.CurrentCarrier) && autoPolicy.CurrentCarrier.ToLower().Contains("safeco"))
                    {
                        safecoAutoPolicy = "Y";
                    }
                }
                // Months unoccupied apply only to secondary or seasonal use, while months occupied
                // are computed for every usage.
                if (homeUsageType == "Secondary" || homeUsageType == "Seasonal")
                {
                    monthsUnoccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied);
                }
                monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
                propertyPolicyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
                // The effective date is capped at 60 days out, e.g. a date 75 days ahead becomes
                // today plus 60.
                if (CF.GetDaysDifferenceFromDate(propertyPolicyEffectiveDate) > 60)
                {
                    propertyPolicyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
                }
                // Prior expiration uses the capped effective date when the raw dates match or when
                // the client is insured or had no lapse. Otherwise it is normalized from the
                // record, or left unchanged when none of these apply.
                if (ho.PolicyEffectiveDate == ho.PropertyCurrentPolicyExpDate) priorExpirationDate = propertyPolicyEffectiveDate;
                else if (!string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate)) priorExpirationDate = CF.DateSetPolicyEffectiveDate(ho.PropertyCurrentPolicyExpDate, LogFileName);
                else if (ho.CurrentlyInsured == "Yes" || ho.AnyLapses == "No") priorExpirationDate = propertyPolicyEffectiveDate;
                purchaseDate = ho.PurchaseDate;
                if (!string.IsNullOrEmpty(ho.PurchaseDate))
                {
                    DateTime pd;
                    DateTime pq;
                    // Only when both dates parse: a purchase after the effective date is "not yet
                    // occurred" and moves the effective date to the purchase date, capped at today
                    // plus 60. A purchase more than a year before the effective date is "More than
                    // 1 year ago"; anything else is "Within 1 Year".
                    if (DateTime.TryParse(ho.PurchaseDate, out pd) && DateTime.TryParse(ho.PolicyEffectiveDate, out pq))
                    {
                        if (pd > pq)
                        {
                            whenPurchased = "Purchase has not yet occurred";
                            if (CF.GetDaysDifferenceFromDate(pd.ToShortDateString()) > 60)
                            {
                                purchaseDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
                                pqMessages += "\r\n" + "Per Carrier, purchase date must be on or before effective date, which can be up to 60 days in advance. Effective date set to purchase date." + "\r\n\r\n";
                            }
                            else
                            {
                                pqMessages += "\r\n" + "Per Carrier, purchase date must be on or before effective date. Effective date set to purchase date." + "\r\n\r\n";
                            }
                            propertyPolicyEffectiveDate = purchaseDate;
                        }
                        else if (pd < pq.AddYears(-1)) whenPurchased = "More than 1 year ago";
                        else whenPurchased = "Within 1 Year";
                    }
                }
                // Runs when parsing failed or no purchase date was given, and falls back to the
                // new-purchase answer with a message to the agent.
                if (string.IsNullOrEmpty(whenPurchased))
                {
                    if (ho.NewPurchase == "Yes")
                    {
                        whenPurchased = "Within 1 Year";
                        pqMessages += "Set that home was purchased less than 1 year ago." + "\r\n";
                    }
                    else
                    {
                        whenPurchased = "More than 1 year ago";
                        pqMessages += "Set that home was purchased more than 1 year ago." + "\r\n";
                    }
                }
                // Prior coverage is "Y" when currently insured or when a current carrier is named
                // whose uppercased name does not contain "NEW".
                if (ho.CurrentlyInsured == "Yes" || (!string.IsNullOrEmpty(ho.CurrentCarrier) && !ho.CurrentCarrier.ToUpper().Contains("NEW"))) priorCoverage = "Y"; else priorCoverage = "N";
                roofCovering = GetRoofCovering(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                // An unmapped secondary water resistance is sent as "Unknown".
                if (string.IsNullOrEmpty(secondaryWaterResistance)) secondaryWaterResistance = "Unknown";
                phoneNumber = CF.GetLivePhoneNumber(client.PhoneNumber, client.PhoneNumberAlt, client.PhoneCell);
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    // The three phone parts are set only when parsing returns exactly three
                    // pieces; otherwise they keep their previous values.
                    string[] pNumParts = CF.ParsePhoneNumber(phoneNumber);
                    if (pNumParts.Length == 3)
                    {
                        pNum1 = pNumParts[0];
                        pNum2 = pNumParts[1];
                        pNum3 = pNumParts[2];
                    }
                }
                // The law-and-ordinance flag only reflects whether any text was given, independent
                // of the mapped limit.
                ordinanceOrLaw = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance);
                if (string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance)) lawOrdVal = "N"; else lawOrdVal = "Y";
                mhSprinklerVal = "N";
                // Sprinklers set both the site code and the mobile-home flag. Alarm codes are set
                // only for the two listed answers, and any of the three being non-empty sets the
                // protection flag to "Y".
                if (ho.Sprinklers == "Full")
                {
                    sprinklerVal = "fullSprinkler";
                    mhSprinklerVal = "Y";
                }
                else if (ho.Sprinklers == "Partial")
                {
                    sprinklerVal = "partialSprinkler";
                    mhSprinklerVal = "Y";
                }
                if (ho.FireAlarm == "Rep to Central Station") fireAlarmVal = "centralFireAlarm";
                else if (ho.FireAlarm == "Local Fire Alarm") fireAlarmVal = "localFireAlarm";
                if (ho.BurglarAlarm == "Rep to Central Station") burglarAlarmVal = "centralBurglarAlarm";
                else if (ho.BurglarAlarm == "Local Burglar Alarm") burglarAlarmVal = "localBurglarAlarm";
                if (!string.IsNullOrEmpty(sprinklerVal) || !string.IsNullOrEmpty(fireAlarmVal) || !string.IsNullOrEmpty(burglarAlarmVal)) protectionVal = "Y";
                else protectionVal = "N";
                if (ho.HurricaneDeductible == "Excluded") excludeWind = "Y"; else excludeWind = "N";
                // Elevated piers force wind exclusion even when a hurricane deductible was chosen,
                // and the description records it.
                if (ho.FoundationType == "Piers (elevated)")
                {
                    excludeWind = "Y";
                    addDesc += " Quoted as X-Wind. Carrier does not allow wind coverage with Elevated Piers. ";
                }
                // The pipe-separated path selects the loss-assessment limit element on the site:
                // the condo endorsement for HO6 and the standard endorsement otherwise.
                if (HO6)
                {
                    lossAssessmentID = "policyTerm|endorsements|HP050300|lineItems|LI_0|limit";
                }
                else
                {
                    lossAssessmentID = "policyTerm|endorsements|HO0435|lineItems|LI_0|limit";
                }
                lossAssessment = GetLossAssessment(ho.LossAssessment);
                // For HO6, a mapped loss assessment of "5000" is lowered to "3000".
                if (HO6 && lossAssessment == "5000") lossAssessment = "3000";
                roofLossSettlementACV = GetRoofLossSettlement(ho.RoofLossSettlement);
                // Only DP1 in Georgia uses "Full Repair Cost", both for the dwelling and, when
                // requested, for personal property; otherwise replacement cost, or "Actual Cash
                // Value" for property without the option.
                if (DP1 && ho.State == "GA") dwellingReplacementCost = "Full Repair Cost"; else dwellingReplacementCost = "Replacement Cost";
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    if (DP1 && ho.State == "GA") replacementCost = "Full Repair Cost";
                    else replacementCost = "Replacement Cost";
                }
                else replacementCost = "Actual Cash Value";
                screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
                // Wind exclusion always removes screen coverage. The mapped screen value then
                // decides the exclude flag and the "Y"/"N" code.
                if (excludeWind == "Y")
                {
                    screenCoverage = "Exclude";
                    pqMessages += "Screened enclosure coverage not allowed when wind is excluded." + "\r\n";
                }
                if (screenCoverage == "Exclude")
                {
                    excludeScreenCoverage = true;
                    screenCoverageVal = "N";
                }
                else
                {
                    excludeScreenCoverage = false;
                    screenCoverageVal = "Y";
                }
                gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
                fungusMold = GetFungusMold(ho.FungusMold);
                foundation = GetFoundation(ho.FoundationType);
                if (ho.DogLiability)
                {
                    dogLiability = true;
                    // Breeds are '*'-separated. The first listed restricted breed or entry
                    // containing "BITE HISTORY" turns dog liability off with one message and stops
                    // the scan.
                    var dogBreedsMatrix = ho.underwriting.DogBreeds.Split('*');
                    foreach (string dogBreeds in dogBreedsMatrix)
                    {
                        if (!string.IsNullOrEmpty(dogBreeds))
                        {
                            if (DogLiabilityList.Contains(dogBreeds))
                            {
                                dogLiability = false;
                                pqMessages += "Risk is not eligible for Dog Liability due to the dog breed(s)." + "\r\n";
                                break;
                            }
                            else if(dogBreeds.Contains("BITE HISTORY"))
                            {
                                dogLiability = false;
                                pqMessages += "Risk is not eligible for Dog Liability due to the dog with Bite History." + "\r\n";
                                break;
                            }
                        }
                    }
                }
                else
                {
                    dogLiability = false;
                }
                if (ho.FloodEndorsement)
                {
                    // The endorsement path fetches the flood record itself and maps zone "A99" to
                    // "A". Prior flood loss comes from stored claims or the flood answer.
                    flood = QRFrontDoorClient.GetFloodById(client.Id);
                    floodZone = flood.FloodZone;
                    if (floodZone == "A99")
                    {
                        pqMessages += "Flood zone A99 not available on site.  Quoted as A." + Environment.NewLine;
                        floodZone = "A";
                    }
                    floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                    claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                    floodLoss = SetTrueFalseToYOrN(CF.PriorFloodLoss(claimsList) || flood.PriorFloodLoss == "Yes");
                    // Hands-free runs answer the three flood questions "N" and warn the agent to
                    // verify them.
                    if (handsFree)
                    {
                        floodDamage = "N";
                        floodWatch = "N";
                        floodIneligible = "N";
                        pqMessages += "Flood Questions set to No for HandsFree quote.  Verify and update before binding." + Environment.NewLine;
                    }
                    if (ho.underwriting.OverWater) floodOverWater = "Y"; else floodOverWater = "N";
                }
            }
            else
            {
                // Private flood: building and contents coverage come from the flood record when
                // given, otherwise from Coverage A and Coverage C. Coverage A falls back to the
                // building amount.
                formType = "PRIVATE FLOOD";
                floodDeductible = GetFloodDeductible(CF.GetNumbersOnly(flood.FloodDeductible));
                occupiedBy = GetOccupiedBy(ho.UsageType);
                if (!string.IsNullOrEmpty(flood.BuildingCoverage))
                {
                    buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
                }
                else
                {
                    buildingCoverage = CF.GetNumbersOnly(ho.CoverageA);
                }
                if (!string.IsNullOrWhiteSpace(ho.CoverageA)) coverageA = ho.CoverageA; else coverageA = buildingCoverage;
                if (!string.IsNullOrEmpty(flood.ContentsCoverage))
                {
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
                }
                else
                {
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageC);
                }
                foundation = GetFoundation(ho.FoundationType);
                homeUsageType = GetUsageType(ho.UsageType);
                buildingType = GetBuildingType(ho.StructureType);
                if (homeUsageType == "Secondary" || homeUsageType == "Seasonal")
                {
                    monthsUnoccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied);
                }
                // Any business answer other than empty, "None" or "No" marks the building as mixed
                // use.
                if (!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "None" && ho.BusinessOnPremises != "No") buildingPurpose = "Mixed Use";
                else buildingPurpose = "100% Residential";
                string hbc = GetFloodWaitClosing(flood.WaitingPeriod);
                if (ho.OptionalPersonalPropertyReplacementCost) pprc = "Y"; else pprc = "N";
                if (ho.FoundationType == "Basement" || flood.ElevationDifference == "Below 0") basement = "Y"; else basement = "N";
                // The waiting-period value holds closing and effective date as "closing*date",
                // split on '*'.
                floodClosing = hbc.Split('*')[0];
                floodEffectiveDate = hbc.Split('*')[1];
                // When the day difference from the policy effective date to the flood date is
                // positive, the flood date is replaced by the policy effective date.
                if (CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, floodEffectiveDate) > 0)
                {
                    floodEffectiveDate = ho.PolicyEffectiveDate;
                }
                // A missing prior flood expiration defaults to today.
                priorFloodExpDate =
                    string.IsNullOrWhiteSpace(flood.FloodExpirationDate)
                        ? DateTime.Today.ToShortDateString()
                        : flood.FloodExpirationDate;
                floodZone = flood.FloodZone;
                if (floodZone == "A99")
                {
                    pqMessages += "Flood zone A99 not available on site.  Quoted as A." + Environment.NewLine;
                    floodZone = "A";
                }
                // Uses whatever claims list the field holds at this point, since this branch does
                // not fetch one.
                floodLoss = SetTrueFalseToYOrN(CF.PriorFloodLoss(claimsList) || flood.PriorFloodLoss == "Yes");
            }
            // Names and city are cut to their first 20 characters, e.g. a 24-character city keeps
            // 20.
            nameFirst = client.NameFirst;
            if (nameFirst.Length > 20) nameFirst = nameFirst.Substring(0, 20);
            nameLast = client.NameLast;
            if (nameLast.Length > 20) nameLast = nameLast.Substring(0, 20);
            city = ho.City;
            if (city.Length > 20) city = city.Substring(0, 20);
            dateOfBirth = client.DateOfBirth;
            if (ho.NewPurchase == "Yes") newPurchase = "Y"; else newPurchase = "N";
            priorCarrier = ho.CurrentCarrier;
            construction = GetConstruction(ho.Construction);
            stories = GetStories(ho.Stories);
            seniorDiscount = "";
            // Age 60 and over gets the senior flag, as does age 55 to 59 when the occupation is
            // "Retired"; e.g. a retired 57-year-old gets "Y". Without a birth date the flag stays
            // "".
            if (!string.IsNullOrEmpty(client.DateOfBirth))
            {
                age = CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false);
                if (age > 59)
                {
                    seniorDiscount = "Y";
                }
                else if (age > 54 && client.Occupation == "Retired")
                {
                    seniorDiscount = "Y";
                }
            }
            // A wood stove or any fireplace answer other than empty or "None" sets a secondary
            // heat source.
            secondaryHeatSource = (ho.WoodBurningStove || (!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")) ? "Y" : "N";
            garageStalls = GetGarageStalls(ho.GarageList);

            if (handsFree)
            {
                // Hands-free quotes replace an empty birth date, or one with year "0001" as a
                // default DateTime prints, with 01/01/1970.
                if (string.IsNullOrEmpty(dateOfBirth) || client.DateOfBirth.Contains("0001")) dateOfBirth = "01/01/1970";
            }

            return true;
        }
        /// <summary>
        /// Chooses the allowed AOP and wind deductible lists for the form, then asks
        /// CF.GetBestAOPWindCombo for a valid pair and stores it back into allOtherPerils and
        /// hurricaneDeductible.
        /// </summary>
        private void GetBestAOPWindCombo(string baseCov = "", bool lowerAOP = false)
        {
            double[] aopArray = new double[] { };
            double[] windArray = new double[] { };
            bool covObtained = true;
            Tuple<string, string> results = null;
            // covObtained is true only when no base coverage was passed. HO6 and MHO respect a
            // passed base; every other form overwrites it.
            if (!string.IsNullOrEmpty(baseCov)) covObtained = false;
            if (HO3 || DP3)
            {
                baseCov = coverageA;
                aopArray = new double[] { 2, 3, 5, 10, 15, 20, 25, 500, 1000, 2500, 5000, 10000, 25000, 50000 };
                windArray = new double[] { 500, 1000, 2500, 5000, 10000, 25000, 50000 };
            }
            else if (HO4)
            {
                baseCov = coverageC;
                aopArray = new double[] { 2, 5, 10, 250, 500, 1000, 2500, 5000 };
                windArray = new double[] { 250, 500, 1000, 2500, 5000 };
            }
            else if (HO6)
            {
                // Without a passed base, HO6 uses the larger of Coverage A and Coverage C, e.g. A
                // "50000" and C "80000" gives "80000".
                if (covObtained)
                    baseCov = CF.ConvertStringToInteger(coverageA) > CF.ConvertStringToInteger(coverageC) 
                        ? coverageA 
                        : coverageC;
                aopArray = new double[] { 2, 5, 10, 500, 1000, 2500, 5000 };
                windArray = new double[] { 500, 1000, 2500, 5000 };
            }
            else if (DP1)
            {
                baseCov = coverageA;
                aopArray = new double[] { 2, 5, 10, 500 };
                windArray = new double[] { 500, 1000, 2500 };
            }
            else if (MHO)
            {
                if (covObtained)
                    baseCov = coverageA;
                aopArray = new double[] { 2, 5, 10, 500, 1000, 2500 };
                windArray = new double[] { 250, 500, 1000, 2500 };
            }
            // The lowering path steps the current AOP down one entry of the wind list. For HO3,
            // "1000" is found at index 1, so "500" is tried.
            if (lowerAOP)
            {
                try
                {
                    // The index is taken before sorting; the lists are written in ascending order.
                    int curIndex = windArray.ToList().IndexOf(double.Parse(allOtherPerils));
                    Array.Sort(windArray);
                    string lAOP = "";
                    // Index 0 has no lower wind value to step down to, and a deductible missing
                    // from the wind list gives -1; either leaves the lower AOP empty and results
                    // become a pair of empty strings.
                    if (curIndex > 0)
                    {
                        lAOP = windArray.ToList().GetItemByIndex(curIndex - 1).ToString();
                    }
                    if (!string.IsNullOrEmpty(lAOP))
                        results = CF.GetBestAOPWindCombo(windArray, aopArray, baseCov, lAOP, hurricaneDeductible);
                    else results = new Tuple<string, string>("", "");
                }
                catch {
                    results = new Tuple<string, string>("", "");
                }
            }
            else
            {
                results = CF.GetBestAOPWindCombo(windArray, aopArray, baseCov, allOtherPerils, hurricaneDeductible);
            }
            // If parsing fails in the lowering branch, results become a pair of empty strings.
            allOtherPerils = results.Item1;
            hurricaneDeductible = results.Item2;
            // Nonzero values below 100 are percentages: "2" becomes "2%", while "500" stays a
            // dollar amount.
            if (CF.ConvertStringToInteger(hurricaneDeductible) != 0 && CF.ConvertStringToInteger(hurricaneDeductible) < 100)
                hurricaneDeductible = hurricaneDeductible + "%";
        }

    }
}
