/*
 * Automates a home insurance quoting site through a browser driver, as one part of a partial class
 * derived from WebSitePropertyCarrier. OpenPolicy waits for the site's landing page, opens the
 * retrieve-quote tab, enters the quote number and clicks search, and stops early whenever a
 * browser call returns "NoPage". GetDefaults reads two carrier-level defaults.
 * CarrierSpecificTranslator turns the client and home records into many private string and bool
 * fields that hold the site's own option text. It sets the state flags first because later
 * mappings in the same method branch on them.
 */
using System;
using System.Linq;
using CyviRix.EllaNia;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Linq;
using System.Web;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Per-page flags. All of them start false, because bool fields default to false whether or
        /// not they carry an initializer.
        /// </summary>
        private bool LocationALVisited, StartNewQuoteVisited, ApplicantALVisited = false, PolicyInformationVisited, EligibilityVisited, InsuredInformationVisited,
            ConsumerReportsVisited, LocationInformationVisited, DwellingInformationVisited, MultiFactorAuthenticationPageVisited, NewPortalPageVisited = false;

        /// <summary>
        /// Answers kept in the site's wording, mostly "Yes"/"No" or option text.
        /// CarrierSpecificTranslator fills most of them and GetDefaults fills producerCode.
        /// </summary>
        private string rentalSites, managementCompany, landlord,
            dwellingClassification,
            foundation,
            numberOfUnits,
            unitsInBuilding,
            separateLivingUnits,
            dwellingsOnPremises,
            businessOnPremises,
            trampoline,
            underConstruction,
            unacceptableDog, exoticAnimal, declinedInsurance, outdoorHeating,
            currentlyUninsured,
            coverageD,
            producerCode,
            activeTab,
            premiumDivID,
            primaryHeatSource;

        private bool siteMaxed;

        private string purchaseDate, formType, usageType, dwellingClass,
            dwellingUse, county, constructionType, stories, coverageA,
            secondaryHeatSource, hasPool, currentlyInsured, fireHydrant, fireStation, rowOrTown,
            roofType, totalLosses, hailClass;

        private bool centralFireAlarm, hasSprinklers, burglarAlarm;

        private bool CoveragesVisited;
        private string deductible, coverageB, coverageC, coverageE, coverageF;
        private bool propertyReplacementCost;
        private string replacementCost, replacementCostCoverage, moldCoverage, lossAssessment, lessThan100Amps;
        private bool LossesVisited;

        private bool DwellingALVisited;
        private string fuelType, secondaryFuelType, hasSecondaryHeatSource;
        private bool CoveragesALVisited;
        private string anyUpdates, electricalYear, plumbingYear, heatingYear, roofBeenUpdated, anyLosses;
        private string ordinanceLaw, personalInjury, earthquakeCoverage, identityTheft, businessCoverage, waterBackup, waterBackupAmount;
        private bool HomeInformationALVisited;
        private string hasWoodBurningDevice;
        private string
            SCWindHailPolicy,
            entityType,
            secondaryApplicant, secondaryApplicantAFamilyMember, phoneNumber;

        private bool EligibilityALVisited;
        private string programType;
        private string dwellingVacant, error;
        private string policyEffectiveDate;
        private string roomersBoarders;
        private bool EligibilityDPVisited;
        private string numberOfProperties;
        private string managementCompanyName, landlordName, claimsDiscount;

        private bool PostalAddressVisited, UnderwritingVisited;
        private bool EligibilityDetailVisited;
        private string vacancyReason, existingDamage;
        private DateTime dtNow;

        private string fieldId;
        private string currentCarrier;
        private string currentCarrierOther, hurricaneProtection, IBHS;
        /// <summary>
        /// State and form flags. CarrierSpecificTranslator sets at most one of the state flags,
        /// picked from ho.State. A state outside that list leaves all of them false, and every
        /// state-specific branch below is then skipped.
        /// </summary>
        bool AL, NH, SC, TX, GA, MA, NY, HO3, HO6, DP1, DP3;
        private string payInFull;
        private string smoker;
        private string fullAddress;
        private bool coAppFixAttempted = false;
        private bool centralBurglarAlarm, localBurglarAlarm;

        public override string CarrierName => "ForemostStar";
        /// <summary>
        /// A new Guid is built on each access, but its value never changes, so comparisons against
        /// it stay stable.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fed767-33b1-11ea-b9f6-000d3a7ae61a");

        public Site_ForemostStar_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        protected override void OpenPolicy(string PolicyID)
        {
            // The site may show an interstitial page with a Continue button; it is dismissed first
            // so that the landing-page controls can be found.
            if (browser.ButtonByTextExists("Continue"))
                browser.ButtonByTextClick("Continue");
            CF.WaitUsingTicks(2);

            // Polls for up to about 15 seconds, measured from dtNow, until either the new-quote
            // zip box or the dwelling-use list appears. On each pass it re-attaches to the site's
            // tab, because the driver may be pointed at another window.
            dtNow = DateTime.Now;
            while (!browser.TextBoxByIdExists("StartNewQuoteForm:txtLocationZipcode") &&
                !browser.SelectListByIdExists("cmbDwellingUse", "UseRegEx") &&
                        CF.ElapsedTime(dtNow) < 15)
            {
                browser.AttachToPageByURL("https://www.foremoststar.com/", 30);
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Retrieve Quote Tab", LogFileName);
            // "NoPage" means the browser page was lost, so the search steps that follow are
            // abandoned.
            if (browser.ListItemByIdClick("RetrieveQuoteTab", "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Entered Policy Id", LogFileName);
            if (browser.TextBoxByIdSetValue("searchForm:txtQuoteNumber", PolicyID, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.SpanByIdClick("searchForm:lblbtnSearch", "Highlight", "NoRegEx") == "NoPage")
            {
                
            } 
        }//OpenPolicy

        protected override void GetDefaults()
        {
            // FirstOrDefault with ?. leaves the field null when no default of that name is
            // configured, rather than throwing.
            producerCode = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostProducer")?.DefaultValue;
            SCWindHailPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostSCWindHail")?.DefaultValue;
        }

        protected override bool CarrierSpecificTranslator()
        {
            // Only the first matching state is flagged. The chain is evaluated before any mapping
            // below that branches on AL, SC, TX, GA or NY.
            if (ho.State == "AL")
                AL = true;
            else if (ho.State == "MA")
                MA = true;
            else if (ho.State == "NH")
                NH = true;
            else if (ho.State == "SC")
                SC = true;
            else if (ho.State == "TX")
                TX = true;
            else if (ho.State == "GA")
                GA = true;
            else if (ho.State == "NY")
                NY = true;

            formType = GetFormType(ho.FormType);

            // The effective date is capped. When CF reports it as more than 90 days away, it is
            // replaced by today plus 90 days in MM/dd/yyyy form.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 90)
                policyEffectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");

            try
            {
                // Keeps the first two characters (the month) and everything from index 5 on (the
                // "/yyyy" part of an MM/dd/yyyy date), giving a month/year value. Any failure,
                // such as a null or too-short date, falls back to the current month and year in
                // the same MM/yyyy shape.
                purchaseDate = ho.PurchaseDate.Substring(0, 2) + ho.PurchaseDate.Substring(5);
            }
            catch
            {
                DateTime dd = DateTime.Today;
                purchaseDate = $"{dd.Month.ToString("D2")}/{dd.Year}";
            }
            // Street, optional second line, city, state and zip are joined with spaces. "#" is
            // swapped for "APT" only when Address2 is present, but the swap then applies to the
            // whole combined street text, first line included.
            fullAddress = ho.Address;
            if (!string.IsNullOrEmpty(ho.Address2))
            {
                fullAddress += " " + ho.Address2;
                if (fullAddress.Contains("#"))
                {
                    fullAddress = fullAddress.Replace("#", "APT");
                }
            }
            fullAddress += $" {ho.City} {ho.State} {ho.Zip}";
            // Takes the first non-blank of the main, alternate and cell numbers. When all three
            // are blank, phoneNumber stays unset.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                phoneNumber = client.PhoneCell;


            usageType = GetUsageType(ho.UsageType);
            dwellingClass = GetDwellingClass(ho.FormType);
            dwellingUse = GetDwellingUse(ho.UsageType);
            dwellingClassification = GetdwellingClassification();
            IBHS = GetIBHS(ho.IBHS);
            programType = GetProgramType(ho.FormType);
            county = GetCounty(ho.County);
            constructionType = GetConstruction(ho.Construction);
            stories = GetStories(ho.Stories);
            foundation = GetFoundation(ho.FoundationType);
            numberOfUnits = GetUnits(ho.UnitsInFirewall);
            unitsInBuilding = GetUnits(ho.UnitsInBuilding);
            // Structure types of one to four families map straight to fixed labels and counts. Any
            // other type falls back to the helpers driven by the unit count in the building.
            separateLivingUnits = ho.StructureType == "Single Family" ? "Single family dwelling" :
                                   ho.StructureType == "Duplex" ? "Duplex family dwelling" :
                                   ho.StructureType == "Triplex" ? "Triplex family dwelling" :
                                    ho.StructureType == "Quadplex" ? "Fourplex family dwelling" : GetSeparateLivingUnits(ho.UnitsInBuilding);
            dwellingsOnPremises = ho.StructureType == "Single Family" ? "1" :
                                   ho.StructureType == "Duplex" ? "2" :
                                   ho.StructureType == "Triplex" ? "3" :
                                    ho.StructureType == "Quadplex" ? "4" : GetDwellingsOnPremises(ho.UnitsInBuilding);
            hurricaneProtection = ho.OpeningProtection == "Hurricane Protection" ? "Yes" : "No";
            // A system counts as updated only when its update year is later than the year built,
            // as measured by CF. Electrical, plumbing or heating alone can turn anyUpdates to
            // "Yes". The roof feeds only roofBeenUpdated.
            anyUpdates = "No";
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateElectricalYear, ho.YearBuilt) > 0)
            {
                anyUpdates = "Yes";
                electricalYear = ho.UpdateElectricalYear;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdatePlumbingYear, ho.YearBuilt) > 0)
            {
                anyUpdates = "Yes";
                plumbingYear = ho.UpdatePlumbingYear;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateHeatingYear, ho.YearBuilt) > 0)
            {
                anyUpdates = "Yes";
                heatingYear = ho.UpdateHeatingYear;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateRoofYear, ho.YearBuilt) > 0)
                roofBeenUpdated = "Yes";
            else
                roofBeenUpdated = "No";

            // Central heat and air overrides the stated primary source. The label differs by
            // state: AL, TX, SC and NY get the furnace wording, and all others get "Heat Pump".
            if (ho.CentralHeatAndAir == "Yes")
                primaryHeatSource = AL || TX || SC || NY ? "Furnace (forced air, radiant and central air)" : "Heat Pump";
            else
                primaryHeatSource = GetHeatSource(ho.PrimaryHeatSource);
            fuelType = GetFuelType(ho.PrimaryHeatSource);
            // A fireplace takes priority as the secondary source. A wood stove is used only when
            // no fireplace set one.
            if (!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                secondaryHeatSource = AL || GA ? "Fireplace (including inserts)" : "Fireplace";
            // The fuel lookup here runs on the empty source. If a fireplace or stove then fills
            // the source, the wood fuel text set just below replaces that lookup result.
            if (string.IsNullOrEmpty(secondaryHeatSource))
            {
                secondaryFuelType = GetFuelType(secondaryHeatSource);
                if (ho.WoodBurningStove)
                {
                    secondaryHeatSource = AL || GA ? "Wood stove (including free standing fireplaces)" : "Wood Burner";
                }
            }
            if (string.IsNullOrEmpty(secondaryHeatSource))
                secondaryHeatSource = "None";
            if (!string.IsNullOrWhiteSpace(secondaryHeatSource) && secondaryHeatSource != "None")
            {
                hasSecondaryHeatSource = "Yes";
                secondaryFuelType = $"Wood (including pellet and corn)";
            }
            else
            {
                hasSecondaryHeatSource = "No";
            }
            coverageA = ho.CoverageA;
            // Any Coverage A longer than seven characters is clamped to "9999999". For example,
            // "12000000" has eight characters and becomes "9999999". The deductible below is
            // derived from this clamped value.
            if (coverageA.Length > 7)
                coverageA = "9999999";

            // Needs both the wood-stove flag and a stove count whose digits are not "0".
            if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                hasWoodBurningDevice = "Yes";
            else
                hasWoodBurningDevice = "No";

            hasPool = GetPool(ho.Pool);
            // In AL a pool answer of "Yes" is refined for HO-4 forms and when HO6 is set. A
            // traditional site-built home gets the individually owned label, and any other class
            // gets the community owned label.
            if (hasPool == "Yes" && AL)
            {
                if (ho.FormType.Contains("HO-4"))
                {
                    if (dwellingClass == "Traditional Site Built Home")
                        hasPool = "Individually Owned Pool";
                    else
                        hasPool = "Community Owned Pool";
                }
                else if (HO6)
                {
                    if (dwellingClass == "Traditional Site Built Home")
                        hasPool = "Individually Owned Pool";
                    else
                        hasPool = "Community Owned Pool";
                }
            }

            if (ho.UsageType == "Vacant") dwellingVacant = "Yes"; else dwellingVacant = "No";

            if (ho.underwriting.RoommatesBoarders)
                roomersBoarders = "Yes";
            else
                roomersBoarders = "No";

            if (!string.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps))
            {
                // Only the digits of the amperage are compared. For example, "60 amp" gives 60,
                // which is under 100, so the answer is "Yes". A blank value counts as "No".
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.underwriting.ElectricAmps)) < 100)
                    lessThan100Amps = "Yes";
                else
                    lessThan100Amps = "No";
            }
            else
                lessThan100Amps = "No";

            // A new purchase is treated as currently insured regardless of ho.CurrentlyInsured.
            if (ho.NewPurchase == "Yes")
                currentlyInsured = "Yes";
            else
                currentlyInsured = GetCurrentlyInsured(ho.CurrentlyInsured);

            if (currentlyInsured == "Yes")
            {
                currentlyUninsured = "No";
                currentCarrier = GetCurrentCarrier(ho.CurrentCarrier);
                // When the carrier maps to "Other Carrier", the raw name is passed as free text,
                // or "Unknown" when it is blank.
                if (currentCarrier == "Other Carrier")
                {
                    if (string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                        currentCarrierOther = "Unknown";
                    else
                        currentCarrierOther = ho.CurrentCarrier;
                }
            }
            else
                currentlyUninsured = "Yes";

            // Farm animals alone also mark a business on premises, and that in turn adds business
            // coverage.
            if (ho.BusinessOnPremises == "Yes" || ho.underwriting.FarmAnimals)
                businessOnPremises = "Yes";
            else
                businessOnPremises = "No";
            businessCoverage = businessOnPremises == "Yes" ? "Coverage Added" : "No Coverage";

            if (ho.underwriting.ExistingDamage)
                existingDamage = "Yes";
            else
                existingDamage = "No";

            if (ho.UnderConstruction || ho.UnderRenovation)
                underConstruction = "Yes";
            else
                underConstruction = "No";

            if (ho.underwriting.ExoticAnimals)
                exoticAnimal = "Yes";
            else
                exoticAnimal = "No";

            if (ho.underwriting.InsuranceCanceled)
                declinedInsurance = "Yes";
            else
                declinedInsurance = "No";

            if (ho.underwriting.Trampoline)
                trampoline = "Yes";
            else
                trampoline = "No";

            // Case-sensitive substring match on "outside" within the primary heat source text.
            if (ho.PrimaryHeatSource.Contains("outside"))
                outdoorHeating = "Yes";
            else
                outdoorHeating = "No";

            // A bite history makes the dog unacceptable outright. Otherwise the '*'-separated
            // breed list is checked entry by entry against dogBreedsIneligible by exact match.
            // Empty entries are skipped, and the first hit ends the loop.
            unacceptableDog = "No";
            if (ho.underwriting.DogWithBiteHistory)
            {
                unacceptableDog = "Yes";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                {
                    string[] ss = ho.underwriting.DogBreeds.Split('*');
                    for (int i = 0; i < ss.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(ss[i]) && dogBreedsIneligible.Contains(ss[i]))
                        {
                            unacceptableDog = "Yes";
                            break;
                        }
                    }
                }
            }

            fireHydrant = GetFireHydrant(ho.FireHydrant);
            fireStation = GetFireStation(ho.FireStation);
            rowOrTown = IsRowHouse();

            totalLosses = GetTotalLosses(ho.Claims);
            vacancyReason = GetVacancyReason();

            // A loss total of exactly "0" both grants the claims discount and answers "No" to any
            // losses. Any other text, including an empty one, does the opposite.
            if (totalLosses == "0")
                claimsDiscount = "Yes";
            else
                claimsDiscount = "No";

            if (totalLosses == "0")
                anyLosses = "No";
            else
                anyLosses = "Yes";

            // Both mortgage-billed and insured full-pay billing are answered as paying in full.
            if (ho.BillTo == "Mortgage Billed" || ho.BillTo == "Insured Full Pay")
                payInFull = "Yes";
            else
                payInFull = "No";

            if (ho.Smokers)
                smoker = "Yes";
            else
                smoker = "No";

            // TX takes only the digits of the impact-resistant roof value. Other states use the
            // classification helper.
            if (TX)
                hailClass = CF.GetNumbersOnly(ho.ImpactResistantRoof);
            else
                hailClass = GetHailRoofClassification(ho.ImpactResistantRoof);

            roofType = GetRoofType(ho.RoofMaterial);

            hasSprinklers = SetSprinklers();
            centralFireAlarm = SetFireAlarm();
            burglarAlarm = SetBurglarAlarm();

            deductible = GetDeductible(ho.AllOtherPerilsDeductible, coverageA);
            // AL and SC expect the deductible as a dollar amount, so "$" is prefixed, turning
            // "1000" into "$1000".
            if (AL || SC)
                deductible = "$" + deductible;

            coverageB = CF.GetNumbersOnly(ho.CoverageB);
            coverageC = GetCoverageC();

            // GUI bug fix for AL - Coverage D doesn't update for Cov C if it's under 20% of Cov C, - so calc here to make sure it is
            if (AL && HO6)
            {
                coverageD = ho.CoverageD;
                // Example: Cov C of 50000 sets a floor of 10000, so a Coverage D of 8000 becomes
                // "10000". Each raise is recorded in addDesc. The value comes from
                // double.ToString, so it carries no thousands separators.
                if (CF.ConvertStringToDouble(coverageD) < (CF.ConvertStringToDouble(coverageC) * 0.2))
                {
                    coverageD = (CF.ConvertStringToDouble(coverageC) * 0.2).ToString();
                    addDesc += " Coverage D increased to site's minimum of 20% of Cov C.";
                }
            }
            else if (SC)
            {
                coverageD = ho.CoverageD;
                // The SC floor for HO3 is 20% of Cov A, so Cov A of 200000 raises a lower D to
                // "40000". The floor for HO-4 forms is 10%, which gives 20000 for the same A.
                // Other SC forms keep the entered Coverage D.
                if (HO3)
                {
                    if (CF.ConvertStringToDouble(coverageD) < (CF.ConvertStringToDouble(coverageA) * 0.2))
                    {
                        coverageD = (CF.ConvertStringToDouble(coverageA) * 0.2).ToString();
                        addDesc += " Coverage D increased to site's minimum of 20% of Cov A.";
                    }
                }
                else if (ho.FormType.Contains("HO-4"))
                {
                    if (CF.ConvertStringToDouble(coverageD) < (CF.ConvertStringToDouble(coverageA) * 0.1))
                    {
                        coverageD = (CF.ConvertStringToDouble(coverageA) * 0.1).ToString();
                        addDesc += " Coverage D increased to site's minimum of 10% of Cov A.";
                    }
                }
            }
            else
                coverageD = ho.CoverageD;

            coverageE = GetCoverageE();
            // SC expects Coverage E with a "$" prefix. A "No Coverage" value is left without the
            // prefix, so the check below still sees it.
            if (SC && coverageE != "No Coverage")
                coverageE = "$" + coverageE;

            // Coverage F follows Coverage E. When E is "No Coverage", F is forced to the same
            // value instead of being looked up.
            if (coverageE == "No Coverage")
                coverageF = "No Coverage";
            else
                coverageF = GetCoverageF();

            // The same flag feeds two fields because the site asks for it in two wordings:
            // "Yes"/"No" and "Coverage Added"/"No Coverage".
            propertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            replacementCost = propertyReplacementCost ? "Yes" : "No";
            replacementCostCoverage = propertyReplacementCost ? "Coverage Added" : "No Coverage";
            moldCoverage = GetMoldCoverage();
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // AL HO6 requires loss assessment of at least 2500, so lower or non-numeric results
            // are raised to "2500".
            if (AL && HO6)
            {
                if (CF.ConvertStringToInteger(lossAssessment) < 2500)
                    lossAssessment = "2500";
            }
            ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            personalInjury = ho.PersonalInjuryCoverage ? "Coverage Added" : "No Coverage";
            // Earthquake coverage is added whenever the digits of the deductible are anything
            // other than "0".
            earthquakeCoverage = CF.GetNumbersOnly(ho.EarthquakeDeductible) != "0" ? "Coverage Added" : "No Coverage";
            identityTheft = ho.IdentityTheft ? "Coverage Added" : "No Coverage";
            waterBackup = ho.WaterBackup ? "Coverage Added" : "No Coverage";
            // When water backup is not chosen, the amount is still filled with "$5,000" so that
            // the field is never blank.
            waterBackupAmount = ho.WaterBackup == false ? "$5,000" : GetWaterBackupAmount(ho.WaterBackupAmount);

            // Every entity type other than "Individual" collapses to the single non-individual
            // option.
            entityType = client.EntityType == "Individual" ? "Individual" : "Other than an Individual";
            // A secondary applicant is "Yes" only when both the first and last names are present.
            secondaryApplicant = !(string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) || string.IsNullOrWhiteSpace(client.CoApplicantNameLast)) ?
                "Yes" : "No";
            // Any relationship other than "Roommate" is answered as a family member, including
            // when there is no co-applicant at all.
            secondaryApplicantAFamilyMember = client.CoApplicantRelationship == "Roommate" ? "No" : "Yes";

            return true;
        }

        /// <summary>
        /// Maps a bool to the "Yes"/"No" text that the site's questions use, the same pairing used
        /// throughout the translator.
        /// </summary>
        internal string SetTrueFalseToYesNo(bool Submitted)
        {
            if (Submitted)
                return "Yes";
            else
                return "No";
        }
    }
}
