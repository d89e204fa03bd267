/*
 * Turns lead, client and property data into the values the carrier's quote expects, and stores
 * each one in a field of this partial class. CarrierSpecificTranslator first rejects an HO-6
 * request that has no Coverage A, then settles the package, and then calls the private mapping
 * helpers one by one. GetFormType sets the HO3, HO6 or DP3 flag, and UpdateCoverages,
 * GetConstruction, GetCoverageE, GetCoverageF and GetHurricaneDeductible all read that flag, so
 * the form type must be resolved before them. Notes for the user are added to pqMessages and
 * addDesc as the translation goes. The method returns false only in that HO-6 case; every other
 * path ends by returning true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using CyviRix.EllaNia;
using CyviRix.Automation;
using System.Windows;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns true once every quote field has been filled. Returns false after creating a zero
        /// quote when a condo policy asks for RCE but has no Coverage A, because nothing can be
        /// quoted in that case.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Slide does not run RCE for HO-6
            if (ho.FormType == "HO-6: Condo Owners Policy" && ho.RCE && CF.GetNumbersOnly(ho.CoverageA) == "0")
            {
                // The zero quote and the result text are set before returning false, so the caller
                // gets a reason rather than an empty outcome.
                CreateZeroQuote("Carrier does not run RCE for HO6 policies. You must enter a Coverage A to quote.");
                result = "Coverage A Needed";
                return false;
            }

            // A hands-free run that may use more than one package clears the chosen package and
            // sets runPackage. The empty package then matches none of the names below, so no
            // carrier default is saved on that path.
            if (handsFree && !onePackageOnly)
            {
                this.package = "";
                runPackage = true;
            }

            // Turns the lead-facing package names into the carrier's program names and saves the
            // choice as a per-user carrier default.
            if (package == "Good" || package == "Better - Your Terms Package" || package == "Best - Your Terms Plus Package")
            {
                if (package == "Good") package = "None";
                else if (package == "Better - Your Terms Package") package = "Slide Your Terms";
                else if (package == "Best - Your Terms Plus Package") package = "Slide Your Terms Plus"; ;

                // Save Carrier Default
                List<CarrierDefault> cdList = new List<CarrierDefault>();
                // Reuses the Id of a saved default with the same name when there is one, otherwise
                // sends 0, so the saved value follows the package last chosen.
                cdList.Add(new CarrierDefault
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Carrier_Id = Carrier_Id,
                    DefaultName = "SlideVioletPreferredProgramOnViolet",
                    DefaultValue = package,
                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SlideVioletPreferredProgramOnViolet")?.Id ?? 0
                });
                // The save happens before "None" is turned into "Standard" below, so the stored
                // default keeps "None".
                QRFrontDoorClient.SaveCarrierDefaults(cdList);
            }

            // Homes at least this many years old, and the listed counties, get limited water
            // damage further down.
            int minimumHomeAge = 40;
            List<string> countiesWithoutWD = new List<string>() { "BROWARD", "MIAMI-DADE", "PALM BEACH" };

            // The program name "None" from the mapping above is sent to the carrier as "Standard".
            if(package == "None") package = "Standard";

            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // An effective date more than 60 days out is pulled back to today plus 60 days,
            // written as MM/dd/yyyy.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 60)
            {
                effectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            }

            // ACORD White Pages Info
            product = GetProduct(ho.FormType);
            // Sets the HO3, HO6 or DP3 flag as a side effect; the construction, coverage and
            // deductible helpers below rely on it.
            formType = GetFormType(ho.FormType);
            // Date of birth is copied as entered; a hands-free run fills in a placeholder at the
            // end if it is blank.
            dateOfBirth = client.DateOfBirth;
            clientSuffix = GetSuffix(client.NameSuffix);

            // Dwelling Info
            poolOnPremises = GetPoolOnPremises(ho.Pool);
            // The screened-enclosure fields are filled only when the square footage contains
            // digits above zero. Otherwise the coverage stays empty and the other enclosure fields
            // keep their earlier values.
            poolSize = GetPoolSize(ho.Pool, false);
            screenedEnclosure = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)) > 0;
            screenEnclosureCoverage = "";
            if (screenedEnclosure)
            {
                screenEnclosureCoverage = CF.GetNumbersOnly(ho.ScreenedCoverage);
                // An enclosure whose coverage reads 0 is quoted at 5000.
                if (screenEnclosureCoverage == "0") screenEnclosureCoverage = "5000";
                screenedEnclosureSqFt = ho.ScreenedEnclosureSquareFeet;
                screenedEnclosureHeight = GetScreenedEnclosureHeight(ho.Stories);
                // Carrier uses boolean for Pool Screen Enclosure, we assume no enclosure without pool
                screenOverPool = GetOverPool(ho.PoolScreenedEnclosure, poolOnPremises);
            }
            // Both condo and apartment structures count as condo.
            isCondo = (ho.StructureType == "Condo" || ho.StructureType == "Apartment");
            nonStormClaims3years = GetClaims(ho.Claims);
            // Later code calls ToUpper on the county, and GetCounty returns an empty string rather
            // than null for a blank value.
            county = GetCounty(ho.County);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            bceg = GetBCEG(ho.BCEG);
            distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            // The year built is passed along because solid masonry is rated differently depending
            // on the construction year.
            construction = GetConstruction(ho.Construction, ho.YearBuilt);
            stories = GetStories(ho.Stories);
            // Must run before Coverage E, Coverage F and the deductibles, since it can raise
            // Coverage A and sets the C and D values those steps sit beside.
            UpdateCoverages();
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);

            // The home number is taken first. If the home number is blank and a cell number
            // exists, the cell number is used. Otherwise, whenever the cell number is blank and an
            // alternate number exists, the alternate replaces whatever was chosen, including a
            // home number set just above.
            if (!string.IsNullOrEmpty(client.PhoneNumber))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
                phoneNumberType = "Home";
            }
            if (string.IsNullOrEmpty(client.PhoneNumber) && !string.IsNullOrEmpty(client.PhoneCell))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
                phoneNumberType = "Mobile";
            }
            else if (string.IsNullOrEmpty(client.PhoneCell) && !string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
                phoneNumberType = "Other";
            }
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            isTrust = client.EntityType == "Trust";
            // Reset first so a value from an earlier run cannot carry over when none of the
            // branches below set it.
            atAddressLessThan5Years = false;

            // A new purchase always counts as less than five years at the address.
            if (ho.NewPurchase == "Yes")
            {
                atAddressLessThan5Years = true;
            } else
            {
                // A known purchase date is compared with the policy effective date in months. For
                // example, a 50-month gap is under 60, so prior-address fields are needed.
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                    atAddressLessThan5Years = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate) < (12 * 5);
                else
                    atAddressLessThan5Years = CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 5;
            }

            // A recent move needs a prior address. The code first tries the stored previous
            // address, then the client's mailing address, and only then falls back to treating the
            // lead as a long-time resident.
            if (atAddressLessThan5Years)
            {
                // An empty second argument is passed to the lookup; a result without a street
                // address is treated the same as no result.
                PreviousAddress previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                if (previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
                {
                    priorAddress = previousAddress.Address;
                    priorCity = previousAddress.City;
                    priorState = previousAddress.State;
                    priorZip = previousAddress.Zip;
                }
                else
                {
                    // Only the digits of the two addresses are compared. For example, "12 Main St"
                    // and "12 Main Street" both give "12" and count as the same address.
                    // International mailing addresses are never used as the prior address.
                    if (CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address) && !client.International)
                    {
                        priorAddress = client.Address;
                        priorCity = client.City;
                        priorState = client.State;
                        priorZip = client.Zip;
                    }
                    else
                    {
                        // The five-year flag is cleared so the form is not sent half-filled, and
                        // the user is told how the quote was run.
                        atAddressLessThan5Years = false;
                        pqMessages += "No previous address entered. Quoted with lead living at address for at least 5 years";
                    }
                }
            }
            // The mailing address counts as the property address when the two strings are equal
            // after upper-casing; no other normalizing is done.
            mailingSameAsProperty = client.Address.ToUpper() == ho.Address.ToUpper() ? "Yes" : "No";
            ePolicy = ho.EPolicy ? "Yes, use Electronic Delivery" : "No, do not use Electronic Delivery";

            // A co-applicant counts only when both the first and last name are present. Their
            // suffix, birth date and phone are filled only then.
            coApplicant = !string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast);
            if(coApplicant)
            {
                coApplicantSuffix = GetSuffix(client.CoApplicantNameSuffix);
                coApplicantDateOfBirth = client.CoApplicantDateOfBirth;
                coApplicantPhone = CF.GetNumbersOnly(client.CoApplicantPhone);
            }

            // GetPreviousCarrier can return the markers "New Purchase" and "No Prior Carrier".
            // Prior premium and expiration date are filled only for other results.
            previousCarrier = GetPreviousCarrier(ho.CurrentCarrier);
            if (previousCarrier != "New Purchase" && previousCarrier != "No Prior Carrier")
            {
                // Keeps only the text before the first dot, so a cleaned value of 1234.56 becomes
                // 1234.
                priorPremium = CF.GetNumbersAndDecimalOnly(ho.CurrentAnnualPremium).Split('.')[0];
                priorExpirationDate = GetPriorExpDate(ho.PropertyCurrentPolicyExpDate, previousCarrier);
            }

            unitsAboveOrBelow = GetUnitsAboveOrBelow(ho.StructureType, ho.Stories);
            unitFloor = CF.GetNumbersOnly(ho.Floor);
            // A floor that reads as 0 becomes floor 1, and anything above 99 is capped at 99 with
            // a note. The count of floors above the unit is taken after this adjustment.
            if (unitFloor == "0")
            {
                unitFloor = "1";
            }
            else if (CF.ConvertStringToInteger(unitFloor) > 99)
            {
                pqMessages += "Carrier maximum allowed floor for unit is 99. Quoted unit as being on 99th floor.";
                unitFloor = "99";
            }
            numFloorsAboveUnit = GetNumberOfUnitsAboveOrBelow(ho.Stories, unitFloor);

            plumbingType = GetPlumbingType(ho.PlumbingType);
            occupancyType = GetOccupancyType(ho.UsageType);
            structureUsage = GetStructureUsage(ho.underwriting.RentalTerm);
            monthOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            securedCommunity = GetSecuredCommunity(ho.GatedCommunity);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinkler = GetSprinklers(ho.Sprinklers);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // The ?? binds tighter than the conditional, so a missing underwriting record gives
            // false and therefore "No".
            policyEverRejected = ho.underwriting?.InsuranceCanceled ?? false ? "Yes" : "No";
            dwellingType = GetDwellingType(ho.StructureType);
            numberOfUnits = GetNumberOfUnits(ho.UnitsInBuilding);
            wallFinish = GetWallFinish(ho.Construction);
            foundationType = GetFoundationType(ho.FoundationType);
            roofYear = GetRoofYear(ho.UpdateRoofYear, ho.UpdateRoofType);
            openFoundation = GetOpenFoundation(ho.FoundationType);
            // Free Text Fields
            coolingHeatingYear  = ho.UpdateHeatingYear;
            // A blank update year for heating, plumbing, electrical or water heater falls back to
            // the year the home was built.
            if (string.IsNullOrWhiteSpace(coolingHeatingYear)) coolingHeatingYear = ho.YearBuilt;
            plumbingYear = ho.UpdatePlumbingYear;
            if (string.IsNullOrWhiteSpace(plumbingYear)) plumbingYear = ho.YearBuilt;
            electricalYear = ho.UpdateElectricalYear;
            if (string.IsNullOrWhiteSpace(electricalYear)) electricalYear = ho.YearBuilt;
            waterHeaterYear = ho.WaterHeaterYear;
            if (string.IsNullOrWhiteSpace(waterHeaterYear)) waterHeaterYear = ho.YearBuilt;
            waterHeaterInGarage = ho.WaterHeaterLocation == "Garage";
            distanceToFireHydrant = GetDistanceToFireHydrant(ho.FireHydrant);
            distanceToFireStation = GetDistanceToFireStation(ho.FireStation);

            // The roof cover, opening protection, secondary water resistance, roof deck and
            // roof-wall fields are filled only when a wind mitigation form exists. Without a
            // stated inspection date, today's date is used, written in the current culture's short
            // format.
            if (ho.HaveWindMitForm)
            {
                roofCover = GetRoofCover(ho.RoofCovering);
                openingProtection = GetOpeningProtection(ho.OpeningProtection, ho.OpeningProtectionA3);
                secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                if (!string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate)) windMitInspectionDate = ho.WindMitigationInspectionDate;
                else windMitInspectionDate = DateTime.Today.ToShortDateString();
            }

            waterDamageExclusion = ho.WaterDamageExclusion;

            // For example, a home 45 years old passes the 40-year test. A county in the list
            // qualifies at any age, because the comparison is made against the upper-cased county
            // name.
            if (DateTime.Now.Year - CF.ConvertStringToInteger(ho.YearBuilt) >= minimumHomeAge || countiesWithoutWD.Contains(county.ToUpper()))
            {
                string message = "Per carrier, limited water damage was included either due to the age of home or county.";
                // The same note goes into the quote description and into the user messages, each
                // with its own spacing.
                addDesc += ", " + message + " ";
                pqMessages += message + Environment.NewLine + Environment.NewLine;
                limitedWaterDamage = true;
            }

            ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            fungiMold = GetFungiMold(ho.FungusMold);
            
            // Hands-free runs cannot prompt the user, so blank birth dates, phones and prior
            // carrier are replaced with fixed placeholder values. A phone that reads as 0 is also
            // replaced.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(dateOfBirth)) dateOfBirth = "01/01/1970";
                if (string.IsNullOrWhiteSpace(phoneNumber) || phoneNumber == "0")
                {
                    phoneNumber = "8885551234";
                    phoneNumberType = "Other";
                }
                if (coApplicant)
                {
                    if (string.IsNullOrWhiteSpace(coApplicantDateOfBirth)) coApplicantDateOfBirth = "01/01/1970";
                    if (string.IsNullOrWhiteSpace(coApplicantPhone) || coApplicantPhone == "0") coApplicantPhone = "8885551235";
                }
                if (string.IsNullOrWhiteSpace(previousCarrier)) previousCarrier = "All Other Companies";
            }

            return true;
        }

        #region Translation
        /// <summary>
        /// Daily and weekly rentals map to short-term, monthly to monthly, and every other term,
        /// including blank, to seasonal.
        /// </summary>
        private string GetStructureUsage(string Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                case "Weekly":
                    return "Short Term Rental";
                case "Monthly":
                    return "Monthly Rental";
                case "Quarterly":
                case "Semi-Annual":
                case "Annual":
                default:
                    return "Seasonal / Rental";
            }
        }

        /// <summary>
        /// Turns the occupancy range into a month count. An unknown or blank value is treated as
        /// full-year occupancy, "12".
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                    return "12";
                case "4 - 8 months":
                    return "6";
                case "0 - 3 months":
                    return "3";
                default:
                    return "12";
            }
        }

        /// <summary>
        /// Both gate kinds and both patrol kinds fold into the carrier's two combined options;
        /// anything else counts as no secured community.
        /// </summary>
        private string GetSecuredCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "None";
                case "Single Entry":
                case "24 hr Security":
                    return "Single Entry Sub-Division or 24hr Security Patrol";
                case "24 hr Manned Gate":
                case "Passkey Gate":
                    return "24hr Gate Guard or Passkey Protected";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// HO-3, HO-6 and unknown form types share one product; only DP-3 gets the dwelling fire
        /// product.
        /// </summary>
        private string GetProduct(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-6: Condo Owners Policy":
                    return "Slide Insurance Personal Home";
                case "DP-3 Dwelling Fire/Renters":
                    return "Slide Insurance Dwelling Fire Protection";
                default:
                    return "Slide Insurance Personal Home";
            }
        }

        /// <summary>
        /// Besides returning the carrier form name, this sets the matching HO3, HO6 or DP3 flag. An
        /// unknown form type is treated as HO3. The flags are only ever set to true here, never
        /// cleared.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO3 - Homeowners";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO6 - Condo";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP3 - Dwelling Fire";
                default:
                    HO3 = true;
                    return "HO3 - Homeowners";
            }
        }

        /// <summary>
        /// "I" and any unlisted suffix send an empty suffix, "Esq." is spelled out, and "D.D.S."
        /// has no carrier match so it becomes "Other".
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "Sr.";
                case "Jr.":
                    return "Jr.";
                case "Esq.":
                    return "Esquire";
                case "D.D.S.":
                    return "Other";
                case "M.D.":
                    return "M.D.";
                case "Ph.D.":
                    return "Ph.D.";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Chooses the enclosure height from the story count: one story, or any unknown value,
        /// gives the lower band, and every multi-level value gives the two-story band.
        /// </summary>
        private string GetScreenedEnclosureHeight(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1 story 7ft – 15ft";
                case "1.5":
                case "2":
                case "2.5":
                case "3":
                case "4":
                case "Bi-Level":
                case "Tri-Level":
                    return "2 story 16ft – 25ft";
                default:
                    return "1 story 7ft – 15ft";
            }
        }

        /// <summary>
        /// Returns "0" whenever there is no pool, even if the enclosure is marked as over a pool,
        /// because the carrier field is a 0/1 flag.
        /// </summary>
        private string GetOverPool(bool isOverPool, string hasPool)
        {
            if (hasPool != "Yes") return "0"; //0 for no pool
            return isOverPool ? "1" : "0";
        }

        /// <summary>
        /// Rebuilds claimsList from the stored property claims when the lead reports claims, then
        /// counts those under three years old. Tornado, hail, lightning and hurricane claims are
        /// not counted. Counting stops at three, so four qualifying claims give "3+", and a lead
        /// with no claims gives "0".
        /// </summary>
        private string GetClaims(string Submitted)
        {
            // The list is reset to empty before anything else, so a lead without claims never
            // keeps an earlier lead's claims.
            claimsList = new List<Claim>();
            if (ho.Claims == "Yes")
            {
                claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                int i = 0;
                foreach (Claim c in claimsList)
                {
                    if (CF.GetYearsDifferenceFromDate(c.Date, false, false) < 3)
                    {
                        if(!(c.ClaimDetail == "Tornado" || c.ClaimDetail == "Hail" || c.ClaimDetail == "Lightning" || c.ClaimDetail == "Hurricane"))
                        {
                            i++;
                            if (i >= 3) break;
                        }
                    }
                }

                if (i >= 3) return "3+";
                if (i == 2) return "2";
                if (i == 1) return "1";
            }
            return "0";
        }

        /// <summary>
        /// Many-to-one map from the lead's loss descriptions to the carrier's loss types. Hurricane
        /// and tornado fold into "Wind", and falling trees into "Falling Objects". Any unlisted
        /// text gives the carrier's catch-all "Other" value.
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "Falling Objects";
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                case "Hurricane":
                    return "Wind";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                    return "Earth Movement";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Wind";
                case "Sinkhole":
                    return "Sinkhole";

                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    return "Other - Any value not in this list";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "Fire";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                    return "Dog Bite (Liability)";
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Bodily Injury Liability – NonAuto";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                    return "Physical Damage (All Other)";
                case "Property Damage to Property of Others":
                    return "Damage to Property of Others";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                    return "Liability (All Other)";
                case "Watercraft Liability":
                    return "Watercraft";
                case "Theft":
                    return "Robbery";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance";
                case "Plumbing":
                    return "Water Damage";
                case "Sewer Back-up":
                    return "Sewer Backup";
                case "Water Damage":
                    return "Water Damage";
                case "Credit Card":
                    return "Credit Card";
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                    return "Other - Any value not in this list";
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                    return "Physical Damage (All Other)";
                case "Explosion":
                    return "Explosion";
                case "Falling Trees":
                    return "Falling Objects";
                case "Glass":
                    return "Broken Window";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Riot or Civil Commotion";
                case "Other Physical Damage":
                    return "Physical Damage (All Other)";
                default:
                    return "Other - Any value not in this list";
            }
        }

        /// <summary>
        /// A paid loss is "Closed". An unpaid loss is "Open" only if its date parses and the day
        /// difference is under 180; every other case is "Unknown".
        /// </summary>
        private string GetLossStatus(bool paid, string date)
        {
            if (paid) return "Closed";
            else if (CF.IsDate(date) && CF.GetDaysDifferenceFromDate(date) < 180) return "Open";
            return "Unknown";
        }

        /// <summary>
        /// Chooses between the two match labels depending on whether the loss happened at a prior
        /// residence.
        /// </summary>
        private string GetLossMatchType(bool priorResidence)
        {
            return priorResidence ? "Insured & Prior" : "Insured & Home";
        }

        /// <summary>
        /// Blank gives an empty string. Otherwise each "Saint" becomes "St.", so "Saint X" becomes
        /// "St. X".
        /// </summary>
        private string GetCounty(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return string.Empty;
            return Submitted.Replace("Saint", "St.");
        }

        /// <summary>
        /// Classes 1 through 10 pass through unchanged; any other or blank value is sent as class
        /// 4.
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "2":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "5":
                    return "5";
                case "6":
                    return "6";
                case "7":
                    return "7";
                case "8":
                    return "8";
                case "9":
                    return "9";
                case "10":
                    return "10";
                default:
                    return "4";
            }
        }

        /// <summary>
        /// Only the two-digit codes are recognized, so "1" without a leading zero falls to
        /// "Ungraded". Codes 98 and 99 map to their named carrier values.
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01": return "01";
                case "02": return "02";
                case "03": return "03";
                case "04": return "04";
                case "05": return "05";
                case "06": return "06";
                case "07": return "07";
                case "08": return "08";
                case "09": return "09";
                case "98": return "Non-participating";
                case "99": return "Ungraded";
                default:
                    return "Ungraded";
            }
        }

        /// <summary>
        /// A blank distance is sent as "0". Any other text is passed through unchecked.
        /// </summary>
        private string GetDistanceToCoast(string submitted)
        {
            if (string.IsNullOrWhiteSpace(submitted)) return "0";
            return submitted;
        }

        /// <summary>
        /// Every tile kind except concrete maps to clay tile, rubber maps to membrane, and poured
        /// concrete, "Other" and unknown values all map to "All Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "Wood Shingles / Shakes";
                case "Clay Tile":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "Clay Tile";
                case "Rolled Roofing":
                    return "Composition - Roll Roofing";
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "Composition Shingles";
                case "Architectural Shingles":
                    return "Architectural Shingles";
                case "Other":
                    return "All Other";
                case "Tile-Concrete":
                    return "Concrete Tile";
                case "Poured Concrete":
                case "Superior Construction w/Poured Concrete":
                    return "All Other";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Tar and Gravel";
                case "Rubber":
                    return "Membrane";
                default:
                    return "All Other";
            }
        }

        /// <summary>
        /// Hip, flat and gable pass through; "N/A" and anything else become "Other".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                    return "Gable";
                case "N/A":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Siding and frame kinds give "Frame", and veneers and stucco over frame give "Masonry
        /// Veneer". Solid block, brick or stone gives "Reinforced Masonry" when the year built is
        /// 2002 or later, and "Masonry" otherwise. For mixed walls, the answer is found by running
        /// this method again on the lead's frame or masonry construction value.
        /// </summary>
        private string GetConstruction(string Submitted, string submittedYearBuilt)
        {
            int yearBuilt = CF.ConvertStringToInteger(submittedYearBuilt);
            switch (Submitted)
            {
                case "Frame":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Logs":
                case "Asbestos":
                    return "Frame";
                case "Brick Veneer":
                case "Stone Veneer":
                case "Masonry Veneer":
                case "Frame - Stucco":
                case "Hardiplank Siding":
                    return "Masonry Veneer";
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    // The year comes from ConvertStringToInteger, so a year built that does not
                    // parse as at least 2002 gives plain "Masonry".
                    if (yearBuilt >= 2002) return "Reinforced Masonry";
                    return "Masonry";
                case "Superior":
                    // Reads the HO6 flag, so GetFormType must have run before this.
                    if (HO6) return "Masonry Non Combustible";
                    return "Reinforced Masonry";
                case "Masonry 50% - Frame 50%":
                    // For an even split the frame part decides. For example, a FrameConstruction
                    // of "Vinyl Siding" gives "Frame".
                    return GetConstruction(ho.FrameConstruction, submittedYearBuilt);
                case "Masonry 75% - Frame 25%":
                case "Masonry 67% - Frame 33%":
                    // When masonry is the larger share, the masonry part decides. For example,
                    // "Solid Brick" gives "Masonry" or "Reinforced Masonry" depending on the year
                    // built.
                    return GetConstruction(ho.MasonryConstruction, submittedYearBuilt);
                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Tri-Level is sent as one and a half stories. Any unlisted value is sent as one story.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1 Story";
                case "1.5":
                case "Tri-Level":
                    return "1½ Stories (Attic)";
                case "2":
                    return "2 Stories";
                case "2.5":
                    return "2½ Stories (Attic)";
                case "3":
                    return "3 Stories";
                case "4":
                    return "4 Stories";
                case "Bi-Level":
                    return "Bi-Level (Raised Ranch)";
                default:
                    return "1 Story";
            }
        }

        // This function can alter the base coverages used throughout the rest of this class, ans should be executed first for Coverage properties.
        private void UpdateCoverages()
        {
            // The Coverage A floor is 5000 for condos and 100000 for other forms. For example, a
            // non-condo Coverage A of 80000 is raised to "100000". A Coverage A already set keeps
            // its value, and the lead's value is used only when it is blank.
            int minCoverageA = (HO6) ? 5000 : 100000;
            if (string.IsNullOrWhiteSpace(coverageA)) coverageA = ho.CoverageA;
            if (CF.ConvertStringToInteger(coverageA) < minCoverageA) coverageA = string.Format("{0}", minCoverageA);

            if (HO6)
            {
                // For condos, Coverage C is rounded up to the next 100, with a minimum of 5000.
                // Coverage D comes from the chosen percent of C, or from the lead's Coverage D amount
                // when the percent is custom or blank. D is rounded up to 100 and is at least 10% of C.
                // For example, C of 48,250 becomes 48,300, and its D floor is 4,830, rounded up to 4,900.
                coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100);
                if (CF.ConvertStringToInteger(coverageC) < 5000) coverageC = "5000";
                if (!string.IsNullOrWhiteSpace(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom") coverageD = CF.GetCoverageDFromPercent(coverageC, ho.CoverageDPercent);
                else coverageD = CF.GetNumbersOnly(ho.CoverageD);
                coverageD = CF.RoundUp(CF.GetNumbersOnly(coverageD), 100);
                double minCoverageD = CF.ConvertStringToDouble(coverageC) * 0.1;
                if (CF.ConvertStringToDouble(coverageD) < minCoverageD)
                    coverageD = CF.RoundUp(string.Format("{0}", minCoverageD), 100);
            }
            else if (HO3)
            {
                // A Custom or blank percent is worked out from Coverage A and the lead's Coverage
                // C amount. Either way, the result is then snapped to the carrier's percent list.
                string coverageCPercent = ((ho.CoverageCPercent == "Custom") || string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                ? CF.GetCoverageCPercent(coverageA, ho.CoverageC) : ho.CoverageCPercent;
                coverageCPct = GetCoverageCPct(coverageCPercent);
            }
            else if (DP3)
            {
                // Coverage B percent follows the same rule: the lead's percent, or one worked out
                // from the amounts when it is Custom or blank.
                string coverageBPercent = ((ho.CoverageBPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageBPercent))
                ? CF.GetCoverageBPercent(coverageA, ho.CoverageB) : ho.CoverageBPercent);
                coverageBPct = GetCoverageBPct(coverageBPercent);

                // Coverage C comes from a percent of Coverage A, or from the lead's amount when
                // the percent is Custom or blank. The result is capped at 250000.
                if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom") coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                else coverageC = CF.GetNumbersOnly(ho.CoverageC);
                if (CF.ConvertStringToDouble(coverageC) > 250000d) coverageC = "250000";
            }
        }

        /// <summary>
        /// Excluded is sent as 1%, the lowest listed option, and any unlisted percent becomes 2%.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "5%":
                    return "5%";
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
        /// The lowest offered percent is 25%, so 20% is raised to it. Excluded is sent as
        /// "Excluded", and an unlisted percent becomes 50%.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "Excluded";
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
        /// DP-3 offers only Excluded, $100,000 or $300,000, and anything other than $0 or $100,000
        /// becomes $300,000. Other forms round up to the next carrier tier, capped at $500,000. For
        /// example, $200,000 becomes $300,000 and $1,000,000 becomes $500,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "$0":
                        return "Excluded";
                    case "$100,000":
                        return "$100,000";
                    default:
                        return "$300,000";
                }
            }

            switch (Submitted)
            {
                case "0":
                case "$100,000":
                    return "$100,000 Included";
                case "$200,000":
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "$100,000 Included";
            }
        }

        /// <summary>
        /// DP-3 offers Excluded, $1,000 or $5,000. Other forms treat $0 as the included $1,000 and
        /// round $2,500 up to $3,000. An unlisted amount gives the included tier.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (DP3)
            {
                switch (Submitted)
                {
                    case "$0":
                        return "Excluded";
                    case "$1,000":
                        return "$1,000";
                    default:
                        return "$5,000";
                }
            }

            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000 Included";
                case "$2,000":
                    return "$2,000";
                case "$2,500":
                case "$3,000":
                    return "$3,000";
                case "$4,000":
                    return "$4,000";
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                    return "$10,000";
                default:
                    return "$1,000 Included";
            }
        }

        /// <summary>
        /// An excluded AOP deductible is sent as an empty string, and an unlisted amount as $2,500.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "";
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$2,500";
            }
        }

        /// <summary>
        /// The condo list has no $1,000 option, so for HO6 "$1,000" falls to the default "2%". Both
        /// forms turn 3% into 2% and any unlisted value into 2%.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            if (HO6)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "Excluded";
                    case "$500":
                        return "$500";
                    case "1%":
                        return "1%";
                    case "2%":
                    case "3%":
                        return "2%";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }
            switch (Submitted)
            {
                case "Excluded":
                    return "Excluded";
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "1%":
                    return "1%";
                case "2%":
                case "3%":
                    return "2%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// Replaces the AOP and hurricane deductibles with the best pair CF.GetBestAOPWindCombo
        /// finds among the amounts allowed for the form. HO3 uses Coverage A as its base and other
        /// forms use Coverage C.
        /// </summary>
        private void SetAOPHurricaneOptions()
        {
            // Amounts available in policy images
            double[] aopAmounts = new double[] { 500, 1000, 2500, 5000 };
            // Wind options mix percents and dollar amounts in one array; the digit-count test
            // below tells them apart.
            double[] windPercents = new double[] { 1, 2, 5, 10, 500, 1000 };

            if (HO6)
            {
                // Condo forms allow two higher AOP amounts and drop the 1000 wind amount.
                aopAmounts = new double[] { 500, 1000, 2500, 5000, 7500, 10000 };
                windPercents = new double[] { 1, 2, 5, 10, 500 };
            }

            string coverage = HO3 ? coverageA : coverageC;
            Tuple<string, string> combo = CF.GetBestAOPWindCombo(aopAmounts, windPercents, coverage, aopDeductible, hurricaneDeductible);

            string newAOP = combo.Item1;
            string newWind = combo.Item2;

            // Values with fewer than three digits are percents, so "2" becomes "2%". Longer values
            // are formatted as whole currency, so "2500" becomes "$2,500" under a US culture.
            if (CF.GetNumbersOnly(newAOP).Length < 3) newAOP += "%"; else newAOP = string.Format("{0:C0}", CF.ConvertStringToInteger(newAOP));
            if (newAOP != aopDeductible) aopDeductible = newAOP;

            if (CF.GetNumbersOnly(newWind).Length < 3) newWind += "%"; else newWind = string.Format("{0:C0}", CF.ConvertStringToInteger(newWind));
            if (newWind != hurricaneDeductible) hurricaneDeductible = newWind;
        }

        /// <summary>
        /// Separated is sent as Divorced, and any unknown status as Single.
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
                    return "Widowed";
                case "Divorced":
                case "Separated":
                    return "Divorced";
                default:
                    return "Single";
            }
        }

        /// <summary>
        /// The checks run in order: new purchase, then a lapse or a past expiration date, then no
        /// mortgage and not insured, then a blank carrier name. Only after these is the name
        /// matched against the master list.
        /// </summary>
        private string GetPreviousCarrier(string carrier)
        {
            if (ho.NewPurchase == "Yes") return "New Purchase";
            else if ((ho.AnyLapses == "Yes") || (CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) < 0)) return "Lapse in Coverage";
            else if (ho.Mortgage == "No" && ho.CurrentlyInsured == "No") return "No Prior Carrier";
            else if (string.IsNullOrWhiteSpace(carrier)) return "All Other Companies";

            // Keeps each master-list name that appears inside the entered carrier name, ignoring
            // case. For example, "ABC Mutual Group" matches a list entry "ABC Mutual".
            List<string> possibleCarrierList = masterCarrierList.Where(x => carrier.ToUpper().Contains(x.ToUpper())).ToList();

            // When several names match, the one earliest in the master list wins; no match gives
            // "All Other Companies".
            if (possibleCarrierList.Count > 0) return possibleCarrierList[0];
            return "All Other Companies";
        }

        #endregion
    }
}
