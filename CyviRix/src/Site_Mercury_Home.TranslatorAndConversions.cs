/*
 * Converts a lead's client and home details into the exact option strings and field ids that one
 * carrier's quoting site expects. CarrierSpecificTranslator is the entry point: it reads the
 * client and ho objects, runs each raw answer through a small mapping method, and stores the
 * results in fields that other code uses to fill the site. Order matters in a few places. formType
 * must be set before the coverage and deductible helpers run, because they test it, and coverage A
 * must be set before B, C and D, which are percentages of it. Several helpers also append notes to
 * pqMessages or addDesc as they translate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyviRix.EllaNia;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Always returns true. For Secondary or Seasonal usage when handsFree is false, it can
        /// block on a modal dialog.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // If CF reports the date as more than 30 days away, it is replaced with today plus 30
            // days, formatted MM/dd/yyyy.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            state = ho.State;
            formType = GetFormType(ho.FormType);
            phoneNumber = "";
            phoneType = "";
            // The three checks run in order, and each non-empty number overwrites the last. The
            // alternate number wins over the cell number, which wins over the main number. For
            // example, with a cell and an alternate number, the result is the alternate number
            // with type "Home".
            if (!string.IsNullOrEmpty(client.PhoneNumber))
            {
                phoneNumber = client.PhoneNumber;
                phoneType = "Home";
            }
            if (!string.IsNullOrEmpty(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell;
                phoneType = "Mobile";
            }
            if (!string.IsNullOrEmpty(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt;
                phoneType = "Home";
            }
            var preAdd = new PreviousAddress();
            preAdd = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if(preAdd != null)
            {
                preAddress = preAdd.Address;
                preAddress2 = preAdd.Address2;
                preCity = preAdd.City;
                preState = preAdd.State;
                preZip = preAdd.Zip;
                var lastMonth = preAdd.LastMonth;
                var lastYear = preAdd.LastYear;
                // A move is only counted when the previous address has street, city, state and
                // zip. A new purchase counts as a recent move without checking the move-out month
                // and year.
                if (string.IsNullOrEmpty(preAddress) || string.IsNullOrEmpty(preCity) || string.IsNullOrEmpty(preState) || string.IsNullOrEmpty(preZip))
                    movedWithin6Months = false;
                else if (ho.NewPurchase == "Yes")
                    movedWithin6Months = true;
                else
                    movedWithin6Months = CheckIfMovedWithin6Months(lastMonth, lastYear);
            }
            else
            {
                movedWithin6Months = false;
            }
            
            if (ho.UsageType == "Secondary" || ho.UsageType == "Seasonal")
            {
                // In interactive mode the user is asked for the primary home's policy number. A
                // blank entry keeps whatever primaryPolicy already held, and if that is still
                // empty, "00000" is used. Hands-free runs always use "00000".
                if(!handsFree)
                {
                    FormFixEntry f = new FormFixEntry();
                    f.txtMessage.Text = "For Mercury, if quoting as " + ho.UsageType + ", the Primary Home's Policy Number is required:";
                    f.txtEntry.Text = "";
                    f.lblEntry.Text = "Primary Policy Number";
                    f.TopMost = true;
                    f.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    f.ShowDialog();

                    if (!string.IsNullOrEmpty(f.txtEntry.Text))
                        primaryPolicy = f.txtEntry.Text;
                    f = null;

                    if (string.IsNullOrEmpty(primaryPolicy))
                        primaryPolicy = "00000";
                }
                else
                {
                    primaryPolicy = "00000";
                }
            }
            gender = GetGender(client.Gender);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            // Item1 is the occupancy and Item2 is who occupies the home. GetUsageType also appends
            // a note to addDesc for Secondary and Seasonal usage.
            Tuple<string, string> UsageTypes = Tuple.Create("", "");
            UsageTypes = GetUsageType(ho.UsageType);
            propertyOccupancy = UsageTypes.Item1;
            occupancyType = UsageTypes.Item2;
            monthsUnoccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            estimatedCredit = GetAssumedCreditScore(client.AssumedCreditScore);
            structureType = GetStructureType(ho.StructureType);
            unitsInBuilding = GetUnitsInBuilding(ho.UnitsInBuilding);
            unitFloor = GetUnitsFloor(ho.Floor);
            construction = GetConstruction(ho.Construction);
            stories = GetStories(ho.Stories);
            garage = GetGarage(ho.GarageList);
            foundation = GetFoundation(ho.FoundationType);
            finishedBasementPercent = GetBasementPercentFinished(ho.BasementPercentFinished);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            hailResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            hydrantDistance = GetFireHydrant(ho.FireHydrant);
            fullBathsFieldID = GetFullBathType(ho.FullBathType);
            halfBathsFieldID = GetHalfBathType(ho.HalfBathType);
            fullBathCount = CF.GetNumbersOnly(ho.FullBathCount);
            halfBathCount = CF.GetNumbersOnly(ho.HalfBathCount);
            // Counts that parse to "0" are raised to "1". Any other result, including an empty
            // string, passes through unchanged.
            fullBathCount = fullBathCount == "0" ? "1" : fullBathCount;
            halfBathCount = halfBathCount == "0" ? "1" : halfBathCount;
            kitchenFieldID = GetKitchenType(ho.Kitchen1Type);
            kitchenCount = CF.GetNumbersOnly(ho.Kitchen1Count);
            kitchenCount = kitchenCount == "0" ? "1" : kitchenCount;
            // An update is flagged only when an update year is present and differs from YearBuilt.
            // The comparison is an exact string match.
            heatingUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt);
            plumbingUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt);
            wiringUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt);
            roofUpdated = BoolToString(!string.IsNullOrWhiteSpace(ho.UpdateRoofYear) && ho.UpdateRoofYear != ho.YearBuilt);
            wiringPanel = BoolToString(!string.IsNullOrWhiteSpace(ho.ElectricalType) && ho.ElectricalType == "Circuit Breaker");
            centralHeating = BoolToString(ho.CentralHeatAndAir != "No");
            plumbingSystem = BoolToString(ho.PlumbingType != "Galvanized" && ho.PlumbingType != "Polybutylene");
            // This flag is set if the home is under construction, is for sale, or has usage type
            // "Vacant".
            underConstructionUnoccupiedOrForSale = BoolToString((ho.UnderConstruction || ho.underwriting.ForSale) || ho.UsageType == "Vacant");
            // Near water means MilesToCoast is given and converts to less than half a mile.
            closeToWater = BoolToString(!string.IsNullOrWhiteSpace(ho.MilesToCoast) && CF.ConvertStringToDouble(ho.MilesToCoast) < 0.5);
            claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            waterMoldClaim = GetWaterMoldClaim();
            // Sets anyDogs, bitingHistory and anyIneligibleDogBreeds together from the
            // underwriting dog breed text.
            SetDogUWFields();
            daycare = BoolToString(ho.BusinessOnPremises == "Daycare");
            ramps = BoolToString(ho.underwriting.SkateboardRamp);
            poolOrHotTub = BoolToString((!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None") || ho.HotTub || ho.Jacuzzi);
            poolFenced = BoolToString(ho.PoolFence);
            shingles = BoolToString(ho.RoofMaterial == "Wood Shingle" || ho.RoofMaterial == "Asbestos");
            farm = BoolToString(ho.underwriting.FarmAnimals);
            // The flag is built from any one of these: aluminum or asbestos in the construction
            // text, a wood shingle roof, or a flat roof shape.
            constructionUWValid = BoolToString(ho.Construction.Contains("Aluminum") || ho.Construction.Contains("Asbestos") || ho.RoofMaterial == "Wood Shingle" || ho.RoofShape == "Flat");
            woodStove = BoolToString(ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0");
            mortgage = BoolToString(ho.Mortgage == "Yes");
            anyHomeownersAssociation = "false";
            stormShutters = BoolToString(ho.OpeningProtection == "All Openings protected");
            insuranceCancelled = BoolToString(ho.underwriting.InsuranceCanceled);
            // Uses a case-insensitive substring match on the current carrier name.
            previouslyInsuredWithMercury = BoolToString(ho.CurrentCarrier.ToLower().Contains("mercury"));
            foreclosed = BoolToString(ho.underwriting.Foreclosure);
            smokeAlarms = BoolToString(!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None");
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            distanceToFireStation = GetDistanceToFireStation(ho.FireStation);
            sprinklers = GetSprinklers(ho.Sprinklers);
            securityGuard = GetGatedCommunity(ho.GatedCommunity);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Coverage A is rounded up to the next 1000 first, because B, C and D are checked as
            // percentages of this rounded value.
            coverageA = CF.RoundUp(ho.CoverageA, 1000);
            coverageB = SetCoverageB(ho.CoverageB, coverageA);
            coverageC = SetCoverageC(ho.CoverageC, coverageA);
            // The check here uses the raw "HO-3" form text. Form HO-3 measures D against coverage
            // A, and every other form measures it against coverage C, which is why coverage C must
            // be set on the line above.
            coverageD = SetCoverageD(ho.CoverageD, ho.FormType.Contains("HO-3") ? coverageA : coverageC);
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // Dollar wind/hail deductibles are turned into a percentage of the rounded coverage A.
            windHail = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            hurricaneDeductible = ho.WindHailDeductible == "Excluded" ? "<none selected>" : (windHail == "1%" ? "2%" : windHail);
            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // Hands-free runs default to the Platinum package. SetCoverageC has already treated a
            // blank package the same way.
            if (handsFree)
            {
                package = string.IsNullOrWhiteSpace(package) ? "Platinum" : package;
            }
            return true;
        }

        /// <summary>
        /// Returns submitted B unchanged unless it is at or below the minimum percentage of A, 20%
        /// for NY HO3 and 10% otherwise. Example: A=300000 and B=20000 give 6.67%, which is under
        /// 10%, so the result is 30000. A note is only added for HO3 when B is strictly below the
        /// minimum.
        /// </summary>
        private string SetCoverageB(string CovB, string CovA)
        {
            double min = ho.State == "NY" && formType.Contains("HO3") ? 20 : 10;
            double submittedB = Convert.ToDouble(CF.GetNumbersOnly(CovB));
            double submittedA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
            double calc = submittedB / submittedA * 100;
            if (calc <= min)
            {
                if (calc < min && formType.Contains("HO3"))
                    pqMessages += string.Format("Coverage B was increased to the site's minimum of {0}% of Coverage A.\n", min);
                // At exactly the minimum, the value is recomputed from A without a note.
                return CF.RoundUpToNextWholeNumber((submittedA * (min / 100)).ToString());

            }
            return CovB;
        }

        /// <summary>
        /// For HO3 only, C is raised to a minimum percentage of A. That minimum is 75% in NY for a
        /// blank or Platinum package, 50% in NY for other packages, and 70% elsewhere. Other forms
        /// just round C up to the next 1000.
        /// </summary>
        private string SetCoverageC(string CovC, string CovA)
        {
            if (formType.Contains("HO3"))
            {
                double min = 0;
                if(ho.State == "NY" && formType.Contains("HO3"))
                {
                    if (string.IsNullOrWhiteSpace(package) || package == "Platinum")
                        min = 75;
                    else
                        min = 50;
                }
                else
                {
                    min = 70;
                }
                
                double submittedC = Convert.ToDouble(CF.GetNumbersOnly(CovC));
                double submittedA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
                double calc = submittedC / submittedA * 100;
                // Example: A=200000 and C=100000 give 50%, which is under 70%, so C becomes
                // 140000, rounded up to a multiple of 1000.
                if (calc <= min)
                {
                    if (calc < min)
                        pqMessages += string.Format("Coverage C was increased to the site's minimum of {0}% of Coverage A.\n", min);
                    return CF.RoundUp((submittedA * (min / 100)).ToString(), 1000);
                }
                return CovC;
            }
            return CF.RoundUp(CovC, 1000);
            
        }

        /// <summary>
        /// The second argument is coverage A for HO-3 and coverage C otherwise. The minimum is 50%
        /// for HO6 and 30% for every other form.
        /// </summary>
        private string SetCoverageD(string CovD, string CovA)
        {
            double min = formType.Contains("HO6") ? 50 : 30;
            double submittedD = Convert.ToDouble(CF.GetNumbersOnly(CovD));
            double submittedA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
            // Example for HO6: A=100000 and D=20000 give 20%, which is under 50%, so D becomes
            // 50000.
            double calc = submittedD / submittedA * 100;
            if (calc <= min)
            {
                // Renters (HO4) take the minimum from the coverageC field directly, and the fixed
                // note text says 30% of C.
                if (!formType.Contains("HO4"))
                {
                    if (calc < min)
                        pqMessages += string.Format("Coverage D was increased to the site's minimum of {0}% of Coverage A.\n", min);
                    return CF.RoundUpToNextWholeNumber((submittedA * (min / 100)).ToString());
                }  
                else
                {
                    if (calc < min)
                        pqMessages += "Coverage D was increased to the site's minimum of 30% of Coverage C.\n";
                    return CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageC) * (min / 100)).ToString());
                }
                    
            }
            return CovD;
        }
        
        /// <summary>
        /// Snaps the liability amount to one of the site's tiers. "$0" is raised to $100,000, and
        /// $400,000 and above are capped at $500,000. Any other text gives "".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    return "$200,000";
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Same tier snapping for medical payments. "$0" becomes $1,000, and $3,000 to $10,000
        /// become $5,000. Any other text gives "".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Buckets the unit count. Example: 10 gives "5-15 Units". A count of 0 or less gives "1
        /// Unit".
        /// </summary>
        private string GetUnitsInBuilding(string Submitted)
        {
            int n = CF.ConvertStringToInteger(Submitted);
            return n <= 1 ? "1 Unit" : (n <= 2 ? "2 Units" : (n <= 3 ? "3 Units" : (n <= 4 ? "4 Units" : (n <= 15 ? "5-15 Units" : (n <= 25 ? "16-25 Units" : "26+ Units")))));
        }

        /// <summary>
        /// Floors above 3 collapse to "4+". A value of 0 or less gives "1".
        /// </summary>
        private string GetUnitsFloor(string Submitted)
        {
            int n = CF.ConvertStringToInteger(Submitted);
            return n <= 1 ? "1" : (n <= 2 ? "2" : (n <= 3 ? "3" : "4+"));
        }

        /// <summary>
        /// Chooses the garage with the largest capacity. On a tie, the first one found is kept. If
        /// no capacity is above zero, the first garage in the list is translated.
        /// </summary>
        private string GetGarage(List<Garages> garageList)
        {
            if(garageList.Count == 0)
            {
                return "No Garage";
            }
            Garages g = garageList[0];
            double capacity = 0;
            foreach(Garages gar in garageList)
            {
                double temp = CF.ReturnDoubleFromString(gar.Capacity);
                if(temp > capacity)
                {
                    g = gar;
                    capacity = temp;
                }
            }
            return TranslateGarageType(g);
        }

        private string TranslateGarageType(Garages Submitted)
        {
            double capacity = CF.ReturnDoubleFromString(Submitted.Capacity);
            // Capacity is bucketed into 1, 2 or 3 cars, so 2.5 becomes "3". Detached garages
            // ignore capacity.
            string capString = capacity <= 1 ? "1" : (capacity <= 2 ? "2" : "3");
            if (Submitted.Type == "Attached")
            {
                return "Attached Garage - " + capString + " Car";
            }
            else if (Submitted.Type.Contains("Detached"))
            {
                return "Detached Garage";
            }
            else if (Submitted.Type == "Built in")
            {
                return "Built-in Garage - " + capString + " Car";
            }
            else if (Submitted.Type.Contains("Carport"))
            {
                return "Carport - " + capString + " Car";
            }
            return "No Garage";
        }

        /// <summary>
        /// Counts whole months between the move-out month and year and the current month. Example:
        /// a move in month 11 of last year, checked in month 3, gives 12 + (3 - 11) = 4, which is
        /// within 6 months.
        /// </summary>
        private bool CheckIfMovedWithin6Months(string lastMonth, string lastYear)
        {
            if (string.IsNullOrEmpty(lastMonth) || string.IsNullOrEmpty(lastYear))
            {
                return false;
            }
            else
            {
                try
                {
                    var lastNumberMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                    var lastNumberYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                    var currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                    var currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                    // A move-out date later than the current month gives a negative total, which
                    // also returns true.
                    var totalMonths = ((currentYear - lastNumberYear) * 12) + (currentMonth - lastNumberMonth);

                    // Values that cannot be parsed make Convert.ToInt16 throw. The empty catch
                    // then falls through to false.
                    if (totalMonths <= 6)
                        return true;
                }
                catch
                {

                }
                return false;
            }
        }

        /// <summary>
        /// Collapses five credit levels to three, and unknown input defaults to "Average".
        /// </summary>
        private string GetAssumedCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Poor":
                case "Below Average":
                    return "Below Average";
                case "Average":
                    return "Average";
                case "Very Good":
                case "Excellent":
                    return "Excellent";
                default:
                    return "Average";
            }
        }
        /// <summary>
        /// Parent, grandparent, grandchild and other relatives all map to "Relative". Anything else
        /// unlisted maps to "Other".
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (Submitted)
            {
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Roommate":
                    return "Roommate";
                case "Parent":
                case "Grandchild":
                case "Grandparent":
                case "Other Relative":
                    return "Relative";
                default:
                    return "Other";
            }
        }

        private void SetDogUWFields()
        {
            anyDogs = BoolToString(!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds));
            // The breed details are only examined when anyDogs holds "0".
            if (anyDogs == "0")
            {
                bitingHistory = BoolToString(ho.underwriting.DogBreeds.Contains("BITE HISTORY"));
                // Breeds are stored as one string separated by '*', and each piece is matched
                // exactly against ineligibleDogs.
                string[] breeds = ho.underwriting.DogBreeds.Split(new char[] { '*' });
                // Starts at "1" and switches to "0" on the first ineligible breed. The exotic
                // animals flag also switches it on the first pass through the loop.
                anyIneligibleDogBreeds = "1";
                if (breeds.Length != 0)
                {
                    foreach (string s in breeds)
                    {
                        if (ineligibleDogs.Contains(s) || ho.underwriting.ExoticAnimals)
                        {
                            anyIneligibleDogBreeds = "0";
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the lead's claims again and counts only paid "Water Damage" claims. None gives
        /// "true". One or two give "true" and add an appliance-related remediation note to
        /// pqMessages. Three or more give "false".
        /// </summary>
        private string GetWaterMoldClaim()
        {
            int waterClaims = 0;
            List<CyviRix.EllaNia.Claim> claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            foreach (CyviRix.EllaNia.Claim c in claims)
            {
                if (c.ClaimDetail == "Water Damage" && c.Paid == true)
                {
                    waterClaims++;
                }
            }
            if (waterClaims > 0)
            {
                if (waterClaims >= 3)
                {
                    return "false";
                }
                else
                {
                    pqMessages += "\n The Water Losses entered in QR were assumed to be appliance-related in order to get a quote, the risk cannot be bound until the required Certificate of Appliance-Related Water Damage Remediation (WDR-1) is submitted to Underwriting.\n\n";
                    return "true";
                }
            }
            else
            {
                return "true";
            }
        }

        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "";
                case "Corporation":
                    return "";
                case "Entity":
                    return "";
                case "Estate":
                    return "";
                case "INC":
                    return "";
                case "LLC":
                    return "";
                case "Trust":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps a claim description to a pair of a claim category and a subtype. Any description
        /// not listed falls to "Other", "Other".
        /// </summary>
        private Tuple<string, string> GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                case "Water Damage":
                case "Sewer Back-up":
                    return Tuple.Create("Other", "Water");
                case "Computer":
                case "Refrigerator Contents":
                    return Tuple.Create("Appliance Related with Remediation", "");
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return Tuple.Create("Other", "Fire");
                case "Theft":
                    return Tuple.Create("Other", "Theft");
                case "Lightning":
                case "Hail":
                case "Wind":
                case "Hurricane":
                case "Tornado":
                    return Tuple.Create("Weather Related", "Wind");
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":

                    return Tuple.Create("Other", "Liability");
                case "Falling Objects":
                case "Earthquake":
                case "Rot/Mold/Fungi":
                case "Landslide":
                case "Flood":
                case "Sinkhole":
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                case "Credit Card":
                case "Money":
                case "Securities":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                case "Falling Trees":
                case "Glass":
                case "Smoke":
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                case "Plumbing":
                case "Vandalism, Riot, Civil Commotion":
                case "Other Physical Damage":
                default:
                    return Tuple.Create("Other", "Other");
            }
        }

        /// <summary>
        /// The returned labels must match the site's text exactly, including the typographic
        /// apostrophe. Other methods only look for "HO3", "HO4" or "HO6" inside them. Unknown forms
        /// give "", so every one of those form checks fails.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowner’s (HO3)";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Renter’s (HO4)";
                case "HO-6: Condo Owners Policy":
                    return "Condominium (HO6)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Appends to addDesc each time it is called for Secondary or Seasonal, so it is meant to
        /// run once per translation. Rental keeps "Primary" occupancy with a non-owner occupant.
        /// </summary>
        private Tuple<string, string> GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return Tuple.Create("Primary", "Occupied by Named Insured - Owner");
                case "Secondary":
                case "Seasonal":
                    addDesc += " Primary Home must also be insured with Mercury. ";
                    return Tuple.Create("Secondary/Seasonal", "Occupied by Named Insured - Owner");
                case "Rental":
                    return Tuple.Create("Primary", "Occupied by Non Owner");
                default:
                    return Tuple.Create("", "");
            }
        }

        /// <summary>
        /// Any value other than "Male" becomes "Female".
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return "Male";
                case "Female":
                    return "Female";
                default:
                    return "Female";
            }
        }

        /// <summary>
        /// Any unknown status becomes "Single".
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
                    return "Divorced";
                case "Separated":
                    return "Separated";
                default:
                    return "Single";
            }
        }

        /// <summary>
        /// Turns months owner-occupied into months unoccupied as 12 minus the count. Example: "3"
        /// gives "9". The range answers map to 0, 4 or 9, and unknown input gives "0".
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    return "12";
                case "1":
                    return "11";
                case "2":
                    return "10";
                case "3":
                    return "9";
                case "4":
                    return "8";
                case "5":
                    return "7";
                case "6":
                    return "6";
                case "7":
                    return "5";
                case "8":
                    return "4";
                case "9":
                    return "3";
                case "10":
                    return "2";
                case "11":
                    return "1";
                case "12":
                    return "0";
                case "9 months or more":
                    return "0";
                case "4 - 8 months":
                    return "4";
                case "0 - 3 months":
                    return "9";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Townhouse and rowhouse variants share one site option. Unknown structures give "".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse or Rowhouse";
                case "Duplex":
                    return "Two Family Dwelling";
                case "Triplex":
                    return "Three Family Dwelling";
                case "Quadplex":
                    return "Four Family Dwelling";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Apartment";
                case "Mobile Home":
                    return "Mobile Home";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Numeric story counts pass through unchanged. Bi-Level counts as 2 stories and Tri-Level
        /// as 3.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                case "2":
                case "2.5":
                case "3":
                case "4":
                    return Submitted;
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Several frame, veneer and mixed-masonry answers share the "&lt; 67% Brick Veneer"
        /// option. Only the 75% masonry mix maps to "&gt; 67%". Unknown input gives "".
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete Block, Painted";
                case "Solid Brick":
                    return "Brick, Solid";
                case "Solid Stone":
                case "Superior":
                    return "Stone, Solid 24\"";
                case "Frame - Stucco":
                    return "Stucco on Frame";
                case "Aluminum Siding":
                    return "Siding, Aluminum";
                case "Vinyl Siding":
                    return "Siding, Vinyl";
                case "Wood Siding":
                    return "Siding, Wood";
                case "Hardiplank Siding":
                    return "Siding, Clapboard";
                case "Masonry Veneer":
                case "Frame":
                case "Brick Veneer":
                    return "< 67% Brick Veneer";
                case "Stone Veneer":
                    return "Stone on Frame";
                case "Logs":
                    return "Logs, Solid";
                case "Asbestos":
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return "< 67% Brick Veneer";
                case "Masonry 75% - Frame 25%":
                    return "> 67% Brick Veneer";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Open foundations and every crawl space percentage map to the raised crawl space option.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space(Raised)";
                case "Piers (elevated)":
                    return "Piers";
                case "Basement":
                    return "Basement";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Each finished percentage maps to the site range that starts at it. Unknown input gives
        /// "100%".
        /// </summary>
        private string GetBasementPercentFinished(string Submitted)
        {
            switch (Submitted)
            {
                case "0%":
                    return "0%";
                case "25%":
                    return "25-49%";
                case "50%":
                    return "50-74%";
                case "75%":
                    return "75-99%";
                case "100%":
                default:
                    return "100%";
            }
        }

        /// <summary>
        /// Tile variants other than concrete share "Clay-Tile-Slate". Concrete, rolled, rubber and
        /// unknown roofs all map to "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "Wood Shingle";
                case "Composite Shingle":
                case "Asphalt Shingle":
                    return "Asphalt or Fiberglass Composite";
                case "Architectural Shingles": 
                    return "Architectural Shingles";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "Clay-Tile-Slate";
                case "Tile-Concrete":
                    return "Concrete Tile";
                case "Metal":
                    return "Corrugated Steel Metal";
                case "Tar and Gravel":
                    return "Flat Tar Gravel";
                case "Superior Construction w/Poured Concrete":
                case "Poured Concrete":
                case "Rolled Roofing":
                case "Rubber":
                case "Other":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Blank, "None" and unrecognized ratings all give "No".
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "No";
                case "Class 1":
                    return "Class 1";
                case "Class 2":
                    return "Class 2";
                case "Class 3":
                    return "Class 3";
                case "Class 4":
                    return "Class 4";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Returns "1" only for "More than 1000 Feet". Everything else gives "0".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 1000 Feet":
                    return "0";
                case "More than 1000 Feet":
                    return "1";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Returns a page element id whose middle index, 0 to 3, picks the grade. Basic and
        /// builders grade share index 0, and unknown grades fall back to 0.
        /// </summary>
        private string GetFullBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Full Basic":
                    return "fbcellItID-0-bathroomgradeID";
                case "Full Builders Grade":
                    return "fbcellItID-0-bathroomgradeID";
                case "Full Semi Custom":
                    return "fbcellItID-1-bathroomgradeID";
                case "Full Custom":
                    return "fbcellItID-2-bathroomgradeID";
                case "Full Designer":
                    return "fbcellItID-3-bathroomgradeID";
                default:
                    return "fbcellItID-0-bathroomgradeID";
            }
        }

        private string GetHalfBathType(string Submitted)
        {
            switch (Submitted)
            {
                case "Half Basic":
                    return "hbcellItID-0-bathroomhgradeID";
                case "Half Builders Grade":
                    return "hbcellItID-0-bathroomhgradeID";
                case "Half Semi Custom":
                    return "hbcellItID-1-bathroomhgradeID";
                case "Half Custom":
                    return "hbcellItID-2-bathroomhgradeID";
                case "Half Designer":
                    return "hbcellItID-3-bathroomhgradeID";
                // Three-quarter baths use the "tb" prefix, and every one of their grades maps to
                // index 0.
                case "Three-Quarter Basic":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Builders Grade":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Semi Custom":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Custom":
                    return "tbcellItID-0-bathroomgradeID";
                case "Three-Quarter Designer":
                    return "tbcellItID-0-bathroomgradeID";
                default:
                    return "hbcellItID-0-bathroomhgradeID";
            }
        }

        /// <summary>
        /// Same grade-to-index scheme for the kitchen element id. Unknown grades fall back to index
        /// 0.
        /// </summary>
        private string GetKitchenType(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic":
                case "Builders Grade":
                    return "AdditionalKtchnDetailsLV-0-bathroomgradeID";
                case "Semi Custom":
                    return "AdditionalKtchnDetailsLV-1-bathroomgradeID";
                case "Custom":
                    return "AdditionalKtchnDetailsLV-2-bathroomgradeID";
                case "Designer":
                    return "AdditionalKtchnDetailsLV-3-bathroomgradeID";
                default:
                    return "AdditionalKtchnDetailsLV-0-bathroomgradeID";
            }
        }

        private string GetWindHailDeductible(string Submitted, string CovA)
        {

            // A dollar deductible is converted to a percentage of coverage A and rounded up to the
            // next tier, with anything above 5% becoming 10%. Example: $2,500 on A=200000 is
            // 1.25%, so the result is "2%".
            if(!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double givenDeduct = Convert.ToDouble(CF.GetNumbersOnly(Submitted));
                double submittedA = Convert.ToDouble(CF.GetNumbersOnly(CovA));
                double calc = givenDeduct / submittedA * 100;
                if (calc <= 1)
                    return "1%";
                else if (calc <= 2)
                    return "2%";
                else if (calc <= 3)
                    return "3%";
                else if (calc <= 4)
                    return "4%";
                else if (calc <= 5)
                    return "5%";
                else
                    return "10%";
            }
            // Percentage answers pass through, "Excluded" maps to "1%", and anything else gives
            // "".
            switch (Submitted)
            {
                case "Excluded":
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "4%":
                    return "4%";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For HO3, percentage deductibles are kept and dollar amounts under $1,500 are raised to
        /// $1,500. For other forms, 1% becomes $1,000, and 2% or 5% becomes $2,500. Unknown input
        /// gives "".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                    return formType.Contains("HO3") ? "1%" : "$1,000";
                case "2%":
                    return formType.Contains("HO3") ? "2%" : "$2,500";
                case "5%":
                    return formType.Contains("HO3") ? "5%" : "$2,500";
                case "$100":
                case "$250":
                case "$500":
                    return formType.Contains("HO3") ? "$1,500" : "$500";
                case "$1,000":
                    return formType.Contains("HO3") ? "$1,500" : "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the alarm to "No", "Central" or "Local". Unrecognized values give "".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Rep to Central Station":
                    return "Central";
                case "Local Burglar Alarm":
                    return "Local";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Smoke alarms and local fire alarms both count as "Local".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Rep to Central Station":
                    return "Central";
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "Local";
                default:
                    return "";
            }
        }

        /// <summary>
        /// "Partial" and "Full" pass through unchanged. Unknown input gives "".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "No";
                case "Partial":
                case "Full":
                    return Submitted;
                default:
                    return "";
            }
        }

        /// <summary>
        /// 24-hour security without a gate counts as "No". Passkey and single-entry gates count as
        /// gated without a guard.
        /// </summary>
        private string GetGatedCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                case "24 hr Security":
                    return "No";
                case "24 hr Manned Gate":
                    return "Gated Community with Guard";
                case "Passkey Gate":
                case "Single Entry":
                    return "Gated Community without Guard";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Both 25% and 50% are capped at the site's 15% option.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10% of Coverage A";
                case "25%":
                case "50%":
                    return "15% of Coverage A";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A blank answer or $2,000 is raised to $5,000, and $15,000 to $50,000 are capped at
        /// $15,000. Unknown amounts give "".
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
                    return "$10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$15,000";
                default:
                    return "";
            }
        }
    }
}
