/*
 * Turns a submitted property quote (the ho and client records) into the option labels and values a
 * carrier rating site expects, and stores them in instance fields for later page-filling steps.
 * CarrierSpecificTranslator works in two phases. The first runs once, guarded by translationsRun,
 * and derives policy, dwelling, coverage, pool, loss and name-check values. The second runs on
 * every call while interviewPage is set and refills the interview questionnaire fields. Either
 * phase can stop the workflow by calling CreateZeroQuote and returning false. The Get* helpers map
 * submitted strings to site labels; some also write shared fields such as pqMessages, addDesc,
 * PQ.FormType or the *UpdateType fields.
 */
using CyviRix.EllaNia;
using CyviRix.Automation;
using System.Collections.Generic;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns false after CreateZeroQuote when a name check fails or the interview block finds
        /// an invalid usage/form pairing, and true otherwise. When translationsRun is already set
        /// and interviewPage is false, the method does nothing and returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            //Checks file for data integrity, normalizes data, saves derived properties
            if (!translationsRun)  //this is required to keep this code from running over and over if SKIP was pushed
            {
                // The flag is set before any work is done, so it stays set even if this block
                // later returns false. A repeat call then skips straight to the interview block.
                translationsRun = true;

                // Only policyEffectiveDate gets the checked date. Later steps such as the
                // purchase-date fallback and GetPolicyExpirationDate still read the raw
                // ho.PolicyEffectiveDate.
                policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);  //Checks pol EffDate for invalid dates

                // When CF.GetDaysDifferenceFromDate reports 30 or more, the checked date is
                // replaced with today plus 59 days, written in the current culture's short date
                // format.
                if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) >= 30)
                {
                    policyEffectiveDate = DateTime.Today.AddDays(59).ToShortDateString();
                }

                // The applicant and co-applicant fields both go through the same GetIndustry
                // mapping, so a change to that mapping affects both.
                occupation = GetIndustry(client.Industry);                                      //When HO-3/HO-4 is chosen, Occupation * Industry is required by the carrier.
                coAppOccupation = GetIndustry(client.CoApplicantIndustry);
                // Blank co-applicant marital status and gender default to "Single" and "Male", so
                // the site always gets a value even when no co-applicant data was sent.
                coAppMaritalStatus = string.IsNullOrEmpty(client.CoApplicantMaritalStatus) ? "Single" : client.CoApplicantMaritalStatus;
                coAppGender = string.IsNullOrEmpty(client.CoApplicantGender) ? "Male" : client.CoApplicantGender;
                education = "Two Year College Degree";
                // quoteType is set here only for DP form types. For hands-free files that still
                // have no quote type, the end of this block fills in "One Choice Home".
                if (ho.FormType.Contains("DP")) quoteType = "One Choice Dwelling Fire";

                // formType has to be computed before the product lookups below, because they
                // switch on its code. For an MDP file that is not vacant, GetFormType also
                // rewrites PQ.FormType and appends to pqMessages and addDesc.
                formType = GetFormType(ho.FormType);                                            //some agencies will not send form type. If it is blank, we need to generate one based on usagetype
                productSelected = GetProductSelected(formType);
                productLabel = GetProductLabel(formType);

                producerPhone = string.IsNullOrEmpty(QRGlobals.User.Phone) ? "Unknown" : QRGlobals.User.Phone;

                ParsePhoneNumber();
                // The choice depends only on whether CF.GetValidEMail returns an empty value for
                // the client's address.
                if (string.IsNullOrEmpty(CF.GetValidEMail(client.EmailAddress))) emailOption = "Email Not Provided";
                else emailOption = "Email Provided";

                #region Rating site updates
                // The mailing and property addresses are compared after trimming and lower-casing.
                // This line only ever sets the flag to true; nothing in this method sets it back
                // to false.
                if (client.Address.Trim().ToLower() != ho.Address.Trim().ToLower()) differentMailingAddress = true;
                usage = SetUsage(ho.UsageType);                                                 //there are four possible usage settings. Primary, Secondary, Rental and Vacant
                // secondaryUsage is "Yes" only when SetUsage returns exactly "Secondary"; every
                // other usage gives "No".
                if (usage == "Secondary") secondaryUsage = "Yes"; else secondaryUsage = "No";

                // "DP1" and "DP3" pass this test, and so does "MDP", which GetFormType returns
                // only for vacant mobile-home dwelling files.
                if (formType.Contains("DP"))
                {
                    occupancy = SetOccupancy(ho.UsageType);
                    // unoccupied is "No" when the text is exactly "9 months or more", or when it
                    // is shorter than three characters and its number is 9 or more. For example,
                    // "10" gives "No" and "6" gives "Yes". Longer text other than the exact
                    // phrase, such as "12 months", gives "Yes" because it fails the length test.
                    if (ho.MonthsOwnerOccupied == "9 months or more" || (ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9)) unoccupied = "No";
                    else unoccupied = "Yes";
                }

                //shortTimeRental should be initialized by GetYesNoFromBool(false); so that it isn't empty or null//
                shortTimeRental = GetYesNoFromBool(false);
                // As written, the Rental check applies only to the Daily term. A RentalTerm
                // containing "Weekly" marks a short-term rental whatever the usage type.
                if ((ho.UsageType == "Rental" && ho.underwriting.RentalTerm.Contains("Daily")) || ho.underwriting.RentalTerm.Contains("Weekly")) shortTimeRental = GetYesNoFromBool(true);

                maritalStatus = string.IsNullOrEmpty(client.MaritalStatus) ? "Single" : client.MaritalStatus;
                structureType = SetStructureType(ho.StructureType);                             //Site commits to one of four types based on whether this is an apartment, condo, town house or mobile home. 
                buildingType = SetBuildingType(ho.StructureType);                               //Site commits to one of four types based on whether this is an apartment, condo, town house or mobile home. 
                // When no purchase price was submitted, the raw CoverageA string is used in its
                // place.
                purchasePrice = !string.IsNullOrWhiteSpace(ho.PurchasePrice) ? ho.PurchasePrice : ho.CoverageA;

                families = SetFamilies(ho.Families);                                            //Site commits to one of three possible unit, family or apartment types. 

                construction = SetConstruction(ho.Construction);                                //Site commits to one of four types of stucture types for risk. 
                milesToFireDepartment = GetFireStation(ho.FireStation);                         //If the distance to fire station is unknown, the user must enter this value before continuing
                feetToHydrant = GetFireHydrant(ho.FireHydrant);                                 //Site commits to one of half mile increments up to 5 miles, 0 - 25 feet or 26 - 200 feet and Unknown. 

                stories = SetStories(ho.Stories);                                               //Site commits to one or two or three stories

                gatedCommunity = SetGatedCommunity(ho.GatedCommunity);                          //Site commits to "Yes" or "No" or "Unknown"

                roofType = SetRoofType(ho.RoofMaterial);
                plumbingType = SetPlumbingType(ho.PlumbingType);                                //returns a mapped value (options are limited to "Copper", "Galvanized", "Cast Iron", "PVC", "Other", "Unknown")
                // This test reads the raw ho.PlumbingType, not the mapped plumbingType, so it
                // matches only the exact submitted text "Galvanized".
                galvanizedPlumbing = (ho.PlumbingType == "Galvanized") ? "Yes" : "No";          //returns Yes or No

                primaryHeat = SetPrimaryHeat(ho.PrimaryHeatSource);
                secondaryHeat = SetSecondaryHeat(ho.WoodBurningStove);             //Site commits to one of "Electric", "Fuel Oil/Kerosene", "Gas", "Solid Fuel", "None", "Other", "Unknown"

                sfbStoves = SetSolidBurningStoves();                               //this function assumes that if a one stove then the stove was pellets and if there are two stoves then one is pellet and the other is coal. 
                // Only the exact value "No" turns this off. A blank or any other text gives "Yes".
                if (ho.CentralHeatAndAir == "No") centralHeatAndAir = "No";
                else centralHeatAndAir = "Yes";

                // Texas always gets "Owner". Other states get lowercase "owner", or "Tenant" when
                // formType contains "HO4", which only "HO4000" does.
                if (ho.State == "TX") insuredType = "Owner";
                else
                {
                    insuredType = "owner";
                    if (formType.Contains("HO4")) insuredType = "Tenant";
                }
                #endregion

                //concatenate the address, city, state and zip for a full address//
                fullAddress = ho.Address + ", " + ho.City + ", " + ho.State + ", " + ho.Zip;
                // The full mailing address is built from the client record, while fullAddress
                // above comes from the property record. The two differ when
                // differentMailingAddress is set.
                mailingFullAddress = client.Address + ", " + client.City + ", " + client.State + ", " + client.Zip;

                // The previous address is fetched once per run and may be null. The null check
                // below, GetYearsAtAddress and GetYearsAndMonthsAtAddress all receive this same
                // object.
                var previousAdd = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");

                #region Years Owned Or Lived At Property

                //If there is a purchase date provided, use it, otherwise default to the minimum based on the year built or 
                //the site specific requirement (in this case it's 3 years)
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                {
                    purchaseDate = ho.PurchaseDate;

                    // This reads the current value of yearsAtResidence, which this block only
                    // assigns afterwards. The previous-address fields are filled only when that
                    // number is below 3.
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(yearsAtResidence)) < 3)
                    {
                        // The stored previous address is used only when its address, city, state
                        // and zip are all non-blank; Address2 may be blank. Otherwise the client's
                        // current mailing address fills the previous-address fields.
                        if (previousAdd != null && !string.IsNullOrWhiteSpace(previousAdd.Address) && !string.IsNullOrWhiteSpace(previousAdd.City)
                                && !string.IsNullOrWhiteSpace(previousAdd.State) && !string.IsNullOrWhiteSpace(previousAdd.Zip))
                        {
                            preAddress = previousAdd.Address;
                            preAddress2 = previousAdd.Address2;
                            preCity = previousAdd.City;
                            preState = previousAdd.State;
                            preZip = previousAdd.Zip;
                        }
                        else
                        {
                            preAddress = client.Address;
                            preAddress2 = client.Address2;
                            preCity = client.City;
                            preState = client.State;
                            preZip = client.Zip;
                        }
                    }

                    yearsAtResidence = GetYearsAtAddress(ho.PurchaseDate, previousAdd);
                }
                else
                {
                    // With no purchase date, the default is three years before the raw effective
                    // date. DateTime.Parse throws if ho.PolicyEffectiveDate cannot be parsed in
                    // the current culture.
                    purchaseDate = DateTime.Parse(ho.PolicyEffectiveDate).AddYears(-3).ToShortDateString();
                    yearsAtResidence = ">3";
                }

                // A new purchase sets years and months to "0", except for forms whose raw text
                // contains "HO-4".
                if (ho.NewPurchase == "Yes" && !ho.FormType.Contains("HO-4"))
                {
                    yearsOwnedOrLivedAtProperty = "0";
                    monthsOwnedOrLivedAtProperty = "0";
                }
                else
                {
                    (string, string) res = GetYearsAndMonthsAtAddress(ho.PurchaseDate, previousAdd);
                    // The helper returns months in Item1 and years in Item2, so these two
                    // assignments must keep this crossed order.
                    yearsOwnedOrLivedAtProperty = res.Item2;
                    monthsOwnedOrLivedAtProperty = res.Item1;
                }

                // Any value other than the exact "Yes", including blank, becomes "No".
                if (ho.NewPurchase == "Yes") newPurchase = "Yes";
                else newPurchase = "No";
                #endregion
                underConstruction = GetYesNoFromBool(ho.UnderConstruction);          //Returns "YES" or "NO" based on site requirement
                underRenovation = GetYesNoFromBool(ho.UnderRenovation);              //Returns "YES" or "NO" based on site requirement

                burglarAlarm = BurglarAlarm(ho.BurglarAlarm);
                fireAlarm = SetFireAlarm(ho.FireAlarm);
                sprinklers = SetSprinklers(ho.Sprinklers);
                stormShutters = SetStormShutters(ho.OpeningProtection); //"None", "Basic Protection", "Full Protection"

                oilTank = SetOilTank(ho.PrimaryHeatSource);             //returns "Yes or "No" or "" if oil is not a primary heat source
                propaneTank = SetPropaneTank(ho.PrimaryHeatSource);     //returns "Yes or "No" or "" if propane is not a primary heat source

                // For rentals, monthsRented is left as it already is. Every other usage type
                // forces it to "0".
                if (ho.UsageType != "Rental") monthsRented = "0";

                #region Prior Carrier Information stuff
                priorInsurance = GetCurrentlyInsured(ho.CurrentlyInsured);
                yearsWithCarrier = GetYearsWithPriorCarrier(ho.AnyLapses);
                priorLiability = GetPriorLiabilityLimits(ho.PriorLiabilityLimits);
                #endregion

                #region Pool activity

                //If a pool type has been chosen
                if (string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool.Contains("None"))
                {
                    // With no pool, divingBoard and unlockedPool are not assigned here, so they
                    // keep whatever values they already had.
                    pool = "No";
                }
                else
                {
                    pool = "Yes";

                    // One flag, PoolDivingboardSlide, covers both a diving board and a slide.
                    if (ho.PoolDivingboardSlide) divingBoard = "Yes";
                    else divingBoard = "No";

                    //if either screened or fence is a value then the pool has protected access
                    if (ho.PoolFence || ho.PoolScreenedEnclosure) unlockedPool = "No";
                    else unlockedPool = "Yes";
                }
                // In Texas a pool is reported only when it has a board or slide, or has neither a
                // fence nor a screened enclosure. For example, a fenced pool with no board becomes
                // "No".
                if (ho.State == "TX")
                {
                    if (pool == "Yes" && (divingBoard == "Yes" || unlockedPool == "Yes"))
                    {
                        pool = "Yes";
                    }
                    else
                    {
                        pool = "No";
                    }

                }
                #endregion

                // This is a constant answer; the submitted file is never consulted for it.
                priorEarthquakeLoss = "No";                                 //no such question on HO for CA

                //Here is where the losses are requested and processed. Doesn't come from the xml//
                if (ho.Claims == "Yes") GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
                else losses = "No";

                #region Coverages Code
                // coverageA must be set before the Coverage B/C percent derivation and
                // GetValidCoverageDDP3, all of which read this field.
                coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 100);
                // The global RCE value is used as market value only when it is present and the
                // file is not hands-free. Otherwise the rounded Coverage A is used.
                if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue) && !handsFree) marketValue = QRGlobals.RCEValue;
                else marketValue = coverageA;

                // coverageC is set here because GetValidCoverageDHO6 below reads this field. The
                // interview block later replaces it with GetCoverageCAmount.
                coverageC = CF.GetNumbersOnly(ho.CoverageC);
                coverageD = CF.GetNumbersOnly(ho.CoverageD);
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                namedStormDeductible = GetNamedStormDeductible(ho.NamedStormDeductible);
                deductible = GetWindHailAOPDeductible(ho.AllOtherPerilsDeductible, ho.WindHailDeductible);              //"Included", "1%", "2%", "3%", "4%", "5%", "10%", "Unknown"

                string coverageBPercent;
                // "Custom" or a blank percent makes CF.GetCoverageBPercent derive the percent from
                // coverageA and the submitted B amount. The result is then bucketed by
                // GetCoverageBPct.
                if (ho.CoverageBPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageBPercent)) coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                else coverageBPercent = ho.CoverageBPercent;
                coverageBPct = GetCoverageBPct(coverageBPercent);

                string coverageCPercent;
                // This uses the same derivation as Coverage B, with the bucket mapping done by
                // GetCoverageCPct.
                if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent)) coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                else coverageCPercent = ho.CoverageCPercent;
                coverageCPct = GetCoverageCPct(coverageCPercent);

                // These checks match the raw form text: "DP-3" caps D at a quarter of A, and
                // "HO-6" raises D to at least a quarter of C.
                if (ho.FormType.Contains(("DP-3"))) coverageD = GetValidCoverageDDP3(coverageD);
                else if (ho.FormType.Contains("HO-6")) coverageD = GetValidCoverageDHO6(coverageD);
                earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
                businessCoverage = GetBusinessCoverage(ho.BusinessOnPremises);                                          //Requires 0, Yes or No

                // waterBackUpCvg is assigned only when water backup was chosen; otherwise it keeps
                // its prior value.
                if (ho.WaterBackup) waterBackUpCvg = GetWaterBackUpCoverage(ho.WaterBackupAmount);                                   //The amount for water back up if it is chosen
                lossAssessment = GetLossAssessment(ho.LossAssessment);
                ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
                moldCoverage = GetMoldCoverage(ho.FungusMold);

                #endregion Coverages

                #region Misc Quote info.
                foundation = GetFoundation(ho.FoundationType);                              // the site needs CRAWLSPACE, SLAB, PIER, CONCRETE WALL or ELEVATED
                // Finished-basement amounts are set only when the foundation maps exactly to
                // "Basement, Below Grade".
                if (foundation == "Basement, Below Grade") SetFinishedBasementAmounts();

                style = GetStructureType(ho.StructureType, ho.Stories);
                rceRoofCover = GetRCERoofCover(ho.RoofMaterial);
                wallConstruction = GetConstruction(ho.Construction);

                roofShape = GetRoofShape(ho.RoofShape);
                roofShapeRCE = GetRoofShapeRCE(ho.RoofShape);
                kitchenGrade = GetKitchenGrade(ho.Kitchen1Type);
                airConditioning = GetAirConditioning(ho.CentralHeatAndAir);
                SetFlooring();
                porchDeckPatioList = GetPorchDeckPatioData();
                #endregion

                #region Miscellaneous risk stuff

                deadBolts = GetYesNoFromBool(ho.underwriting.Deadbolts);
                employees = GetYesNoFromBool(ho.underwriting.DomesticEmployee);
                commercial = GetYesNoFromBool(ho.underwriting.NearIndustrial);

                deadBolts = GetYesNoFromBool(ho.underwriting.Deadbolts);
                // An extinguisher together with any alarm other than "None" gives "Both". With
                // alarm "None", the result depends on whether smokeDetectorExtinguisher already
                // holds text, not on the extinguisher flag. With an alarm but no extinguisher,
                // "Smoke Detector Only" is set only if the field is still empty.
                if (ho.underwriting.FireExtinguisher && ho.FireAlarm != "None")
                {
                    smokeDetectorExtinguisher = "Both";
                }
                else if (ho.FireAlarm == "None")
                {
                    //normally a site would require both a smoke detector and a fire alarm so if the submit has no smoke det
                    //but does have a fire ext, then site would prefer Fire Extinguisher, otherwise None

                    if (!string.IsNullOrEmpty(smokeDetectorExtinguisher)) smokeDetectorExtinguisher = "Fire Extinguisher Only";
                    else smokeDetectorExtinguisher = "None";
                }
                else if (string.IsNullOrEmpty(smokeDetectorExtinguisher)) smokeDetectorExtinguisher = "Smoke Detector Only";
                #endregion

                //----------------------------------------------------------------
                #region Questions specific to the dwelling screen

                garage = GetGarageType(ho.GarageList);
                #endregion

                // blAny makes sure only the first failing name creates a zero quote; the last-name
                // check is skipped once the first name has failed.
                bool blAny = false;

                //site does not allow numbers in first name or last name fields
                //but will allow them in the company name
                if (!string.IsNullOrWhiteSpace(client.NameFirst))
                {
                    // Spaces are removed first, so "Mary Ann" passes. Any other non-letter, such
                    // as a digit, hyphen, apostrophe or period, fails Char.IsLetter. For example,
                    // "O'Neil" triggers the "numbers" message.
                    string Str = client.NameFirst.Replace(" ", "").Trim();
                    if (Str.Any(x => !Char.IsLetter(x)))
                    {
                        CreateZeroQuote("First Name can not contain numbers in a Name field. Please Correct the name and then resubmit");
                        blAny = true;
                    }
                }

                if (!string.IsNullOrWhiteSpace(client.NameLast))
                {
                    // This applies the same letters-only rule as the first name, but it acts only
                    // if the first name passed.
                    string Str = client.NameLast.Replace(" ", "").Trim();
                    if (Str.Any(x => !Char.IsLetter(x)) && !blAny)
                    {
                        CreateZeroQuote("Last Name can not contain numbers in a Name field. Please Correct the name and then resubmit");
                        blAny = true;
                    }
                }

                // Returning here leaves translationsRun set. A later call skips this block and
                // goes straight to the interview block, if that is enabled.
                if (blAny) return false;

                if (handsFree)
                {
                    // A hands-free file that was not given a DP quote type above gets the
                    // homeowners quote type.
                    if (string.IsNullOrWhiteSpace(quoteType)) quoteType = "One Choice Home";
                }
            }
            #region InterviewPage HandsFree (RETAIN AS LAST BLOCK!!!)

            // This block runs on every call while interviewPage is true, whatever the state of
            // translationsRun. It recomputes its fields each time and overwrites several
            // first-block values, such as coverageC, coverageE, wallConstruction, roofShape,
            // foundation, stories and the alarm fields.
            if (interviewPage)
            {
                // A failure is recorded rather than returned at once, so every interview field is
                // still filled before CreateZeroQuote runs at the end.
                bool Invalid = false;
                string InvalidMessage = "";

                #region questions based on file in memory. User will be able to modify these questions only IF the file was NOT handsfree.
                // dwellingType and architecturalStyle are two different mappings of the same
                // structure type and story inputs.
                dwellingType = GetDwellingType(ho.StructureType, ho.Stories);
                architecturalStyle = GetStructureType(ho.StructureType, ho.Stories);
                distanceToFireHydrant = GetFireHydrant(ho.FireHydrant);
                distanceToFireStation = GetFireStation(ho.FireStation);

                constructionType = SetConstruction(ho.Construction);
                wallConstruction = GetConstruction(ho.Construction);

                roofMaterial = SetRoofType(ho.RoofMaterial);
                roofUpdated = GetRoofUpdated(ho.UpdateRoofType, ho.UpdateRoofYear);
                heatingUpdated = GetHeatingUpdated(ho.UpdateHeatingYear);
                plumbingUpdated = GetPlumbingUpdated(ho.UpdatePlumbingYear);
                electricalUpdated = GetElectricalUpdated(ho.UpdateElectricalYear);

                primaryHeatingType = SetPrimaryHeat(ho.PrimaryHeatSource);
                // This is a constant answer that does not depend on the heat source.
                undergroundFuelTank = "NO";

                // Coverage B and C are replaced with the state-minimum-adjusted amounts. Any
                // adjustment adds an explanation to pqMessages.
                coverageB = GetCoverageBAmount();
                coverageC = GetCoverageCAmount();
                // Because interviewPage is true here, GetCoverageF returns dollar-formatted labels
                // instead of the plain numbers it gives in the first block.
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                windStormDeductible = GetWindStormDeductible(ho.WindHailDeductible);

                // The primary occupation goes through GetOccupation, while coOccupation is
                // produced by GetIndustry from the co-applicant's occupation.
                employmentIndustry = GetIndustry(client.Industry);
                interviewOccupation = GetOccupation(client.Occupation);
                coEmploymentIndustry = GetIndustry(client.CoApplicantIndustry);
                coOccupation = GetIndustry(client.CoApplicantOccupation);
                addCoApplicant = GetYesNoFromBool(CoApplicantInfoIsComplete());
                relationshipToInsured = GetRelationshipToInsured(client.CoApplicantRelationship);

                gatedCommunity = SetGatedCommunity(ho.GatedCommunity);
                roofShape = GetRoofShape(ho.RoofShape);


                foundation = GetFoundation(ho.FoundationType);  // the site needs CRAWLSPACE, SLAB, PIER, CONCRETE WALL or ELEVATED
                stories = SetStories(ho.Stories);

                // garageOrCarport is true when GarageList has any entry. It also decides whether
                // garage is recomputed further down.
                garageOrCarport = ho.GarageList.Any();
                viciousOrExoticAnimals = ((ho.underwriting.ExoticAnimals) || (ho.underwriting.ViciousDog)) ? "YES" : "NO";
                // This relies on businessCoverage from the first block; only the exact value "No
                // Coverage" gives "NO".
                businessOrDaycare = businessCoverage != "No Coverage" ? "YES" : "NO";
                // The answer is the inverse of the NotVisible flag.
                visibleToNeighbors = !ho.underwriting.NotVisible ? "YES" : "NO";

                plumbingType = SetPlumbingType(ho.PlumbingType);
                fireAlarm = SetFireAlarm(ho.FireAlarm);
                burglarAlarm = BurglarAlarm(ho.BurglarAlarm);
                sprinklers = SetSprinklers(ho.Sprinklers);
                underConstruction = GetYesNoFromBool(ho.UnderConstruction);
                // GetPoolType tests for exactly "None", while the first block's pool flag tests
                // for "None" anywhere in the text.
                poolType = GetPoolType(ho.Pool);



                #endregion

                #region questions that do NOT come from the xml

                policyCancelled = GetYesNoFromBool(ho.underwriting.InsuranceCanceled);
                // This is a constant answer; the submitted file is never consulted for it.
                mortgagees = "1";
                currentCarrier = GetCurrentCarrier(ho.CurrentCarrier);
                // A blank expiration date falls back to the raw policy effective date.
                currPolicyExpDate = GetPolicyExpirationDate(ho.PropertyCurrentPolicyExpDate);
                autoPolicy = GetYesNoFromBool(false);
                creditPermission = GetCreditPermission(client.CreditPermission);

                #endregion

                #region questions that may or may not have values from the xml but today we will not worry about
                // These values are copied straight from the file with no mapping or check.
                personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                milesToCoast = CF.GetNumbersOnly(ho.MilesToCoast);
                childrenUnder18 = "0";
                priorLiability = GetPriorLiabilityLimits(ho.PriorLiabilityLimits);
                #endregion


                underRenovation = GetYesNoFromBool(ho.UnderRenovation);
                insuranceFraud = GetYesNoFromBool(false);
                purchasePrice = !string.IsNullOrWhiteSpace(ho.PurchasePrice) ? ho.PurchasePrice : ho.CoverageA;

                #region IF MOBILE HOME

                // Both mobile-home form families load details from the client database. The result
                // is dereferenced with no null check.
                if (ho.FormType.Contains("MHO") || ho.FormType.Contains("MDP"))
                {
                    MobileHome mobi = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, client.Id.ToString());

                    //the single wide will be used as the default mobile home size//
                    mhType = "Single Wide";
                    mhWidth = "20";
                    mhLength = "80";
                    mhTiedDown = mobi.TieDownCompliant ? "YES" : "NO";
                    mhLocatedInPark = mobi.Location == "Park" ? "YES" : "NO";

                    //use the width value to determine whether home should be double or triple wide//
                    if (!string.IsNullOrEmpty(mobi.Width))
                    {
                        // Width picks the size class: above 40 gives Triple Wide (50 by 80), above
                        // 20 gives Double Wide (30 by 80), and anything else stays Single Wide.
                        // For example, "28" gives Double Wide and "20" stays Single Wide.
                        int width = CF.ConvertStringToInteger(mobi.Width);
                        if (width > 40) { mhType = "Triple Wide"; mhWidth = "50"; mhLength = "80"; }
                        else if (width > 20) { mhType = "Double Wide"; mhWidth = "30"; mhLength = "80"; }
                    }
                }
                #endregion

                //shortTimeRental should be initialized by GetYesNoFromBool(false); so that it isn't empty or null//
                shortTimeRental = GetYesNoFromBool(false);
                // This repeats the first block's rule, so the value is refreshed on each interview
                // pass.
                if ((ho.UsageType == "Rental" && ho.underwriting.RentalTerm.Contains("Daily")) || ho.underwriting.RentalTerm.Contains("Weekly")) shortTimeRental = GetYesNoFromBool(true);



                #region Prior Carrier Information stuff
                // Either a bankruptcy or a foreclosure flag answers "Yes".
                foreclosure = GetYesNoFromBool(ho.underwriting.Bankruptcy || ho.underwriting.Foreclosure);

                #endregion
                #region using apt/condo/town home value
                //if this is any of the apartment/condo/townhouse types
                //it has a special garage value
                if (garageOrCarport)
                {
                    //GetGarageType will evaluate the "GarageList" and decide which is carport and which is garage//
                    garage = GetGarageType(ho.GarageList);
                }
                #endregion

                #region Losses
                // The claim lists are cleared only when claimDate has entries. Clearing them
                // before fetching again keeps repeated passes from appending duplicate claims to
                // these parallel lists.
                if (ho.Claims == "Yes")
                {
                    if (claimDate.Any())
                    {
                        claimDate.Clear();
                        claimType.Clear();
                        claimCat.Clear();
                        claimDescription.Clear();
                        claimAmount.Clear();
                    }
                    GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
                }
                #endregion

                #region Occupancy

                // A rental on an HO-3 form is marked invalid, and in that case occupancy is not
                // recomputed.
                if (ho.UsageType == "Rental" && ho.FormType.Contains("HO-3"))
                {
                    Invalid = true;
                    InvalidMessage = "Invalid usage type for form type " + ho.FormType;
                }
                else
                {
                    occupancy = SetOccupancy(ho.UsageType);
                    // A vacant occupancy always gets "Other" as its vacancy reason.
                    if (occupancy == "Vacant") vacancyReason = "Other";
                }
                #endregion

                #region Get Answers from HandsFree to preload questionnaire

                //string value of DogBreeds into an array, then into a list//
                try
                {
                    string[] BreedArray = ho.underwriting.DogBreeds.Split('*');
                    // Splitting an empty string gives one empty element, and the check below
                    // counts that as zero dogs. For example, "Lab*Boxer" counts 2. A null
                    // DogBreeds throws, and the catch sets "0".
                    Dogs = new List<String>(ho.underwriting.DogBreeds.Split('*'));

                    //if the filesource doesn't pass the breeds then it comes in as "" //
                    if (Dogs.Count() == 1 && Dogs[0] == "") amountOfDogs = (Dogs.Count() - 1).ToString();
                    else amountOfDogs = (Dogs.Count()).ToString();
                }
                catch { amountOfDogs = "0"; }

                // These flags are only ever set to true here, from pool and divingBoard as
                // computed in the first block.
                if (pool == "Yes") poolAsBool = true;

                //all divingBoards are slides per the QRDataManager//
                if (divingBoard == "Yes")
                {
                    // A diving board also sets slide, matching the first block's single combined
                    // flag.
                    divingBoardAsBool = true;
                    slide = true;
                }

                if (ho.PoolFence) poolFence = true;

                // Anything not within city limits is reported as "Suburb".
                if (ho.WithinCityLimits) location = "City";
                else location = "Suburb";
                #endregion

                // Failing here also leaves every field computed above in place for the next pass.
                if (Invalid)
                {
                    CreateZeroQuote(InvalidMessage);
                    return false;
                }
            }
            #endregion
            return true; //return "TRUE" at the end of the CarrierSpecificTranslator so the workflow can continue


        }

        /// <summary>
        /// Spouse, Child, Domestic Partner and Parent pass through unchanged. Every other value,
        /// including null, maps to "Other".
        /// </summary>
        string GetRelationshipToInsured(string Submitted)
        {
            switch (Submitted)
            {
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Domestic Partner":
                    return "Domestic Partner";
                case "Parent":
                    return "Parent";
                case "Grandchild":
                case "Grandparent":
                case "Other Relative":
                case "Roommate":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Only "Yes" and "Only If Required" grant permission. Null, empty and every other value
        /// give the "no" answer from GetYesNoFromBool.
        /// </summary>
        string GetCreditPermission(string creditPermission)
        {
            if (!string.IsNullOrEmpty(creditPermission))
            {
                if (creditPermission == "Yes" || creditPermission == "Only If Required") return GetYesNoFromBool(true);
                else return GetYesNoFromBool(false);
            }
            else return GetYesNoFromBool(false);
        }

        /// <summary>
        /// Returns the raw effective date when no expiration date is given. When both are empty,
        /// the empty input is returned unchanged.
        /// </summary>
        string GetPolicyExpirationDate(string expDate)
        {
            if (string.IsNullOrEmpty(expDate) && !string.IsNullOrEmpty(ho.PolicyEffectiveDate)) return ho.PolicyEffectiveDate;
            else return expDate;
        }

        /// <summary>
        /// Passes the submitted carrier through unchanged.
        /// </summary>
        string GetCurrentCarrier(string currentCarrier)
        {
            return currentCarrier;
        }

        /// <summary>
        /// Any value containing "Inground" maps to "In ground". Every other non-blank value except
        /// "None" maps to "Above ground", and blank or "None" gives an empty string.
        /// </summary>
        string GetPoolType(string pool)
        {
            if (!string.IsNullOrWhiteSpace(pool) && pool != "None")
            {
                if (pool.Contains("Inground")) return "In ground";
                else return "Above ground";
            }
            else
                return "";
        }

        /// <summary>
        /// Any non-empty year that differs from ho.YearBuilt, compared as strings, counts as a
        /// partial update and sets electricalUpdateType as a side effect. For example, built "1995"
        /// and updated "2012" returns true. When false is returned, the type field is left
        /// untouched.
        /// </summary>
        bool GetElectricalUpdated(string updateElectricalYear)
        {
            //always assumes the "one choice system" if the value is not equal to the year built, ex: PartialUpdateOrInsideWire = 2012//
            if (!string.IsNullOrEmpty(updateElectricalYear) && updateElectricalYear != ho.YearBuilt)
            {
                electricalUpdateType = "Partial Update";
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Uses the same rule as the electrical check, writing plumbingUpdateType.
        /// </summary>
        bool GetPlumbingUpdated(string updatePlumbingYear)
        {
            //always assumes the "one choice system" if the value is not equal to the year built, ex: PartialUpdateOrInsideWire = 2012//
            if (!string.IsNullOrEmpty(updatePlumbingYear) && updatePlumbingYear != ho.YearBuilt)
            {
                plumbingUpdateType = "Partial Update";
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Uses the same rule as the electrical check, writing heatingUpdateType.
        /// </summary>
        bool GetHeatingUpdated(string updateHeatingYear)
        {
            //always assumes the "one choice system" if the value is not equal to the year built, ex: PartialUpdateOrInsideWire = 2012//
            if (!string.IsNullOrEmpty(updateHeatingYear) && updateHeatingYear != ho.YearBuilt)
            {
                heatingUpdateType = "Partial Update";
                return true;
            }
            else return false;
        }



        /// <summary>
        /// Maps on structure type alone. An unlisted or null value maps to "Single Family House".
        /// </summary>
        string GetDwellingType(string structureType, string stories)
        {
            switch (structureType)
            {
                case "Single Family":
                    return "Single Family House";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";
                case "Duplex": return "Duplex/Two Family Unit";
                case "Triplex": return "Tri-plex/Three Family Unit";
                case "Quadplex": return "Four-plex/Four Family Unit";
                case "Condo": return "Condominium";
                case "Apartment": return "Apartment";
                case "Mobile Home": return "Manufactured Home";
                default:
                    return "Single Family House";
            }
        }

        #region Specialty ComboBox method

        /// <summary>
        /// Shows a modal FormFixComboBox at the coordinates from SetCoordinates and returns the
        /// text chosen. If "always use" is checked, the choice is also saved as a carrier default
        /// under defaultName. The dialog is stored in the shared CB field for the duration of the
        /// call and cleared afterwards.
        /// </summary>
        private string ComboBoxPrompt(string message, string labelEntry, string selectedItem, string infoBoxMessage, string defaultName = null, string fieldId = null, List<string> submittedList = null)
        {
            string strReturn = string.Empty;

            infoBox.Update(browser.SafehWnd(), infoBoxMessage, LogFileName);
            SetCoordinates();

            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

            CB.txtMessage.Text = message;
            CB.lblEntry.Text = labelEntry;
            CB.cboComboBox.SelectedItem = selectedItem;
            CB.TopMost = true;

            // The page's select list named by fieldId takes priority. submittedList is used only
            // when no fieldId is given and the list is non-empty.
            if (!string.IsNullOrEmpty(fieldId)) CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(fieldId);
            else if (submittedList != null && submittedList.Count > 0) CB.cboComboBox.DataSource = submittedList;
            // ShowDialog blocks until the user closes the dialog, so the text read afterwards is
            // the final choice.
            CB.ShowDialog();


            strReturn = CB.cboComboBox.Text;


            if (CB.chkbxAlwaysUse.Checked)
            {
                // An existing default with the same name keeps its Id, so the save updates that
                // default instead of adding another; Id is 0 when none matches.
                List<CarrierDefault> defaults = new List<CarrierDefault>() {
                new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName=defaultName, DefaultValue=CB.cboComboBox.Text,
                                        Id= CarrierDefaults.FirstOrDefault(x => x.DefaultName == defaultName)?.Id ?? 0 }
            };

                QRFrontDoorClient.SaveCarrierDefaults(defaults);
            }
            CB = null;
            return strReturn;
        }

        #endregion
        #region Get* Methods For Entering Data To Webpages
        /// <summary>
        /// Only the exact long labels are recognized; blank or unknown text maps to "HO3000". The
        /// MDP case returns "MDP" only for vacant files. Otherwise it switches the quote to MHO and
        /// records why.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (ho.State)
            {
                case "TX": break;
                case "MA": break;
            }
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy": return "HO3000";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO4000";
                case "HO-6: Condo Owners Policy": return "HO6000";
                case "DP-1: Dwelling Fire (Basic)": return "DP1";
                case "DP-3 Dwelling Fire/Renters": return "DP3";
                case "MHO: Mobile Home Owners Policy": return "MHO";

                case "MDP: Mobile Home Dwelling Fire/Renters":
                    {
                        if (ho.UsageType == "Vacant") return "MDP";
                        else //MDP but not vacant. CANT USE MDP. REVERT TO MHO//
                        {
                            // addDesc gets an internal note, while pqMessages gets the user-facing
                            // carrier explanation. PQ.FormType is also changed so later steps
                            // quote MHO.
                            addDesc += " Quoted as MHO. "; //THIS IS INTERNAL MEMO ONLY!!
                            pqMessages += "Per carrier, Occupied risks must be quoted with the Manufactured Home product." + Environment.NewLine;
                            PQ.FormType = FormType.MHO;
                            return "MHO";
                        }
                    }


                default: return "HO3000";
            }
        }

        /// <summary>
        /// Georgia uses one product for every form. "MHO" and "MDP" are not listed, so they fall to
        /// the homeowners product.
        /// </summary>
        private string GetProductSelected(string Submitted)
        {
            switch (ho.State)
            {
                case "GA": return "Marketplace Personal Lines";
                default:
                    {
                        switch (Submitted)
                        {
                            case "HO3000": return "Marketplace Homeowners";
                            case "HO4000": return "Marketplace Renters";
                            case "HO6000": return "Marketplace Condo";
                            case "DP1": return "Marketplace Dwelling Fire";
                            case "DP3": return "Marketplace Dwelling Fire";

                            default: return "Marketplace Homeowners";

                        }
                    }
            }
        }
        /// <summary>
        /// Both dwelling-fire codes and "MDP" share a label, and an unknown code falls back to
        /// "Homeowners".
        /// </summary>
        private string GetProductLabel(string Submitted) //get the label assigned to the ITEM in the product seelcted list
        {
            switch (Submitted)
            {
                case "HO3000": return "Homeowners";
                case "HO4000": return "Renters";
                case "HO6000": return "Condominium";
                case "DP1":
                case "DP3":
                case "MDP": return "Dwelling Fire";
                case "MHO": return "Manufactured Home";
                default: return "Homeowners";
            }
        }
        /// <summary>
        /// Caps D at a quarter of A. For example, A 200000 and D 60000 gives 30 percent, so 50000
        /// is passed to CF.RoundDown with 100. A D of 40000 (20 percent) is returned as submitted.
        /// </summary>
        private string GetValidCoverageDDP3(string Submitted)
        {
            double CovD = CF.ConvertStringToDouble(Submitted);
            double CovA = CF.ConvertStringToDouble(coverageA);
            if (((CovD / CovA) * 100) > 25) return CF.RoundDown((CovA * .25).ToString(), 100);
            else return Submitted;
        }

        /// <summary>
        /// Raises D to a quarter of C. For example, C 40000 and D 5000 gives 12.5 percent, so 10000
        /// goes to CF.RoundDown with 100; 25 percent or more is returned as submitted.
        /// </summary>
        private string GetValidCoverageDHO6(string Submitted)
        {
            double CovD = CF.ConvertStringToDouble(Submitted);
            double CovC = CF.ConvertStringToDouble(coverageC);
            if (((CovD / CovC) * 100) < 25) return CF.RoundDown((CovC * .25).ToString(), 100);
            else return Submitted;
        }

        /// <summary>
        /// Every value up to 10 percent, including excluded and unknown, maps to the 10 percent
        /// bucket. Only "15%" and "20%" map to their own buckets.
        /// </summary>
        private string GetCoverageBPct(string Submitted, bool FLHO1 = false)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                case "2%":
                case "5%":
                case "10%": return "10% of Dwelling Amount";
                case "15%": return "15% of Dwelling Amount";
                case "20%": return "20% of Dwelling Amount";
                default: return "10% of Dwelling Amount";
            }
        }
        /// <summary>
        /// Only North Carolina and Texas apply a minimum of 10 percent of Coverage A. For example,
        /// A 250000 gives a minimum of 25000, so a submitted B of 20000 returns "25000" and adds a
        /// note. Other states return the submitted B untouched.
        /// </summary>
        private string GetCoverageBAmount()
        {
            double dbl = 0;
            if ((ho.State == "NC") || (ho.State == "TX")) dbl = .10;
            if (dbl != 0)
            {
                double intMinCov = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA)) * dbl;

                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageB)) < intMinCov)
                {
                    pqMessages += Environment.NewLine + "Coverage B was changed from the submitted value of " + CF.GetFormattedDollarAmount(ho.CoverageB) + " to the minimum value of " + CF.GetFormattedDollarAmount(intMinCov.ToString()) + " (" + string.Format("{0}%", dbl * 100) + " of Coverage A) as requested by the site." + Environment.NewLine + Environment.NewLine;
                    return intMinCov.ToString();
                }
            }
            return ho.CoverageB;
        }


        /// <summary>
        /// The minimum is 70 percent of Coverage A in North Carolina and 50 percent in Texas. For
        /// example, a Texas A of 200000 raises any lower C to "100000" and adds a note; other
        /// states return the submitted C.
        /// </summary>
        private string GetCoverageCAmount()
        {

            double dbl = 0;
            if (ho.State == "NC") dbl = .70;
            else if (ho.State == "TX") dbl = .5;
            if (dbl != 0) //if no standard needed somewhere return ho.coverageC. 
            {
                double intMinCov = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA)) * dbl;

                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC)) < intMinCov)
                {
                    pqMessages += Environment.NewLine + "Coverage C was changed from the submitted value of " + CF.GetFormattedDollarAmount(ho.CoverageC) + " to the minimum value of " + CF.GetFormattedDollarAmount(intMinCov.ToString()) + " (" + string.Format("{0}%", dbl * 100) + " of Coverage A) as requested by the site." + Environment.NewLine + Environment.NewLine;
                    return intMinCov.ToString();
                }

            }
            return ho.CoverageC;
        }

        /// <summary>
        /// Values are bucketed up to the next site option, except 75 percent, which drops to 70.
        /// For example, "45%" gives 50 and "65%" gives 70. Excluded and unknown values give 40.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "20%":
                case "25%":
                case "30%":
                case "35%":
                case "40%": return "40% of Coverage A";
                case "45%":
                case "50%": return "50% of Coverage A";
                case "55%":
                case "60%": return "60% of Coverage A";
                case "65%":
                case "70%":
                case "75%": return "70% of Coverage A";
                default: return "40% of Coverage A";
            }
        }

        /// <summary>
        /// The result depends on interviewPage. Interview mode returns dollar labels capped at
        /// "$5,000", so "$10,000" becomes "$5,000" and blank or "$0" becomes "$1,000". Otherwise
        /// plain numbers are returned, with "No Coverage" for blank or "$0"; unknown input gives
        /// 1,000 in both modes.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (interviewPage)
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000": return "$1,000";
                    case "$2,000": return "$2,000";
                    case "$3,000": return "$3,000";
                    case "$4,000": return "$4,000";
                    case "$5,000":
                    case "$10,000": return "$5,000";
                    default: return "$1,000";
                }
            }
            else
            {
                switch (ho.State)
                {
                    case "TX": break;
                    case "MA": break;
                }
                switch (Submitted)
                {
                    case "":
                    case "$0": return "No Coverage";
                    case "$1,000": return "1,000";
                    case "$2,000": return "2,000";
                    case "$3,000": return "3,000";
                    case "$4,000": return "4,000";
                    case "$5,000": return "5,000";
                    case "$10,000": return "10,000";
                    default: return "1,000";
                }
            }
        }
        #endregion
    }
}
