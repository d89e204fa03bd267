/*
 * Turns one client's homeowner quote data (the ho and client objects, plus lookups through
 * QRFrontDoorClient) into carrier-specific field values and radio-button IDs held in this class's
 * fields. GetDefaults reads the agency-level carrier defaults by name, and
 * CarrierSpecificTranslator then fills the remaining fields in a fixed order. The translator sets
 * formType first because the coverage and limit helpers (GetCoverageE, GetCoverageF, SetCoverageC,
 * SetCoverageD) branch on it. The private Get* methods map submitted dropdown text to the
 * carrier's wording, mostly through exact string switches with a fallback default. The Set*
 * methods raise or cap coverage amounts relative to coverage A.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Each lookup takes the first carrier default whose name matches, and the field becomes
        /// null when no default has that name. Only a multi-policy value of exactly "Yes" picks the
        /// Left radio here; the translator later fills in Right only when this radio ID is still
        /// blank.
        /// </summary>
        protected override void GetDefaults()
        {
            agencyId = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernAgency")?.DefaultValue;
            subProducerCode = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernSubproducer")?.DefaultValue;
            useEnhancedCoverage = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernEnhancedCoverage")?.DefaultValue;
            multiPolicyDiscount = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernMultiPolicy")?.DefaultValue;
            carPolicyThroughAgency = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernAutoPolicy")?.DefaultValue;
            organization = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanModernOrg")?.DefaultValue;
            if (multiPolicyDiscount == "Yes") multiPolicyDiscountRadioID = "Left";
        }

        /// <summary>
        /// Fills the quote fields in order. Returns true whenever it finishes; a thrown conversion
        /// or lookup error ends it before that point. In each Left/Right pair below, Left is set
        /// when the condition holds and Right otherwise.
        /// </summary>
        protected override Boolean CarrierSpecificTranslator()
        {
            // Policy Info (Path 1)
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // When CF.GetDaysDifferenceFromDate reports more than 30, the effective date is
            // replaced with today plus 30 days in MM/dd/yyyy form.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30) this.policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
            formType = GetFormType(ho.FormType);
            // The trailing space in "Manufactured Home " matches the value GetFormType returns, so
            // every comparison against it must keep that space.
            if (formType == "Manufactured Home ")
            {
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                // If no mobile home record comes back, mhLocation, landOwned and tiedDown keep
                // whatever values they already had.
                if (mh != null)
                {
                    mhLocation = GetMHLocation(mh.Location);
                    // Only a home that is not in a park or subdivision maps to "Private Property",
                    // so only that case counts as land owned.
                    landOwned = mhLocation == "Private Property" ? "Yes" : "No";
                    tiedDown = mh.TieDownCompliant ? "Yes" : "No";
                }
            }
            productImageId = "MODERNLINK";

            //Get Previous Address Information
            

            var PreviousAddress = new PreviousAddress();
            PreviousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            // Every previous-address field is copied only when a record exists; otherwise they
            // stay as they were.
            if (PreviousAddress != null)
            {
                preAddress = PreviousAddress.Address;
                preAddress2 = PreviousAddress.Address2;
                preCity = PreviousAddress.City;
                preState = PreviousAddress.State;
                preZip = PreviousAddress.Zip;
                lastMonth = PreviousAddress.LastMonth;
                lastYear = PreviousAddress.LastYear;
            }



            // Continue with path 2
            residenceType = GetStructureType(ho.StructureType);
            // Contains catches both the "Townhouse" and "Rowhouse" variants regardless of exact
            // spacing. The radio ID depends on two things: whether the form is a Dwelling form,
            // and whether the structure is attached.
            if (ho.StructureType.Contains("Townhouse") || ho.StructureType.Contains("Rowhouse"))
            {
                if (formType.Contains("Dwelling")) townhomeRowHomeID = "radio-binary5";
                else townhomeRowHomeID = "radio-binary7";
            }
            else
            {
                if (formType.Contains("Dwelling")) townhomeRowHomeID = "radio-binary6";
                else townhomeRowHomeID = "radio-binary8";
            }
            // The phone number is taken from the main number, then the alternate, then the cell
            // number. If all three are empty, phoneNumber is left unchanged.
            if (!String.IsNullOrEmpty(client.PhoneNumber)) phoneNumber = client.PhoneNumber;
            else if (!String.IsNullOrEmpty(client.PhoneNumberAlt)) phoneNumber = client.PhoneNumberAlt;
            else if (!String.IsNullOrEmpty(client.PhoneCell)) phoneNumber = client.PhoneCell;
            foundation = GetFoundation(ho.FoundationType);
            roofType = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            usage = GetUsageType(ho.UsageType);
            // For manufactured homes the carrier uses "Primary Residence" in place of "Owner
            // Occupied".
            if (usage == "Owner Occupied" && formType == "Manufactured Home ") usage = "Primary Residence";
            constructionType = GetConstructionType(ho.ConstructionType);
            stories = GetStories(ho.Stories);
            unitLowestLevel = GetCondoFloor(ho.Floor);
            primaryHeating = GetPrimaryHeating(ho.PrimaryHeatSource);

            phoneType = "Mobile";
            if (formType == "Manufactured Home ")
            {
                // Manufactured homes take A and C as submitted and take B as its digits only. D
                // becomes a "Yes" flag rather than an amount: for example, a CoverageD of "$5,000"
                // gives "Yes", and one whose digits are "0" gives "".
                coverageA = ho.CoverageA;
                coverageB = CF.GetNumbersOnly(ho.CoverageB);
                coverageC = ho.CoverageC;
                coverageD = CF.GetNumbersOnly(ho.CoverageD) != "0" ? "Yes" : "";
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                hurricaneExclusion = ho.HurricaneDeductible == "Excluded" ? "Yes" : "";
                // The waived flag always mirrors the exclusion flag.
                hurricaneWaived = hurricaneExclusion;
                // Manufactured homes store the all-other-perils deductible in deductible, while
                // the other form types store it in AOP.
                deductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
                replacementCost = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "";
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                animalLiabilityExclusion = !ho.DogLiability ? "Yes" : "";
                // Secondary heating is flagged only when a wood burning stove is marked and the
                // stove count is not "0".
                secondaryHeating = ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" ? "Yes" : "";
                // With the hurricane exclusion in place, the hurricane coverage limits are zeroed;
                // otherwise they repeat coverages A, B and C.
                if (hurricaneExclusion == "Yes")
                {
                    hurricaneCoverageA = "0";
                    hurricaneCoverageB = "0";
                    hurricaneCoverageC = "0";
                }
                else
                {
                    hurricaneCoverageA = coverageA;
                    hurricaneCoverageB = coverageB;
                    hurricaneCoverageC = coverageC;
                }     
            }
            else
            {
                // coverageA must be assigned before the B, C and D adjustments and before
                // GetOrdinanceLaw, since they all read it as the base.
                coverageA = ho.CoverageA;
                coverageB = SetCoverageB(coverageA, ho.CoverageB);
                coverageC = SetCoverageC(coverageA, ho.CoverageC);
                coverageD = SetCoverageD(coverageA, ho.CoverageD);
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
                AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
                windHail = GetWindHailDeductible(ho.WindHailDeductible);
                lossAssessment = GetLossAssessment(ho.LossAssessment);
                ordinanceLawAmount = GetOrdinanceLaw(ho.AdditionalLawOrdinance);
                
                // DP-3 always gets replacement cost. Any other form gets it only with the optional
                // replacement cost and when it is not DP-1. So an HO-3 with the option gives
                // "Replacement Cost", and a DP-1 with the option gives market value.
                if(ho.FormType.Contains("DP-3") || (ho.OptionalPersonalPropertyReplacementCost && !ho.FormType.Contains("DP-1"))) replacementCost = "Replacement Cost";
                else replacementCost = "Market Value (Excluding Land Value)";
            }
            if (ho.Claims == "Yes") anyLosses = "Yes";
            else anyLosses = "No";
            // Property claims are fetched only when losses were reported; otherwise claims keeps
            // its prior value.
            if (anyLosses == "Yes") claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            daysUninsured = GetDaysUninsured();
            if (ho.EPolicy) ePolicyRadioID = "Left";
            else ePolicyRadioID = "Right";
            if (ho.BillTo == "Insured Full Pay") payInFullRadioID = "Left";
            else payInFullRadioID = "Right";
            if (anyLosses == "Yes") lossesIn3YearsRadioID = "Left";
            else lossesIn3YearsRadioID = "Right";
            // Both fallbacks apply only when GetDefaults left the value blank.
            if (String.IsNullOrWhiteSpace(multiPolicyDiscountRadioID)) multiPolicyDiscountRadioID = "Right";
            if (String.IsNullOrWhiteSpace(carPolicyThroughAgency)) carPolicyThroughAgency = "No";
            if (ho.underwriting.InsuranceCanceled) insuranceCancelledRadioID = "Left";
            else insuranceCancelledRadioID = "Right";
            if (ho.UsageType == "Rental") dwellingRentedRadioID = "Left";
            else dwellingRentedRadioID = "Right";
            // A lease counts as shorter than three months when a term is given that neither
            // contains "Annual" nor equals "Quarterly". For example, "Monthly" gives Left, while
            // "Semi-Annual" and "Quarterly" give Right.
            if (!String.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && !ho.underwriting.RentalTerm.Contains("Annual") && ho.underwriting.RentalTerm != "Quarterly") leaseTermLessThan3Months = "Left";
            else leaseTermLessThan3Months = "Right";
            if (ho.underwriting.RoommatesBoarders) studentHousing = "Left";
            else studentHousing = "Right";
            if (ho.UnderConstruction || ho.UnderRenovation) underConstructionRadioID = "Left";
            else underConstructionRadioID = "Right";
            // Supplemental heating requires central heat and air plus at least one fireplace or
            // stove, judged by the digits of each count not being "0".
            if (ho.CentralHeatAndAir == "Yes" && (CF.GetNumbersOnly(ho.Fireplaces) != "0" || CF.GetNumbersOnly(ho.Stoves) != "0")) supplementalHeatingRadioID = "Left";
            else supplementalHeatingRadioID = "Right";
            if (!String.IsNullOrWhiteSpace(ho.GatedCommunity) && ho.GatedCommunity != "No") gatedCommunity = "Left";
            else gatedCommunity = "Right";
            if (ho.FireAlarm == "Rep to Central Station") fireAlarmRadioID = "Left";
            else fireAlarmRadioID = "Right";
            if (ho.BurglarAlarm == "Rep to Central Station") burglarAlarmRadioID = "Left";
            else burglarAlarmRadioID = "Right";
            // && binds tighter than ||, so this is Left when either the fire alarm or the burglar
            // alarm is non-blank and not "None".
            if (!String.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None" || !String.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm != "None") localAlarmRadioID = "Left";
            else localAlarmRadioID = "Right";
            // All three must hold: deadbolts, a fire alarm that is present and not "None", and a
            // fire extinguisher.
            if (ho.underwriting.Deadbolts && !String.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None" && ho.underwriting.FireExtinguisher) deadboltsRadioID = "Left";
            else deadboltsRadioID = "Right";
            // Both "Yes" and "Only If Required" count as permission.
            if (client.CreditPermission == "Yes" || client.CreditPermission == "Only If Required")
            {
                creditPermission = "Left";
            }
            else
            {
                creditPermission = "Right";
            }
            fireDepartment = GetFireStation(ho.FireStation);
            permanentFoundation = ho.FoundationType == "Slab" ? "Yes" : "";
            compositeRoof = ho.RoofMaterial == "Composite Shingle" ? "Yes" : "No";
            withinCityLimits = ho.WithinCityLimits ? "Yes" : "No";
            modularHome = ho.StructureType == "Mobile Home" ? "Yes" : "No";
            // Convert.ToInt16 throws on an empty string or on digits beyond 32767, and that aborts
            // the whole translation.
            families = Convert.ToInt16(CF.GetNumbersOnly(ho.Families));
            unitsInFireWall = Convert.ToInt16(CF.GetNumbersOnly(ho.UnitsInFirewall));
            return true;
        }

        /// <summary>
        /// Any location other than "Not in Park or Subdivision" falls back to "51 - 100 spaces",
        /// including null and unrecognized text.
        /// </summary>
        private string GetMHLocation(string Submitted)
        {
            switch (Submitted)
            {
                case "In Approved Park":
                case "In Subdivision":
                    return "51 - 100 spaces";
                case "Not in Park or Subdivision":
                    return "Private Property";
                default:
                    return "51 - 100 spaces";
            }
        }

        /// <summary>
        /// Outside TX, any coverage B above 50000 is capped at "50000". Otherwise B is raised to at
        /// least 10% of A. For example, with A 200000 and B 15000 the percent is 7.5, so 20000 goes
        /// to CF.RoundUpToNextWholeNumber; with B 30000 the percent is 15 and B is returned as
        /// given.
        /// </summary>
        private string SetCoverageB(string CovA, string CovB)
        {
            try
            {
                if (ho.State != "TX" && CF.ConvertStringToInteger(CovB) > 50000)
                {
                    return "50000";
                }
                else
                {
                    // When A's digits are zero, the division gives infinity or NaN, neither of
                    // which is below 10, so B comes back unchanged.
                    double percent = (Convert.ToDouble(CF.GetNumbersOnly(CovB)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                    if (percent < 10)
                    {
                        return CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(CovA) * .1).ToString());
                    }
                    else
                    {
                        return CovB;
                    }
                }
            }
            catch
            {
                // Any exception from the conversions returns the submitted value untouched.
                return CovB;
            }
        }
        /// <summary>
        /// Condo forms keep C as submitted. Every other form raises C to at least 40% of A: with A
        /// 200000 and C 60000 the percent is 30, so 80000 is passed for rounding.
        /// </summary>
        private string SetCoverageC(string CovA, string CovC)
        {
            try
            {
                // Trim is needed because formType can carry a trailing space.
                if (formType.Trim() == "Condo") return CovC;
                double percent = (Convert.ToDouble(CF.GetNumbersOnly(CovC)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                if (percent < 40)
                {
                    return CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(CovA) * .4).ToString());
                }
                else
                {
                    return CovC;
                }

            }
            catch
            {
                return CovC;
            }
        }
        /// <summary>
        /// Homeowners and Dwelling forms raise D to at least 10% of A. Every other form type caps D
        /// at 100000 when it reaches that amount and otherwise raises it to at least 40% of A. For
        /// example, a non-Homeowners form with A 100000 and D 20000 (20%) becomes 40000 before
        /// rounding.
        /// </summary>
        private string SetCoverageD(string CovA, string CovD)
        {
            try
            {
                if (formType.Trim() == "Homeowners" || formType.Contains("Dwelling"))
                {
                    double percent = (Convert.ToDouble(CF.GetNumbersOnly(CovD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                    if (percent < 10)
                    {
                        double result = CF.ConvertStringToDouble(CovA) * .1;
                        return CF.RoundUpToNextWholeNumber(result.ToString());
                    }
                    else
                    {
                        return CovD;
                    }
                }
                else
                {
                    // The cap is checked first, so a D of 100000 or more returns "100000" without
                    // the percentage test.
                    if (CF.ConvertStringToInteger(CovD) >= 100000)
                    {
                        return "100000";
                    }
                    else
                    {
                        double percent = (Convert.ToDouble(CF.GetNumbersOnly(CovD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                        if (percent < 40)
                        {
                            double result = CF.ConvertStringToDouble(CovA) * .4;
                            return CF.RoundUpToNextWholeNumber(result.ToString());
                        }
                        else
                        {
                            return CovD;
                        }
                    }
                }
            }
            catch
            {
                return CovD;
            }
        }
        /// <summary>
        /// Percentages are grouped into carrier tiers. "3%" and "10%" both fall into the 5% tier,
        /// and anything unrecognized, including "1%", gets the 1% tier.
        /// </summary>
        private string GetWindHailDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "2%":
                    return "2%, $2,000 Minimum, or All Other Peril Deductible, whichever is greater";
                case "3%":
                case "5%":
                case "10%":
                    return "5%, $5,000 Minimum, or All Other Peril Deductible, whichever is greater";
                default:
                    return "1%, $1,000 Minimum, or All Other Peril Deductible, whichever is greater";
            }
        }
        /// <summary>
        /// Exclusion and unknown values both return an empty string. "$1,000" is lowered to "$500",
        /// and "3%" is raised to "5%".
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "";
                case "$500":
                case "$1,000":
                    return "$500";
                case "2%":
                    return "2%";
                case "3%":
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Amounts between $2,000 and $4,000 are rounded up to the 5,000 option, and unrecognized
        /// input also defaults to 5,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "$1,000":
                    return "1,000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5,000";
                case "$10,000":
                    return "10,000";
                case "$15,000":
                    return "15,000";
                case "$20,000":
                    return "20,000";
                case "$25,000":
                    return "25,000";
                default:
                    return "5,000";
            }
        }
        /// <summary>
        /// Turns a percentage into a dollar amount of coverageA. Digits "0" and "10" give an empty
        /// string. If the digits are "25" and coverageA is 200000, the result is (25 / 100) *
        /// 200000 = "50000". It reads the coverageA field, so that field must be set first.
        /// </summary>
        private string GetOrdinanceLaw(string Submitted)
        {
            if (CF.GetNumbersOnly(Submitted) == "0" || CF.GetNumbersOnly(Submitted) == "10") return "";
            else return ((CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100) * CF.ConvertStringToDouble(coverageA)).ToString();
        }
        /// <summary>
        /// Only "Flat" keeps its own value; every other shape, including Gable and unknown values,
        /// becomes "Moderate Pitch".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Moderate Pitch";
                case "Flat":
                    return "Flat";
                case "Gable":
                default:
                    return "Moderate Pitch";
            }
        }
        /// <summary>
        /// Matching is exact, so the rowhouse cases only hit text written without a space before
        /// the parenthesis. Anything unlisted is treated as a one-family residence.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "1 Family Residence";
                case "Duplex":
                    return "2 Family Residence";
                case "Triplex":
                    return "3 Family Residence";
                case "Quadplex":
                    return "4 Family Residence";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Apartment";
                case "Mobile Home":
                    return "Manufactured Home";
                default:
                    return "1 Family Residence";
            }
        }
        /// <summary>
        /// Unrecognized text returns an empty string. That empty form type fails every later form
        /// check, so it takes the non-Homeowners, non-Dwelling branches.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Tenant";
                case "HO-6: Condo Owners Policy":
                    return "Condo";
                case "DP-1: Dwelling Fire (Basic)":
                    return "Dwelling - Basic";
                case "DP-3 Dwelling Fire/Renters":
                    return "Dwelling - Special";
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "Manufactured Home ";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only an explicit "No" for lapses returns "0". Any other answer uses the day difference
        /// from the current policy expiration date, or "0" when that date is blank.
        /// </summary>
        private string GetDaysUninsured()
        {
            if (ho.AnyLapses == "No")
            {
                return "0";
            }
            else
            {
                if (!String.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate)) return CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate).ToString();
                else
                {
                    return "0";
                }
            }
        }
        /// <summary>
        /// "Secondary" and "Seasonal" both map to "Seasonal", and unknown values are treated as
        /// owner occupied.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Owner Occupied";
                case "Secondary":
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    return "Rental";
                case "Vacant":
                    return "Vacant";
                default:
                    return "Owner Occupied";
            }
        }
        /// <summary>
        /// Returns the suffix unchanged only when it is one of the six listed forms; anything else
        /// returns an empty string.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                case "II":
                case "III":
                case "IV":
                case "Jr.":
                case "Sr.":
                    return Submitted;
                default:
                    return "";
            }
        }
        /// <summary>
        /// All three oil tank placements collapse to "Oil", and unlisted heat sources become
        /// "Other".
        /// </summary>
        private string GetPrimaryHeating(string Submitted)
        {
            switch (Submitted)
            {
                case "Gas":
                    return "Natural Gas";
                case "Electric":
                    return "Electric";
                case "Propane":
                    return "Propane";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Only "4" changes, to "4+"; every unlisted value, including null, passes through as
        /// submitted.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1.5";
                case "2":
                    return "2";
                case "2.5":
                    return "2.5";
                case "3":
                    return "3";
                case "4":
                    return "4+";
                case "Bi-Level":
                    return "Bi-Level";
                case "Tri-Level":
                    return "Tri-Level";
                default:
                    return Submitted;
            }
        }
        private string GetCondoFloor(string Submitted)
        {
            // Any integer other than 1 or 2, including 0 or a negative result, is reported as "3rd
            // Floor or Higher".
            int I = CF.ConvertStringToInteger(Submitted);
            if (I == 1) return "1st Floor";
            else if (I == 2) return "2nd Floor";
            else return "3rd Floor or Higher";
        }
        /// <summary>
        /// Unknown types default to "Stucco". Mixed masonry/frame types resolve by calling this
        /// method again on the separate frame or masonry field, so the answer comes from whichever
        /// material that field names.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "Concrete";
                case "Concrete Block - Stucco":
                    return "Stucco";
                case "Solid Brick":
                case "Solid Stone":
                    return "Brick/Masonry";
                case "Superior":
                    return "Concrete";
                case "Frame":
                    return "Frame";
                case "Frame - Stucco":
                    return "Stucco";
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick Veneer";
                case "Logs":
                    return "Log";
                case "Asbestos":
                    return "Frame";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // The 50/50 and 67/33 splits defer to the frame material, while the 75/25
                    // split below defers to the masonry material.
                    return GetConstructionType(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstructionType(ho.MasonryConstruction);
                default:
                    return "Stucco";
            }
        }
        /// <summary>
        /// Every crawl space percentage maps to "Crawl Space", a basement is always reported as
        /// walk-out, and unknown values become "Slab".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                    return "Open";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space";
                case "Piers (elevated)":
                    return "Pier & Post/Stilts";
                case "Basement":
                    return "Basement - Walk Out";
                default:
                    return "Slab";
            }
        }
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Superior Construction w/Poured Concrete":
                    return "Fiber Cement / Concrete";
                case "Wood Shingle":
                    return "Wood or Shake Shingle";
                case "Composite Shingle":
                    return "Composition Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile";
                case "Metal":
                    return "Heavy Gauge Steel";
                case "Tar and Gravel":
                    return "Tar and Gravel";
                case "Poured Concrete":
                    return "Fiber Cement/Concrete";
                case "Rolled Roofing":
                    return "Roll Roofing";
                case "Rubber":
                    return "Rubber";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Manufactured homes use plain digit amounts, while other forms use comma-formatted
        /// options. Both branches depend on formType having been set already.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            if (formType == "Manufactured Home ")
            {
                switch (Submitted)
                {
                    case "$0":
                        return "";
                    case "$100,000":
                        return "100000";
                    case "$200,000":
                        // A manufactured home rental asking for $200,000 is moved up to 300000.
                        if (ho.UsageType == "Rental") return "300000";
                        return "200000";
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "300000";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                        // "$0" is not passed through: Homeowners get 25,000 and every other form
                        // gets 100,000.
                        if (formType.Trim() == "Homeowners") return "25,000";
                        return "100,000";
                    case "$100,000":
                        return "100,000";
                    case "$200,000":
                        return "200,000";
                    case "$300,000":
                        return "300,000";
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "500,000";
                    default:
                        return "100,000";
                }
            }
        }
        /// <summary>
        /// Like GetCoverageE, this uses plain digits for manufactured homes. Other forms get a
        /// "medical/25,000" pair, where "$0" becomes 500 for Homeowners and 1,000 for all others.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (formType == "Manufactured Home ")
            {
                switch (Submitted)
                {
                    case "$0":
                        return "";
                    case "$1,000":
                        return "1000";
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                        return "2000";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "$0":
                        if (formType.Trim() == "Homeowners") return "500/25,000";
                        return "1,000/25,000";
                    case "$1,000":
                        return "1,000/25,000";
                    case "$2,000":
                        return "2,000/25,000";
                    case "$3,000":
                        return "3,000/25,000";
                    case "$4,000":
                        return "4,000/25,000";
                    case "$5,000":
                        return "5,000/25,000";
                    case "$10,000":
                        return "10,000/25,000";
                    default:
                        return "1,000/25,000";
                }
            }
        }
        private string GetAOPDeductible(string Submitted, string CovA)
        {
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                    double percent = (Convert.ToDouble(CovA) * .01);
                    // The tiers are 1,000 or less, then up to 2,500, then everything above that as
                    // 5,000.
                    if (percent <= 1000) return "1,000";
                    else if (percent <= 2500) return "2,500";
                    else return "5,000";
                case "$100":
                case "$250":
                case "$500":
                case "$1,000":
                    return "1,000";
                case "$2,500":
                    return "2,500";
                case "$5,000":
                    return "5,000";
                default:
                    return "2,500";
            }
        }
        /// <summary>
        /// An empty string maps to "3", but null matches no case and returns an empty string, as do
        /// all other unlisted values.
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "3";
                case "More than 5 Miles":
                    return "6";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For each of B, C and D, a percent choice other than "Custom" replaces the amount with a
        /// percent of coverageA when A is not "0". The result, or the existing amount, then goes
        /// through the matching Set* adjustment.
        /// </summary>
        private void SetNewCovBCD()
        {
            if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom" && coverageA != "0") coverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent));
            // The adjustment runs whether or not the percent path ran, so the cap and minimum
            // still apply to custom amounts.
            coverageB = SetCoverageB(coverageA, coverageB);

            if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0") coverageC = CF.GetNumbersOnly(CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent));
            coverageC = SetCoverageC(coverageA, coverageC);

            // SetCoverageD reads formType, so this must run after the form type is set.
            if (!string.IsNullOrEmpty(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom" && coverageA != "0") coverageD = CF.GetNumbersOnly(CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent));
            coverageD = SetCoverageD(coverageA, coverageD);
        }
    }
}
