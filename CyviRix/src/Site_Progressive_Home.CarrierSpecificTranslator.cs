/*
 * Converts a client lead and its home-policy record into the string and flag fields this carrier's
 * quote form expects, in one long pass through CarrierSpecificTranslator. Inputs come from client,
 * ho and QRGlobals, plus QRFrontDoorClient lookups for the previous address, property claims and
 * flood details. Most raw values go through Get* mapping helpers elsewhere in the partial class.
 * Notes about forced changes build up in addDesc and pqMessages. Several later steps read fields
 * set earlier in the same pass, such as coverageA, coverageC, emailAddress and purchaseDate, so
 * the order of statements matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.Automation;
using System.Web.Services;
using CyviRix.EllaNia;
using System.Linq;
using CyviRix.ASI;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the class fields for one quote and returns true on every path. addDesc is cleared
        /// first, and each clamp or special case below appends its own note to it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            addDesc = "";

            // If CompanyQRID, check for auto bundle - Not bundling for International Addresses
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch(QRGlobals.ObsaBexQRIDs)) {
                // Only sets the flag to true; if no QRID matches, runAutoBundle keeps the value it
                // already had. The checks that follow can still turn it off.
                runAutoBundle = true;
            }
            // International addresses override the QRID match, and the reason is recorded in
            // addDesc.
            if (runAutoBundle && client.International) {
                runAutoBundle = false;
                addDesc += " No Bundling due to Internation Address.";
            }

            // Bundling needs at least one driver and at least one auto, so either list being empty
            // turns it off.
            if (QRGlobals.DriversList.Count == 0) {   // No Drivers (Car Sharing Program))
                runAutoBundle = false;
            }
            if (QRGlobals.AutosList.Count == 0) {   // No Autos (Driver Sharing Program))
                runAutoBundle = false;
            }

            // In hands-free mode with multiple packages allowed and no bundle, any preset
            // HomeShield package is cleared and runPackages is set. The package may be chosen
            // again later, but only when onePackageOnly is set.
            if (handsFree && !onePackageOnly && !runAutoBundle) {
                homeShieldPackage = "";
                runPackages = true;
            }

            // Insert Package Value - Default to ASI
            if ((RunWithAutoDiscountAndWithout || ho.ASIProgressiveAutoDiscount) && !runAutoBundle) 
                packagePolicy = "Progressive Auto";
            else
                packagePolicy = "None";

            if (redirectedFromASI) addDesc += "Quote Redirected through Progressive.";

            // Product Type for BelmeRo Website
            if (ho.FormType.Contains("HO-3")) 
                product = "Auto and Home";
            else if (ho.FormType.Contains("HO-4")) 
                product = "Auto and Renters";

            // Form Type
            formType = GetFormType(ho.FormType);

            // Policy Effective Date
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Example: a requested date 90 days ahead becomes today plus 60. An HO-4 date with a
            // difference below one day becomes tomorrow. Other forms keep a same-day or past date.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60) {   // Can only quote up to 60 days out
                policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            } else if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) < 1 && HO4) {  // Can only quote next day for HO-4
                policyEffectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");
            }

            nameSuffix = GetSuffix(client.NameSuffix);
            dateOfBirth = CF.DateWithSlash224(client.DateOfBirth);
            mailingCountry = Service_Progressive_Home.GetMailingCountry(client.Country);

            // Move up purchase date if older than year built
            purchaseDate = ho.PurchaseDate;
            // If the purchase year is earlier than the year built, the date becomes January 1 of
            // that year. For example, a 1998 purchase of a house built in 2001 becomes
            // "01/01/2001".
            if (CF.GetYearFromDate(purchaseDate) < CF.ConvertStringToInteger(ho.YearBuilt)) purchaseDate = "01/01/" + ho.YearBuilt;
            if (!string.IsNullOrWhiteSpace(purchaseDate)) {   
                string[] arrDate = purchaseDate.Split('/');
                if (arrDate.Length == 3) {
                    // This second check compares the digits only of both year parts and keeps the
                    // original month and day. For example, "3/1/1999" with YearBuilt "2005"
                    // becomes "3/1/2005". It only runs when the date splits into exactly three
                    // parts.
                    int iLeadPurchaseYear = CF.ConvertStringToInteger(CF.GetNumbersOnly(arrDate[2]));
                    int iLeadYearBuilt = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.YearBuilt));
                    if (iLeadYearBuilt > iLeadPurchaseYear) {
                        arrDate[2] = ho.YearBuilt;
                        purchaseDate = arrDate[0] + "/" + arrDate[1] + "/" + arrDate[2]; 
                    }
                }
            }

            // Phone Numbers
            phoneNumbersList = new List<string>();
            // phoneTypesList and phoneNumbersList are parallel lists, so entries must be added to
            // both at the same time to keep their indexes matched.
            phoneTypesList = new List<string>();
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CF.IsValidPhone(client.PhoneNumber)) {
                phoneTypesList.Add("Home");
                // Only parentheses and dashes are removed, so an inner space stays. For example,
                // "(555) 123-4567" becomes "555 1234567".
                phoneNumbersList.Add(client.PhoneNumber.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.IsValidPhone(client.PhoneCell)) {
                string sPhoneCell = client.PhoneCell.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                // A cell number equal to the home number after normalisation is skipped. This way
                // each number appears once, under the first type that matched it.
                if (!phoneNumbersList.Contains(sPhoneCell)) {
                    phoneTypesList.Add("Cell");
                    phoneNumbersList.Add(sPhoneCell);
                }
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CF.IsValidPhone(client.PhoneNumberAlt)) {
                string sPhoneAlt = client.PhoneNumberAlt.Replace("(", "").Replace(")", "").Replace("-", "").Trim();
                // The alternate number is skipped if it matches either the home or the cell number
                // already in the list.
                if (!phoneNumbersList.Contains(sPhoneAlt)) {
                    phoneTypesList.Add("Other");
                    phoneNumbersList.Add(sPhoneAlt);
                }
            }

            // Check valid email address
            if (!string.IsNullOrWhiteSpace(client.EmailAddress) &&
                client.EmailAddress.Contains(".") &&
                client.EmailAddress.Contains("@")) {
                // Valid email address structure
                string[] arrEmail = client.EmailAddress.Split('@');
                if (arrEmail.Length == 2) {
                    string[] arrEDomain = arrEmail[1].Split('.');
                    if (arrEDomain.Length == 2 && (arrEDomain[1].Length == 2 || arrEDomain[1].Length == 3))
                        emailAddress = client.EmailAddress.Replace(" ", "");
                } else
                    emailAddress = "";
            } else
                emailAddress = "";

            // Name parts go through the CF helper that strips special characters and digits before
            // they are sent to the form.
            nameFirst = CF.RemoveSpecialCharactersAndNumbers(client.NameFirst);
            nameMiddle = CF.RemoveSpecialCharactersAndNumbers(client.NameMiddle);
            nameLast = CF.RemoveSpecialCharactersAndNumbers(client.NameLast);
            nameSuffix = GetSuffix(client.NameSuffix);
            dateOfBirth = CF.DateWithSlash224(client.DateOfBirth);
            gender = GetGender(client.Gender);

            // Called after the applicant name fields are set; the co-applicant fields are filled
            // separately by this helper.
            SetCoAppFields();

            occupation = GetIndustry(client.Industry);

            // Previous Address
            prevAddr = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
            // A previous-address record only drives the years-at-address value when its street,
            // city, state and ZIP are all present. Otherwise the form-specific default is used.
            if (prevAddr != null) {
                preAddress = prevAddr.Address;
                preAddress2 = prevAddr.Address2;
                preCity = prevAddr.City;
                preState = prevAddr.State;
                preZip = prevAddr.Zip;
                lastMonth = prevAddr.LastMonth;
                lastYear = prevAddr.LastYear;
                // DP3 and HO8 use their own years mapping and default to "2 or more years". All
                // other forms default to "1 year or more".
                if (DP3 || HO8) {
                    if (!string.IsNullOrWhiteSpace(preAddress) && !string.IsNullOrWhiteSpace(preCity) && !string.IsNullOrWhiteSpace(preState) && !string.IsNullOrWhiteSpace(preZip))
                        howLongAtCurrentAddress = GetYearsAtAddressDP3(lastMonth, lastYear);
                    else
                        howLongAtCurrentAddress = "2 or more years";
                } else {
                    if (!string.IsNullOrWhiteSpace(preAddress) && !string.IsNullOrWhiteSpace(preCity) && !string.IsNullOrWhiteSpace(preState) && !string.IsNullOrWhiteSpace(preZip))
                        howLongAtCurrentAddress = GetYearsAtAddress(lastMonth, lastYear);
                    else
                        howLongAtCurrentAddress = "1 year or more";
                }
            } else {
                // With no previous-address record at all, the same per-form defaults apply.
                if (DP3 || HO8)
                    howLongAtCurrentAddress = "2 or more years";
                else
                    howLongAtCurrentAddress = "1 year or more";
            }

            // Uses the purchase date adjusted above. A positive day difference, meaning a future
            // date, marks the home as still closing.
            if (CF.GetDaysDifferenceFromDate(purchaseDate) > 0) 
                homeClosingVal = "Y";
            else
                homeClosingVal = "N";

            // Foreclosure is sent as a code: "1" when the flag is true and "2" when it is false.
            foreclosureVal = ho.underwriting.Foreclosure ? "1" : "2";
            if (ho.NewPurchase == "Yes") isNewPurchase = "Yes"; else isNewPurchase = "No";
           
            businessOccupancy = GetBusinessOnPremises(ho.BusinessOnPremises);

            familyUnits = GetNumberOfFamilies(ho.Families);
            structureType = GetStructureType(ho.StructureType);
            // A house counts as new construction only when YearBuilt is exactly the current year
            // written as a string.
            newConstruction = ho.YearBuilt == DateTime.Now.Year.ToString();

            // Claims
            if (ho.Claims == "Yes") {
                // Claims are fetched by the agency QRId and the lead id, and GetClaims turns them
                // into the claim fields. With no claims, those fields get fixed zero-claim values.
                List<EllaNia.Claim> lpi = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                GetClaims(lpi);
            } else {
                nonWeatherClaims = "0 Claims";
                weatherClaims = "0 Claims";
                nonWeatherClaimsYears = "5 or More Years";
            }

            trampoline = ho.underwriting.Trampoline;
            // These lines only set the business or daycare flag to true; neither is set back to
            // false here.
            if (ho.BusinessOnPremises == "Business") 
                business = true;
            else if (ho.BusinessOnPremises == "Daycare") 
                daycare = true;
            existingDamage = ho.underwriting.ExistingDamage;
            // This first pass marks the animals as ineligible for any vicious, farm, exotic or
            // bite-history animal. Breeds are added to the check further down.
            ineligibleDog = (ho.underwriting.ViciousDog || ho.underwriting.FarmAnimals || ho.underwriting.ExoticAnimals || ho.underwriting.DogWithBiteHistory) ? true : false;
            anyDogs = !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds) ? "Yes" : "No";
            ineligibleDogOwned = "No";
            numberOfAnimals = GetAnimalsOwned();

            try {
                // Sets the first ineligible cause in this priority order: bite history, exotic,
                // farm, wolf in the breed text, then a listed breed.
                if (ho.underwriting.DogWithBiteHistory)
                    ineligibleDogOwned = "Animal with Bite History";
                else if (ho.underwriting.ExoticAnimals)
                    ineligibleDogOwned = "Exotic Animal";
                else if (ho.underwriting.FarmAnimals)
                    ineligibleDogOwned = "Farm Animal";
                else if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds) && ho.underwriting.DogBreeds.Contains("Wolf"))
                    ineligibleDogOwned = "Wolf Hybrids";
                else if (IneligibleBreedList.Any(x => ho.underwriting.DogBreeds.Contains(x))) {
                    // When more than one listed breed appears in DogBreeds, the first one in
                    // IneligibleBreedList order is the one reported.
                    foreach (string breed in IneligibleBreedList) {
                        if (ho.underwriting.DogBreeds.Contains(breed)) {
                            ineligibleDogOwned = breed;
                            break;
                        }
                    }
                }

                // A listed breed also sets ineligibleDog when none of the animal flags did. The
                // empty catch means any exception in this block leaves ineligibleDogOwned and
                // ineligibleDog as they were when it was thrown.
                if (!ineligibleDog && !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds)) {
                    ineligibleDog = IneligibleBreedList.Any(x => ho.underwriting.DogBreeds.Contains(x));
                }
            } catch { }

            
            residentEmployee = ho.underwriting.DomesticEmployee;
            fiveAcresOrMore = ho.underwriting.MoreThan5Acres;
            canceledNonRenewed = ho.underwriting.InsuranceCanceled;
            ineligiblePlumbing = GetIneligiblePlumbing(ho.PlumbingType);
            ineligibleElectric = GetIneligibleElectric(ho.ElectricalType);

            // A pool counts as unfenced when it has neither a fence nor a screened enclosure, or
            // when it has a diving board or slide even if fenced. A blank Pool value or "None"
            // counts as no pool.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" && (!(ho.PoolFence || ho.PoolScreenedEnclosure) || ho.PoolDivingboardSlide)) {
                unfencedPool = true;
            } else {
                unfencedPool = false;
            }

            // Rentals and HO-4 default to "Annual Contract". A non-blank rental term without
            // "Annual" becomes "Short Term". Owner-occupied homes send "No".
            if (ho.UsageType == "Rental" || HO4) {
                if (!string.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && !ho.underwriting.RentalTerm.Contains("Annual"))
                    leaseAgreement = "Short Term";
                else
                    leaseAgreement = "Annual Contract";
            } else {
                leaseAgreement = "No";
            }

            // GetConstruction returns the construction type in Item1 and the construction value in
            // Item2.
            Tuple<string, string> constructionTuple = GetConstruction(ho.Construction);
            constructionType = constructionTuple.Item1; 
            construction = constructionTuple.Item2; 
            stories = GetStories(ho.Stories);
            // Floors above the unit are derived from both the unit's floor and the building's
            // story count.
            floorsAboveUnit = GetFloorsAboveUnit(ho.Floor, ho.Stories);
            roofYear = ho.UpdateRoofYear;
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            usageType = GetUsageType(ho.UsageType);
            priorLiabilityLimit = GetPriorLiability(ho.PriorLiabilityLimits);
            // A wood stove is reported only when the flag is set and the digits of the stove count
            // are not "0".
            woodStove = (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0") ? "Yes" : "No";
            if (ho.FoundationType == "Open Foundation")
                openFoundation = "Yes";
            else
                openFoundation = "No";

            foundation = GetFoundation(ho.FoundationType);
            // Only a walkout basement sends basement percentages: 100 percent, plus the digits of
            // the finished percentage. Any other foundation sends both as empty.
            if (foundation == "Basement, Walkout") {
                basementPercent = "100";
                basementPercentFinished = CF.GetNumbersOnly(ho.BasementPercentFinished);
            } else {
                basementPercent = "";
                basementPercentFinished = "";
            }

            // Only the first garage's type is used; garage size is still derived from the whole
            // list.
            if (ho.GarageList != null && ho.GarageList.Count > 0) 
                garageType = ho.GarageList[0].Type; 
            else 
                garageType = "None";
            garageCapacity = GetGarageSize(ho.GarageList);
            garage = GetGarage(garageType, garageCapacity);

            if (!string.IsNullOrWhiteSpace(ho.FullBathType)) {
                // The exact "Semi Custom" test must come before Contains("Custom"). Otherwise
                // semi-custom would map to "Custom". Unmatched or blank values become "Builder's
                // Grade".
                if (ho.FullBathType == "Semi Custom") 
                    bathroomGrade = "Semi-Custom"; 
                else if (ho.FullBathType.Contains("Custom")) 
                    bathroomGrade = "Custom"; 
                else if (ho.FullBathType.Contains("Designer")) 
                    bathroomGrade = "Designer"; 
                else 
                    bathroomGrade = "Builder's Grade";
            } else {
                bathroomGrade = "Builder's Grade";
            }

            if (!string.IsNullOrWhiteSpace(ho.Kitchen1Type)) {
                // Uses the same order and fallback as the bathroom grade, applied to the first
                // kitchen.
                if (ho.Kitchen1Type == "Semi Custom") 
                    kitchenGrade = "Semi-Custom"; 
                else if (ho.Kitchen1Type.Contains("Custom")) 
                    kitchenGrade = "Custom"; 
                else if (ho.Kitchen1Type.Contains("Designer")) 
                    kitchenGrade = "Designer"; 
                else 
                    kitchenGrade = "Builder's Grade";
            } else {
                kitchenGrade = "Builder's Grade";
            }

            fullBaths = ho.FullBathCount;
            if (string.IsNullOrWhiteSpace(ho.HalfBathCount)) {
                halfBaths = "0";
            } else {
                // Three-quarter baths are added into the full-bath count instead of being sent as
                // half baths. For example, 2 full plus 1 three-quarter gives "3".
                if (!string.IsNullOrWhiteSpace(ho.HalfBathType) && ho.HalfBathType.Contains("Three-Quarter")) {
                    fullBaths = (CF.ConvertStringToInteger(ho.HalfBathCount) + CF.ConvertStringToInteger(fullBaths)).ToString();
                } else {
                    halfBaths = ho.HalfBathCount;
                }
            }
            // Counts above five are sent as the top choice "6+". For example, 7 full baths becomes
            // "6+".
            if (CF.ConvertStringToInteger(halfBaths) > 5) halfBaths = "6+";
            if (CF.ConvertStringToInteger(fullBaths) > 5) fullBaths = "6+";

            airHeating = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            // When central heat and air is anything but "No", cooling is central air and heating
            // is overridden to "Electric". The mapped heat source is only kept when there is no
            // central system.
            airCooling = ho.CentralHeatAndAir == "No" ? "None" : "Central Air Conditioning";
            airHeating = ho.CentralHeatAndAir == "No" ? airHeating : "Electric";

            if (!string.IsNullOrWhiteSpace(ho.PorchDeckPatio)) {
                // The first matching deck kind wins, in the order wood, redwood, composite. A
                // blank PorchDeckPatio falls through to "None".
                if (ho.PorchDeckPatio.Contains("Deck - Wood")) 
                    deckType = "Wood Deck"; 
                else if (ho.PorchDeckPatio.Contains("Deck - Redwood")) 
                    deckType = "Redwood Deck"; 
                else if (ho.PorchDeckPatio.Contains("Deck - Composite")) 
                    deckType = "Composite Deck";
            }
            if (string.IsNullOrWhiteSpace(deckType)) deckType = "None";

            homeUpdateDiscount = "No";
            homeUpdateDiscountPermitYear = "";

            // Protected subdivision depends on the gated-community answer as well as its own
            // value.
            protectedSubdivision = GetProtectedSubdivision(ho.ProtectedSubdivision, ho.GatedCommunity);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            ePolicy = ho.EPolicy ? "Yes" : "No";
            // Paperless is decided by the emailAddress field set above, not by the raw client
            // address.
            paperless = CF.IsValidEMail(emailAddress) ? "Yes" : "No";
            // Accredited builder applies only when YearBuilt is the current year or later. It
            // cannot be combined with a new purchase, in which case the new-purchase discount is
            // kept and pqMessages explains this.
            if (ho.AccreditedBuilder && CF.ConvertStringToInteger(ho.YearBuilt) >= DateTime.Today.Year) {
                if (ho.NewPurchase == "Yes") {
                    accreditedBuilder = "No";
                    pqMessages += "Carrier does not allow both the Accredited Builder and New Purchase discounts. Quoted with New Purchase discount.\r\n\r\n";
                } else {
                    accreditedBuilder = "Yes";
                }
            } else {
                accreditedBuilder = "No";
            }
            if (client.Industry == "Retired") retired = "Yes"; else retired = "No";
            if (ho.Smokers) smokers = "Yes"; else smokers = "No";

            // The roof loss settlement mapping also takes the roof update year. The lines after it
            // are one-to-one mappings of the wind-mitigation and protection answers.
            roofLossSettlement = GetRoofLossSettlement(ho.RoofLossSettlement, ho.UpdateRoofYear);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            roofCovering = GetRoofCovering(ho.RoofCovering);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);

            coverageA = ho.CoverageA;
            // A blank Coverage A stays as it is. Otherwise only its digits are passed to
            // CF.RoundUp with 100.
            if (!string.IsNullOrWhiteSpace(ho.CoverageA)) coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 100);

            if (HO3) {
                // HO-3 Coverage A is passed through GetIncreasedCoverageA after rounding.
                coverageA = GetIncreasedCoverageA(coverageA);
            }

            if (HO6) {
                // Condo Coverage A has a state minimum: $50,000 in FL and $20,000 in SC. For
                // example, 30000 in FL becomes "50000" and a note is added.
                if (ho.State == "FL") {
                    if (CF.ConvertStringToInteger(coverageA) < 50000) {
                        coverageA = "50000";
                        addDesc += "Coverage A updated to minimum of $50k.";
                    }
                } else if (ho.State == "SC") {
                    if (CF.ConvertStringToInteger(coverageA) < 20000) {
                        coverageA = "20000";
                        addDesc += "Coverage A updated to minimum of $20k.";
                    }
                }
            }

            // A blank or "Custom" percentage is derived from Coverage A and the dollar amount
            // through CF. The chosen percentage is then mapped to the carrier's choices. Coverage
            // C and D below follow the same pattern.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                coverageBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB); 
            else
                coverageBPct = ho.CoverageBPercent;
            coverageBPct = GetCoverageBPct(coverageBPct);

            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom")
                coverageCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC); 
            else
                coverageCPct = ho.CoverageCPercent;
            coverageCPct = GetCoverageCPct(coverageCPct);

            // Coverage C is sent as a dollar amount, digits only, separate from its percentage.
            coverageC = CF.GetNumbersOnly(ho.CoverageC);

            // HO-4 contents below $10,000 are raised to 10000, with a note.
            if (HO4 && CF.ConvertStringToInteger(coverageC) < 10000) {
                coverageC = "10000";
                addDesc += "Coverage C updated to minimum of $10k.";
            }

            // HO-6 contents are clamped to the range $20,000 to $150,000. For example, 200000
            // becomes "150000" and 5000 becomes "20000", each with a note.
            if (HO6) {
                if (CF.ConvertStringToInteger(coverageC) > 150000) {
                    coverageC = "150000";
                    addDesc += "Coverage C updated to max of $150k.";
                } else if (CF.ConvertStringToInteger(coverageC) < 20000) {
                    coverageC = "20000";
                    addDesc += "Coverage C updated to minimum of $20k.";
                }
            }

            // DP-3 contents are capped at $250,000; there is no minimum.
            if (DP3) {
                if (CF.ConvertStringToInteger(coverageC) > 250000) {
                    coverageC = "250000";
                    addDesc += "Coverage C updated to max of $250k.";
                }
            }

            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                coverageDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD); 
            else
                coverageDPct = ho.CoverageDPercent;
            coverageDPct = GetCoverageDPct(coverageDPct);

            coverageE = GetCoverageE(ho.CoverageE);
            
            coverageF = GetCoverageF(ho.CoverageF);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            // The base amount passed for the hurricane deductible is Coverage C for HO-6 and
            // Coverage A for every other form.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, HO6 ? coverageC : coverageA);

            // Wind is excluded based on the hurricane deductible in FL and on the wind/hail
            // deductible elsewhere.
            excludeWindValue = "N";
            if (ho.State == "FL") {
                if (ho.HurricaneDeductible == "Excluded") excludeWindValue = "Y";
            } else {
                if (ho.WindHailDeductible == "Excluded") excludeWindValue = "Y";
            }
            // For HO-3 and HO-6, the AOP deductible is compared against whichever wind deductible
            // applies, unless that deductible is excluded.
            if (ho.State == "FL") {
                if ((HO3 || HO6) && ho.HurricaneDeductible != "Excluded") {
                    CompareAOPHurricane();
                }
            } else {
                if ((HO3 || HO6) && ho.WindHailDeductible != "Excluded") {
                    CompareAOPWindHail();
                }
            }

            // The increased replacement cost option is sent as "25% Cov A" when chosen and "None"
            // otherwise.
            increasedReplacementCost = ho.IncreaseReplacementCostOnDwelling ? "25% Cov A" : "None";

            // Dog liability is sent as $50,000 in SC and $25,000 in every other state.
            if (ho.DogLiability) {
                if (ho.State == "SC")
                    animalLiability = "$50,000";
                else
                    animalLiability = "$25,000";
            } else {
                animalLiability = "None";
            }

            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);

            // The screened-enclosure amount is computed by CF from the whole ho record before it
            // is mapped.
            screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));

            if (ho.WaterBackup) waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount); else waterBackup = "None";
            fungusMold = GetFungusMold(ho.FungusMold);
            
            // Residents are counted from the co-applicant's first name only: "2" when present, "1"
            // otherwise.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                numberOfResidents = "2";
            else
                numberOfResidents = "1";

            // Flood Endorsement
            floodEndorsement = "No";
            // Flood details are fetched only when the endorsement is requested. Any SiteAccess
            // containing "Island" selects the barrier-island option.
            if (ho.FloodEndorsement) {
                flood = QRFrontDoorClient.GetFloodById(client.Id);
                if (!string.IsNullOrWhiteSpace(ho.SiteAccess) && ho.SiteAccess.Contains("Island")) 
                    floodEndorsement = "Yes - Home on barrier island or inlet"; 
                else 
                    floodEndorsement = "Yes - Home NOT on barrier island or inlet";
                // A prior flood loss is reported if either priorFloodClaim is set or the flood
                // record says "Yes".
                floodLoss = (priorFloodClaim || flood.PriorFloodLoss == "Yes") ? "Yes" : "No";

                // Blank flood building coverage falls back to Coverage A, and blank contents
                // coverage falls back to Coverage C. Both use the amounts already clamped above.
                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                    buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
                else
                    buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageA);

                if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage))
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
                else
                    contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageC);


                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                floodElevation = GetElevationDifference(flood.ElevationDifference);
            } 

            // In single-package hands-free mode with no package chosen, HomeShield is selected
            // only when water backup, increased dwelling replacement cost and personal property
            // replacement cost are all requested.
            if (handsFree && onePackageOnly && (homeShieldPackage == "" || homeShieldPackage == "None")) {
                if (ho.WaterBackup && ho.IncreaseReplacementCostOnDwelling && ho.OptionalPersonalPropertyReplacementCost) {
                    homeShieldPackage = "HomeShield Package";
                }
            }

            // DP Months Owner Occupied or Tenant Occupied
            if (ho.FormType.Contains("DP") && ho.State != "FL") {
                // Non-FL dwelling forms split the year between owner and tenant. The mapped value
                // is one side, and the other side is derived from it: 3 gives 9, 6 gives 6, and
                // anything else gives 0.
                if (ho.UsageType == "Rental") {
                    monthsOccupiedbyTenant = GetMonthsOwnerOccupiedDP3(ho.MonthsOwnerOccupied);
                    if (monthsOccupiedbyTenant == "3")
                        monthsOwnerOccupied = "9";
                    else if (monthsOccupiedbyTenant == "6")
                        monthsOwnerOccupied = "6";
                    else
                        monthsOwnerOccupied = "0";
                } else {
                    monthsOwnerOccupied = GetMonthsOwnerOccupiedDP3(ho.MonthsOwnerOccupied);
                    if (monthsOwnerOccupied == "3")
                        monthsOccupiedbyTenant = "9";
                    else if (monthsOwnerOccupied == "6")
                        monthsOccupiedbyTenant = "6";
                    else
                        monthsOccupiedbyTenant = "0";
                } 
            } else {
                // All other forms and FL dwellings map only the owner-occupied months;
                // monthsOccupiedbyTenant is left untouched.
                monthsOwnerOccupied = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
            }


            // Floor Covering 1, 2, 3, 4
            List<string> flooringLevel = new List<string>();
            // Floor types are added in a fixed order, and a type is skipped when its share is
            // blank or "0". Because of this, slot n can only hold a type at position n or later in
            // this order.
            if (!string.IsNullOrWhiteSpace(ho.Carpet) && ho.Carpet != "0") flooringLevel.Add("Carpet");
            if (!string.IsNullOrWhiteSpace(ho.Hardwood) && ho.Hardwood != "0") flooringLevel.Add("Hardwood");
            if (!string.IsNullOrWhiteSpace(ho.Tile) && ho.Tile != "0") flooringLevel.Add("Tile");
            if (!string.IsNullOrWhiteSpace(ho.Vinyl) && ho.Vinyl != "0") flooringLevel.Add("Vinyl");
            if (!string.IsNullOrWhiteSpace(ho.Marble) && ho.Marble != "0") flooringLevel.Add("Marble");
            if (!string.IsNullOrWhiteSpace(ho.Laminate) && ho.Laminate != "0") flooringLevel.Add("Laminate");
            if (!string.IsNullOrWhiteSpace(ho.Terrazzo) && ho.Terrazzo != "0") flooringLevel.Add("Terrazzo");

            if (flooringLevel.Count > 0) {
                // The first slot can be any of the seven types, so every case is listed. Each maps
                // to the carrier's wording and carries its percentage.
                switch (flooringLevel[0]) {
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
            if (flooringLevel.Count > 1) {
                // Carpet can only ever be first in the list, so the second slot has no Carpet
                // case.
                switch (flooringLevel[1]) {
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
            if (flooringLevel.Count > 2) {
                // The third slot can only be tile or a type after it in the fixed order.
                switch (flooringLevel[2]) {                    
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
            if (flooringLevel.Count > 3) {
                // The fourth slot can only be vinyl or a type after it. Floor types beyond four
                // are not sent.
                switch (flooringLevel[3]) {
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

            wallheight = GetWallHeight(ho.WallHeight);
            pool = GetPool(ho.Pool);

            // Any fireplace count other than blank or "None" is sent as "Single", along with the
            // count itself.
            if (string.IsNullOrWhiteSpace(ho.Fireplaces) || ho.Fireplaces == "None") {
                fireplace = "None";
                fireplaceCount = "0";
            } else {
                fireplace = "Single";
                fireplaceCount = ho.Fireplaces;
            }

            // Additional Structures
            var otherStructures = (ho.PorchDeckPatio ?? "").Split('*');
            // PorchDeckPatio segments are separated by '*'. Each segment is sorted by the first
            // keyword it contains, checked in the order Porch, Deck, Patio. A segment with none of
            // these is dropped.
            foreach (string os in otherStructures) {
                if (os.Contains("Porch"))
                    porchList.Add(os);
                else if (os.Contains("Deck"))
                    deckList.Add(os);
                else if (os.Contains("Patio"))
                    patioList.Add(os);
            }

            int encPorchTotal = 0;
            int scrPorchTotal = 0;
            int openPorchTotal = 0;
            // Each porch segment must hold a comma, with the square-foot text after it. For
            // example, "Open Porch, 120 sf" adds 120 to the open total. Segments whose second part
            // has no digits are skipped.
            for (int i = 0; i < porchList.Count; i++) {
                string[] os = porchList[i].Split(',');
                if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnly(os[1]))) {
                    string sSqFt = CF.GetNumbersOnly(os[1]);
                    if (os[0].Contains("Open")) openPorchTotal += CF.ConvertStringToInteger(sSqFt);
                    else if (os[0].Contains("Screened")) scrPorchTotal += CF.ConvertStringToInteger(sSqFt);
                    else if (os[0].Contains("Enclosed")) encPorchTotal += CF.ConvertStringToInteger(sSqFt);
                }
            }

            rceOpenPorchSqFeet = openPorchTotal.ToString();
            // The covered-porch field is sent the enclosed porch total.
            rceCoveredPorchSqFeet = encPorchTotal.ToString();
            rceScreenedPorchSquareFeet = scrPorchTotal.ToString();

            int deckTotal = 0;
            for (int i = 0; i < deckList.Count; i++) {
                string[] os = deckList[i].Split(',');
                // The deck size is the second comma part with "sf" removed. For example, "Deck -
                // Wood, 200 sf" adds 200.
                deckTotal += CF.ConvertStringToInteger(os[1].Replace("sf","").Trim());
            }

            rceDeckSqFeet = deckTotal.ToString();

            // Get BCEG
            BCEG = GetBCEG(ho.BCEG);

            // Single-family homes always send "1 unit"; other structures map UnitsInFirewall.
            if (ho.StructureType == "Single Family")
                unitsInFirewall = "1 unit";
            else
                unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);

            purchasePrice = ho.PurchasePrice;
            // A blank purchase price falls back to the adjusted Coverage A.
            if (string.IsNullOrWhiteSpace(purchasePrice)) purchasePrice = coverageA;

            propertyAcreageSize = GetPropertyAcreageSize();

            // The prior carrier is derived from the current carrier together with the lapse,
            // currently-insured and prior-liability answers.
            priorCarrier = GetPriorCarrier(ho.CurrentCarrier, ho.AnyLapses, ho.CurrentlyInsured, ho.PriorLiabilityLimits);

            // Returns true unconditionally; this method produces no failure result.
            return true;
        }
    }
}
