/*
 * Drives one carrier's online homeowners and dwelling quote site by turning the client and ho
 * records into the option texts and element ids its pages expect, and by working out which page
 * the browser is showing. CarrierSpecificTranslator computes every value once and stores it in the
 * private fields, which the page handlers returned by ScanForPage read when they fill the forms.
 * GetDefaults fills perilType and dogLiabilityAmount from carrier defaults, and translation only
 * replaces them when they are still empty. ScanForPage attaches to the browser, chooses between
 * reusing, closing or opening a session, and returns the handler for the current page. OpenPolicy
 * instead reaches an existing quote by searching for its id.
 */
#define NoPriceOnly
#define PQ
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;
using CyviRix.Automation;


namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
        //Page Booleans

        private bool siteMaxed;
        /// <summary>
        /// Page-visited flags. HomePageVisited is cleared when a hands-free run logs out of a
        /// session that belongs to another user.
        /// </summary>
        private bool HomePageVisited = false;
        private bool CustomerInfoPageVisited = false;
        private bool dwellingInfoPageVisited = false;


        //Customer Section Properties

        private string firstName;
        /// <summary>
        /// Most string fields hold either an option text from the carrier's lists or a radio-button
        /// id ending in _Yes or _No. CarrierSpecificTranslator sets them, and the id suffix picks
        /// the button to select.
        /// </summary>
        private string fireStationID;
        private string fireHydrantID;
        private string lineOfBusiness;
        private string typeOfDwelling;
        private string formType;
        private string policyEffectiveDate;
        /// <summary>
        /// Set from ho.NewPurchase: exactly "Yes" gives NewClosing_Yes, and any other value gives
        /// NewClosing_No.
        /// </summary>
        private string newClosingId;
        private string coverageA;
        private string coverageC;
        /// <summary>
        /// Always the No option. The carrier's insurance score report is never ordered.
        /// </summary>
        private string insuranceScoreId;
        private string emailAddress;

        private string dateOfBirth;
        private string creditHistory;
        private bool RiskDetailPageVisited = false;
        private string occupancy;
        private string territory;
        private string protectionClass;
        private string distanceToCoast;
        private string floodZone;
        private string secondaryOrSeasonalId;
        private string monthsUnOccupied;
        private string rentalExposure;
        /// <summary>
        /// Always holds the same id as dwellingRented, because both are assigned together in each
        /// branch.
        /// </summary>
        private string rentalExposureNew;
        private string dwellingRented;
        private string centralAlarm;
        private string securedCommunity;
        private string overseen;
        private string stories;
        private string construction;
        private string floor;
        private string roofCover;
        private string roofWall;
        private string roofShape;
        private string roofMaterial;
        private string roofDeckAttachment;
        private string openingProtection;
        private string secondaryWaterResistance;
        /// <summary>
        /// Digits of ho.Families clamped to the range 1 to 4, while units keeps the mapped text
        /// from GetFamilies.
        /// </summary>
        private string numberOfFamilies;
        private string excludeWind;
        private string windHailDeductible;
        /// <summary>
        /// Wind/hail and all-other-perils deductibles joined with a slash, for example "2%/2%", or
        /// the fixed "$500/$500" for HO-6.
        /// </summary>
        private string TXdeductible;
        /// <summary>
        /// One of "No", "Yes - 45 Days or Less" or "Yes - More Than 45 Days".
        /// </summary>
        private string lapse;
        private string units;
        private string insuredWithUNA;
        private string claims;


        //Coverage Page Properties
        private bool CoveragePageVisited = false;

        private string coverageB;
        private string coverageE;
        private string coverageF;
        private string hurricaneDeductible;
        private string allOtherPerils;
        private string perilType;
        private string protectiveDeviceCreditId;
        /// <summary>
        /// Set to true when either applicant is 60 or older. It is never set back to false in
        /// translation.
        /// </summary>
        private bool seniorDiscount;



        //Flood Coverage Section
        private Flood flood;
        /// <summary>
        /// The flood fields are set only when ho.FloodEndorsement is true and otherwise stay null.
        /// </summary>
        private string floodCoverageId;
        private string floodCoverageType;
        private string buildingCoverage;
        private string contentsCoverage;
        private string floodLivingExpenses;
        private string floodDeductible;
        private string floodCarrierType;
        private string basementId;
        private string barrierIslandId;
        private string nonParticipatingCommunityOrCBRAId;
        private string floodLossId;
        /// <summary>
        /// The Yes id whenever the mapped sprinkler value is anything other than "Not Applicable".
        /// </summary>
        private string sprinklerSystemRadioId;

        // Section 1 Properties		
        private string protectiveDevice;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklerSystem;

        // Section 1 - Accredited Builder
        private string accreditedBuilderId;
        private string accreditedBuilderName;
        // Section 2 Properties
        private string hailResistantRoofCredit;

        //Optional Coverage Section
        private string replacementCost;
        private string fungusMoldCoverage;
        private string fungusMold;
        private string identityTheft;
        private string personalPropertyExclusion;
        private string personalInjury;
        private string animalLiability;
        /// <summary>
        /// May come from carrier defaults. Hands-free runs with dog liability but no default fall
        /// back to a state-based amount.
        /// </summary>
        private string dogLiabilityAmount;
        private string animalLiabilityBreed;
        private string animalLiabilityDesc;
        private string ordinanceLaw;
        private string increaseReplacementCostOnDwelling;
        private string coverageBIincrease;
        private string coverageBIincreaseAmount;
        private string screenedCoverage;
        private string screenedCoverageAmount;
        private string sinkhole;
        private string lossAssessment;
        private string lossAssessmentAmount;
        private string waterBackup;
        private string waterBackupAmount;
        private string refrigeratedContents;

        //Premium Page Properties
        private string hurrDeductPQ;
        private string windHailDeductPQ;
        private string allOtherPerilsPQ;
        /// <summary>
        /// Always "Yes" after translation.
        /// </summary>
        private string increaseCovA;
        /// <summary>
        /// Fetched for every run, even when no claims are reported, because the flood-loss check
        /// reads it as well.
        /// </summary>
        private List<Claim> claimsList;
        private string covCPct;
        private DateTime dtNow;
        private bool ProductSelectionVisited;
        private string gatedCommunity;
        private string windAffidavitForm;
        private string terrain;
        private string rentalTerm;

        /// <summary>
        /// Also used as the site name in the already-open dialog and in status messages.
        /// </summary>
        public override string CarrierName => "Universal North America";
        /// <summary>
        /// Builds a new Guid from the same literal on each read, so every read compares equal.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fecae9-33b1-11ea-b9f6-000d3a7ae61a");


        /// <summary>
        /// For one specific agent username combined with a matching agency QR id, returns a fixed
        /// alternate login address. Every other case uses the base URL.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI?.Username == "demo_agent7" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR158256336274")))

                return "https://staging.uihna.com/Forms/Login.aspx?ID=23";
            else
                return base.GetCreateSiteURL();
        }


        /// <summary>
        /// Passes everything to the base class. HandsFree defaults to false and the browser
        /// defaults to Chrome.
        /// </summary>
        public Site_UniversalNorthAmerica_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Every browser call that returns "NoPage" means the window is gone, so the method stops
        /// without trying later steps.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Search for an Existing Quote", LogFileName);
            if (browser.LinkByTextClick("Search for an Existing Quote", "NoRegEx", "Highlight") == "NoPage") return;

            // Waits two ticks for the search page to load, then re-attaches by URL fragment so
            // later calls act on the new page.
            CF.WaitUsingTicks(2);
            browser.AttachToPageByURL("uihna.com/Agent");

            DateTime start = DateTime.Now;
            // If the box has not appeared after about 10 seconds the loop gives up, and the set
            // call below runs anyway.
            while (!browser.TextBoxByIdExists("ctl00_cphBody_txtSearchQuoteNum") && CF.ElapsedTime(start) < 10) // wait for up 10 secs for quote search textbox to appear on page
            {
                CF.WaitUsingTicks(1); // pause for a second if the quote search textbox is not showing up on page yet
            }

            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);
            // Types the quote id into the search box. The search button is clicked only after this
            // succeeds.
            if (browser.TextBoxByIdSetValue("ctl00_cphBody_txtSearchQuoteNum", PolicyID) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.ButtonByIdClick("ctl00_cphBody_btnSearch") == "NoPage") return;
        }

        /// <summary>
        /// FirstOrDefault with ?. leaves a field null when no default of that name exists, so
        /// translation can then supply its own fallback.
        /// </summary>
        protected override void GetDefaults()
        {
            dogLiabilityAmount = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalNADogLiabilityAmount")?.DefaultValue;
            perilType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalNAPerilType")?.DefaultValue;
        }

        /// <summary>
        /// Fills every field from client and ho in a fixed order, because later steps read earlier
        /// results: coverageA feeds B, C and flood, stories feeds floor, formType feeds fungus
        /// mold, and claimsList feeds flood loss. It always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            increaseCovA = "Yes";
            // The DP-1 peril type is used only when GetDefaults left perilType empty.
            if (string.IsNullOrWhiteSpace(perilType) && ho.FormType.Contains("DP-1"))
                perilType = "Fire, EC & VMM";

            // Each Get helper maps a raw record value to the carrier's option text.
            creditHistory = GetCreditHistory(client.AssumedCreditScore);
            fireStationID = GetFireStationDistance(ho.FireStation);
            fireHydrantID = GetFireHydrantDistance(ho.FireHydrant);
            lineOfBusiness = GetLineOfBusiness(ho.FormType);
            formType = GetFormType(ho.FormType);
            typeOfDwelling = GetStructureType(ho.StructureType);

            // The date first goes through CF.DateSetPolicyEffectiveDate, and the 90-day cap is
            // checked on the result.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 90) // if policy effective date is over 90 days out ,set it to max of 90 days out (carrier max)
            {
                policyEffectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");
            }

            if (ho.NewPurchase == "Yes")
                newClosingId = "NewClosing_Yes";
            else
                newClosingId = "NewClosing_No";

            // Because the score is never ordered, non-FL clients who gave credit permission get a
            // note in pqMessages saying so.
            insuranceScoreId = "OrderInsuranceScoreReport_No";

            if (ho.State != "FL")
            {
                if (client.CreditPermission == "Yes")
                {
                    pqMessages += "Per carrier request, Insurance score was not run during the quote.\r\n\r\n";
                }
            }

            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // Coverage A is stripped to digits and rounded with a 1000 step. HO-3 passes 125000
            // and HO-6 passes 20000 to GetValidCoverageA, and all other forms keep the rounded
            // figure.
            coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
            if (ho.FormType.Contains("HO-3"))
                coverageA = GetValidCoverageA(coverageA, 125000);
            else if (ho.FormType.Contains("HO-6"))
                coverageA = GetValidCoverageA(coverageA, 20000);

            // Convert.ToInt32 throws if coverageA is empty or not numeric, so translation cannot
            // go on without a numeric coverage A.
            int validCoverageA = Convert.ToInt32(coverageA);

            // Coverage B is rounded with a 100 step, checked against coverage A, and rounded again
            // in case validation returns an amount off that step.
            coverageB = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageB), 100);
            coverageB = CF.RoundUp(GetValidCoverageB(coverageA, coverageB), 100);

            // Defaults to 0 with the No option only when no amount is already present.
            if (string.IsNullOrWhiteSpace(coverageBIincreaseAmount))
            {
                coverageBIincreaseAmount = "0";
                coverageBIincrease = "IncreasedOtherStructures_No";
            }

            // The exact text "0% - Excluded" zeroes coverage C and selects the exclusion. The same
            // text later picks the flood coverage type.
            if (ho.CoverageCPercent == "0% - Excluded")
            {
                coverageC = "0";
                personalPropertyExclusion = "PersonalPropertyExclusion_Yes";
            }
            else
            {
                coverageC = ho.CoverageC;
                personalPropertyExclusion = "PersonalPropertyExclusion_No";
            }

            // The first matching form wins: HO-4, then DP-3, then DP-1 in TX only. Every other
            // case goes through GetValidCoverageC with coverage A.
            if (ho.FormType.Contains("HO-4"))
                coverageC = CF.RoundUp(GetValidCoverageCHO4(coverageC), 100);
            else if (ho.FormType.Contains("DP-3"))
                coverageC = CF.RoundDown(GetValidCoverageCDP3(coverageA, coverageC), 100);
            else if (ho.State == "TX" && ho.FormType.Contains("DP-1"))
                coverageC = GetValidCoverageCDP1(coverageC, coverageA);
            else
            {
                if (ho.State == "FL")
                    coverageC = GetValidCoverageC(coverageA, coverageC);
                else
                    coverageC = GetValidCoverageC(coverageA, coverageC);
            }

            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);

            occupancy = GetOccupancy(ho.UsageType);


            // Seasonal, months-unoccupied, central alarm and secured-community values are set only
            // for occupancies containing "Secondary". Otherwise only the seasonal and rental ids
            // are set, to No.
            if (occupancy.Contains("Secondary"))
            {
                secondaryOrSeasonalId = "SeasonalOrSecondary_Yes";
                monthsUnOccupied = GetMonthsUnOccupied(ho.MonthsOwnerOccupied);
                // Counts as rented when the usage type is "Rental" or underwriting marks it
                // rented.
                if (ho.UsageType == "Rental" || ho.underwriting.Rented)
                {
                    rentalExposure = "RentalExposure_Yes";
                    rentalExposureNew = "DwellingRentedToOthers_Yes";
                    dwellingRented = "DwellingRentedToOthers_Yes";
                }
                else
                {
                    rentalExposure = "RentalExposure_No";
                    rentalExposureNew = "DwellingRentedToOthers_No";
                    dwellingRented = "DwellingRentedToOthers_No";
                }

                // A central alarm is any burglar or fire alarm text containing "Central". Null or
                // blank texts are skipped before Contains is called.
                if ((!string.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Central")) || (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm.Contains("Central")))
                    centralAlarm = "CentralFireAlarm_Yes";
                else
                    centralAlarm = "CentralFireAlarm_No";
                // Inside this branch, securedCommunity and overseen are set only when the
                // community text mentions Security or Gate, and are otherwise left unset.
                if (!string.IsNullOrWhiteSpace(ho.GatedCommunity) && (ho.GatedCommunity.Contains("Security") || ho.GatedCommunity.Contains("Gate")))
                {
                    securedCommunity = "SecuredCommunityProfessionalManagement_Yes";
                    overseen = "OverseenReputableParty_No";
                }
            }
            else
            {
                secondaryOrSeasonalId = "SeasonalOrSecondary_No";
                rentalExposure = "RentalExposure_No";
                rentalExposureNew = "DwellingRentedToOthers_No";
                dwellingRented = "DwellingRentedToOthers_No";
            }

            // Set for every occupancy, using the same Security/Gate test.
            if (!string.IsNullOrWhiteSpace(ho.GatedCommunity) && (ho.GatedCommunity.Contains("Security") || ho.GatedCommunity.Contains("Gate")))
            {
                gatedCommunity = "SecuredOrGatedCommunity_Yes";
            }
            else
            {
                gatedCommunity = "SecuredOrGatedCommunity_No";
            }

            // The stories value stored here is used again at the end of translation to default the
            // floor for hands-free runs.
            stories = GetStories(ho.Stories);
            construction = GetConstruction(ho.Construction);

            // Get Year Built here so we can determine some elements' validity
            short intYearBuilt = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));

            // The year is read before the roof and opening mappings because deck attachment and
            // opening protection depend on it. Convert.ToInt16 throws when the digits are empty or
            // exceed 32767.
            roofCover = GetRoofCovering(ho.RoofCovering);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial); 
            roofWall = GetRoofWallConnection(ho.RoofWallConnection);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment, intYearBuilt);
            openingProtection = GetOpeningProtection(ho.OpeningProtection, intYearBuilt);
            // Protection class and, later, territory and floor are copied unchanged from ho.
            protectionClass = ho.ProtectionClass;
            distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);


            // A lapse is reported only when the client is uninsured or has lapses and this is not
            // a new purchase. It counts as over 45 days when CF.GetDaysDifferenceFromDate gives
            // more than 45 for the expiration date, and a missing date falls to "45 Days or Less".
            if ((ho.CurrentlyInsured == "No" || ho.AnyLapses == "Yes") && ho.NewPurchase != "Yes") // added new purchase qualifier because of lapses default to yes
            {
                if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) > 45)
                    lapse = "Yes - More Than 45 Days";
                else
                    lapse = "Yes - 45 Days or Less";
            }
            else
            {
                lapse = "No";
            }

            // For example, a Families value of "6" becomes "4" and "0" becomes "1". Other digit
            // strings pass unchanged.
            units = GetFamilies(ho.Families);
            numberOfFamilies = CF.GetNumbersOnly(ho.Families);
            if (CF.ConvertStringToInteger(numberOfFamilies) > 4) numberOfFamilies = "4";
            else if (numberOfFamilies == "0") numberOfFamilies = "1";
            // Claims are counted from the fetched list only when ho.Claims is "Yes". Otherwise the
            // count is "0".
            claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            if (ho.Claims == "Yes")
                claims = GetClaims(claimsList);
            else
                claims = "0";



            // Change to differentiate between HO-4 and HO-6
            if (ho.State == "FL")
            {
                // In FL, HO-4 and HO-6 each have their own AOP mapping, and all other forms use
                // the general one.
                if (ho.FormType.Contains("HO-4"))
                    allOtherPerils = GetAOPDeductibleHO4(ho.AllOtherPerilsDeductible);
                else if (ho.FormType.Contains("HO-6"))
                    allOtherPerils = GetAOPDeductibleHO6(ho.AllOtherPerilsDeductible);
                else allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);

                // An excluded hurricane deductible becomes "EXCL" and selects the wind/hail
                // exclusion.
                if (ho.HurricaneDeductible == "Excluded")
                {
                    hurricaneDeductible = "EXCL";
                    excludeWind = "WindHailExclusion_Yes";
                }
                else
                {
                    hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                    // A $500 hurricane deductible is kept only with a $500 AOP, otherwise it
                    // becomes 2%. A 2% hurricane deductible with a $5,000 AOP becomes 5%, so "2%"
                    // plus "$5,000" is sent as "5%" plus "$5,000".
                    if (hurricaneDeductible == "$500" && allOtherPerils != "$500")
                        hurricaneDeductible = "2%";
                    else if (hurricaneDeductible == "2%" && allOtherPerils == "$5,000")
                        hurricaneDeductible = "5%";
                    excludeWind = "WindHailExclusion_No";
                }
            }                                           
            else if (ho.State == "SC")
            {
                // SC maps the AOP and wind/hail deductibles separately with no pairing rules.
                allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            }
            else
            {
                if (ho.FormType.Contains("HO-3"))
                {
                    // For HO-3 in other states, a 5% or 2% wind/hail deductible forces the AOP to
                    // the same percentage. For example, "2%" wind/hail and a "$1,000" AOP give
                    // TXdeductible "2%/2%".
                    allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                    windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
                    if (windHailDeductible == "5%")
                        allOtherPerils = "5%";
                    else if (windHailDeductible == "2%")
                        allOtherPerils = "2%";

                    TXdeductible = windHailDeductible + "/" + allOtherPerils;

                    // The one pairing "1%/$1,000" has its comma removed to "1%/$1000". Every other
                    // pair keeps its separators.
                    if (TXdeductible == "1%/$1,000")
                        TXdeductible = "1%/$1000";
                }
                else if (ho.FormType.Contains("HO-6"))
                {
                    TXdeductible = "$500/$500";
                }
                else
                {
                    // Forms other than HO-3 and HO-6 in these states pass coverage A into the AOP
                    // mapping.
                    allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
                }
            }

            // Compared after lowercasing and trimming against two literal spellings, so any other
            // text for the current carrier gives No.
            if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && (ho.CurrentCarrier.ToLower().Trim() == "universal na" || ho.CurrentCarrier.ToLower().Trim() == "unviersal north america"))
                insuredWithUNA = "UNAInsured_Yes";
            else
                insuredWithUNA = "UNAInsured_No";

            // Each applicant is checked only when a birth date is present. A year difference of 60
            // or more turns the flag on.
            if (!string.IsNullOrWhiteSpace(client.DateOfBirth))
                if (!(CF.GetYearsDifferenceFromDate(client.DateOfBirth) < 60))
                    seniorDiscount = true;
            if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                if (!(CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth) < 60))
                    seniorDiscount = true;

            // Fire alarm, burglar alarm and sprinkler values are each mapped separately, and "Not
            // Applicable" marks an absent device.
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklerSystem = GetSprinklers(ho.Sprinklers);
            // In TX, a sprinkler with no fire alarm fills the fire alarm slot with the
            // complete-sprinkler option.
            if (sprinklerSystem != "Not Applicable" && fireAlarm == "Not Applicable" && ho.State == "TX")
                fireAlarm = "Complete Home Sprinkler System"; //Adding this for Universal TX

            sprinklerSystemRadioId = sprinklerSystem == "Not Applicable" ? "ProtectiveDeviceCreditSprinklerCertificate_No" : "ProtectiveDeviceCreditSprinklerCertificate_Yes";
            // Built from the raw ho alarm and sprinkler texts, not from the mapped values above.
            // It is read only by the SC non-DP credit rule.
            protectiveDevice = GetProtectiveDevice(ho.FireAlarm, ho.BurglarAlarm, ho.Sprinklers);

            // Credit rules differ by form and state. DP in FL counts a fire alarm or sprinkler, DP
            // elsewhere counts only a sprinkler, non-DP in SC needs a non-empty protectiveDevice,
            // and non-DP elsewhere counts any of the three devices.
            if (ho.FormType.Contains("DP"))
            {
                if (ho.State == "FL")
                {
                    if (fireAlarm != "Not Applicable" || sprinklerSystem != "Not Applicable")
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_Yes";
                    else
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_No";
                }
                else
                {
                    if (sprinklerSystem != "Not Applicable")
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_Yes";
                    else
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_No";
                }
            }
            else
            {
                if (ho.State == "SC")
                {
                    if (!string.IsNullOrWhiteSpace(protectiveDevice))
                    {
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_Yes";
                    }
                    else
                    {
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_No";
                    }
                }
                else
                {
                    if (fireAlarm != "Not Applicable" || burglarAlarm != "Not Applicable" || sprinklerSystem != "Not Applicable")
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_Yes";
                    else
                        protectiveDeviceCreditId = "ProtectiveDeviceCredit_No";
                }
            }

            hailResistantRoofCredit = GetImpactResistantRoof(ho.ImpactResistantRoof);

            // The Yes id needs the accredited flag, a non-blank name and a non-blank mapped name.
            if (ho.AccreditedBuilder && !string.IsNullOrWhiteSpace(ho.AccreditedBuilderName))
            {
                accreditedBuilderName = GetAccreditedBuilder(ho.AccreditedBuilderName);

                if (!string.IsNullOrWhiteSpace(accreditedBuilderName))
                    accreditedBuilderId = "PreferredBuilderCredit_Yes";
            }

            // Covers every other case, including a name that the mapping could not match.
            if (string.IsNullOrWhiteSpace(accreditedBuilderName))
                accreditedBuilderId = "PreferredBuilderCredit_No";

            if (ho.IdentityTheft)
                identityTheft = "IdentityTheftExpense_Yes";
            else
                identityTheft = "IdentityTheftExpense_No";

            if (ho.PersonalInjuryCoverage)
                personalInjury = "PersonalInjury_Yes";
            else
                personalInjury = "PersonalInjury_No";

            //Animal Liability

            if (ho.DogLiability)
            {
                animalLiability = "AnimalLiability_Yes";
                if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                {
                    // Only the first breed of a '*'-separated list is used. Split always returns
                    // at least one element, so multiple[0] exists. A breed mapped to "OTHER" keeps
                    // the raw text as its description.
                    string[] multiple = ho.underwriting.DogBreeds.Split('*');
                    if (multiple.Length > 0)
                    {
                        animalLiabilityBreed = Service_UniversalNorthAmerica_Home.GetDogBreed(multiple[0]);
                        if (animalLiabilityBreed == "OTHER")
                        {
                            animalLiabilityDesc = multiple[0];
                        }
                    }
                }
                else
                {
                    // With no breeds recorded, the breed is "OTHER" and the description is
                    // "Unknown".
                    animalLiabilityBreed = "OTHER";
                    animalLiabilityDesc = "Unknown";
                }
                // Only hands-free runs with no default amount get a fallback: $100,000 in SC and
                // FL, and $25,000 elsewhere.
                if (handsFree && string.IsNullOrWhiteSpace(dogLiabilityAmount))
                {
                    if (ho.State == "SC" || ho.State == "FL")
                        dogLiabilityAmount = "$100,000";
                    else
                        dogLiabilityAmount = "$25,000";
                }
            }
            else
                animalLiability = "AnimalLiability_No";

            //Ordinance Law
            ordinanceLaw = "OrdinanceLawIncrease_No"; 
            // HO-4 and HO-6 always keep the No option. Outside SC, any ordinance text containing
            // "50" qualifies, for example "50%". SC needs exactly "25%" or "50%".
            if (!ho.FormType.Contains("HO-4") && !ho.FormType.Contains("HO-6"))
            {
                if ((ho.State != "SC" && !string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance) && ho.AdditionalLawOrdinance.Contains("50"))||
                    (ho.State == "SC" && (ho.AdditionalLawOrdinance == "25%" || ho.AdditionalLawOrdinance == "50%")))
                ordinanceLaw = "OrdinanceLawIncrease_Yes";

                // This field should only be applicable to the DP3/HO3 form. For HO4/HO6 this should be set to No automatically.                                                
            }

            // Each boolean coverage flag on ho maps directly to its _Yes or _No id.
            if (ho.IncreaseReplacementCostOnDwelling)
                increaseReplacementCostOnDwelling = "CoverageALimitAdditional_Yes";
            else
                increaseReplacementCostOnDwelling = "CoverageALimitAdditional_No";

            // An empty mapped screen amount means no screened-enclosure coverage.
            screenedCoverageAmount = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));

            if (string.IsNullOrWhiteSpace(screenedCoverageAmount))
                screenedCoverage = "LimitedScreenEnclosure_No";
            else
                screenedCoverage = "LimitedScreenEnclosure_Yes";

            if (ho.RefrigeratedContents)
                refrigeratedContents = "RefrigeratedPersonalProperty_Yes";
            else refrigeratedContents = "RefrigeratedPersonalProperty_No";

            if (ho.SinkholeCoverage)
                sinkhole = "SinkholeLossCoverage_Yes";
            else
                sinkhole = "SinkholeLossCoverage_No";
            // The amount decides Yes or No. FL DP-3 uses the LossAssessmentLiability ids, and
            // every other case uses the LossAssessment ids.
            lossAssessmentAmount = GetLossAssessmentAmount(ho.LossAssessment);

            if (ho.State == "FL" && ho.FormType.Contains("DP-3"))
            {
                if (!string.IsNullOrWhiteSpace(lossAssessmentAmount))
                    lossAssessment = "LossAssessmentLiability_Yes";
                else
                    lossAssessment = "LossAssessmentLiability_No";
            }
            else
            {

                if (!string.IsNullOrWhiteSpace(lossAssessmentAmount))
                    lossAssessment = "LossAssessment_Yes";
                else
                    lossAssessment = "LossAssessment_No";
            }

            if (ho.OptionalPersonalPropertyReplacementCost)
                replacementCost = "ReplacementCostPersonalProperty_Yes";
            else
                replacementCost = "ReplacementCostPersonalProperty_No";

            if (ho.WaterBackup)
            {
                waterBackup = "WaterBackupSumpOverflow_Yes";
                // A "$2,000" request is raised to "$5,000", and other amounts pass unchanged. No
                // amount is set when water backup is off.
                waterBackupAmount = ho.WaterBackupAmount == "$2,000" ? "$5,000" : ho.WaterBackupAmount;
            }

            else
            {
                waterBackup = "WaterBackupSumpOverflow_No";
            }

            // Reads formType, so this step must stay after GetFormType has run. An empty result
            // means no increased fungi coverage.
            fungusMold = GetFungusMold(ho.FungusMold, formType);

            if (!string.IsNullOrWhiteSpace(fungusMold))
            {
                fungusMoldCoverage = "FungiIncreasedAmountCoverage_Yes";
            }
            else
            {
                fungusMoldCoverage = "FungiIncreasedAmountCoverage_No";
            }


            // First names longer than 10 characters are cut to their first 10, so "Alexandrina"
            // becomes "Alexandrin".
            if (client.NameFirst.Length > 10)
                firstName = client.NameFirst.Remove(10);
            else
                firstName = client.NameFirst;

            territory = ho.Territory;
            floodZone = GetFloodZone(ho.FloodZone);
            floor = ho.Floor;

            if (ho.FloodEndorsement)
            {
                // The flood record is fetched by client id only when the flood endorsement is on.
                flood = QRFrontDoorClient.GetFloodById(client.Id);
                floodCoverageId = "FloodCoverage_Yes";

                // DP-3 uses fair-rental-value wording and other forms use living-expense wording.
                // Personal property is dropped when coverage C is excluded.
                if (ho.FormType.Contains("DP-3"))
                {
                    if (ho.CoverageCPercent == "0% - Excluded")
                        floodCoverageType = "Dwelling & Fair Rental Value Only";
                    else
                        floodCoverageType = "Dwelling, Personal Property & Fair Rental Value";
                }
                else
                {
                    if (ho.CoverageCPercent == "0% - Excluded")
                        floodCoverageType = "Dwelling & Additional Living Expenses Only";
                    else
                        floodCoverageType = "Dwelling, Personal Property & Additional Living Expenses";
                }

                // Building and contents amounts come from the flood record when present. Otherwise
                // they fall back to coverage A and coverage C. Either source is stripped to digits
                // and rounded with a 100 step.
                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage))
                {
                    buildingCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage), 100);
                }
                else
                {
                    buildingCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(coverageA), 100);
                }

                if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage))
                {
                    contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage), 100);
                }
                else
                {
                    contentsCoverage = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(coverageC), 100);
                }

                // The flood living-expense amount comes from coverage D, while the deductible and
                // carrier type are mapped from the flood record.
                floodLivingExpenses = GetCoverageDAmount(ho.CoverageD);
                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                floodCarrierType = GetFloodCarrierType(flood.CarrierType);

                // Only the exact foundation type "Basement" counts, while barrier island is any
                // site access containing "Island".
                if (ho.FoundationType == "Basement")
                {
                    basementId = "FloodCoverageBasement_Yes";
                }     
                else
                {
                    basementId = "FloodCoverageBasement_No";
                }

                if (!string.IsNullOrWhiteSpace(ho.SiteAccess) && ho.SiteAccess.Contains("Island"))
                {
                    barrierIslandId = "FloodCoverageBarrierIsland_Yes";
                }     
                else
                {
                    barrierIslandId = "FloodCoverageBarrierIsland_No";
                }
                  
                // Either a non-participating community or a CBRA zone selects the shared Yes id.
                if (flood.NonParticipatingFloodCommunity || flood.CBRAZone)
                {
                    nonParticipatingCommunityOrCBRAId = "FloodCoverageNonParticipatingCBRA_Yes";
                }
                else
                {
                    nonParticipatingCommunityOrCBRAId = "FloodCoverageNonParticipatingCBRA_No";

                }
                   

                // A prior flood loss is reported when either the claims list or the flood record
                // shows one.
                if (CF.PriorFloodLoss(claimsList) || flood.PriorFloodLoss == "Yes")
                {
                    floodLossId = "FloodCoverageFloodLoss_Yes";
                }
                else
                {
                    floodLossId = "FloodCoverageFloodLoss_No";
                }
                   
            }

            windAffidavitForm = GetWindAffidavitForm();
            terrain = GetTerrain(ho.Terrain);
            rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);

            // Hands-free runs with no floor use the digits of the mapped stories value.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(floor))
                    floor = CF.GetNumbersOnly(stories);
            }

            return true;
        }

        /// <summary>
        /// Returns the handler delegate for the page now showing. CreateSite is returned only on
        /// the first scan with no browser open. Later scans with no browser, and unrecognized
        /// pages, return null.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // The carrier's production host is tried first, then the agent portal domain.
            pageFound = false;
            browser.AttachToPageByURL("uicprod.isg.cgipdc.com/uic/");
            if (!browser.Exists) { browser.AttachToPageByURL("uihna.com"); }

            // Runs only on the first scan when a window is already open. Hands-free always logs
            // out and closes it. Interactive runs ask the user, and a No answer logs out and
            // closes the window too.
            if ((firstRun) && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Log Out");

                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Log Out");

                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // After a close above, browser.Exists is false, so the first run falls through to
            // create a fresh session.
            if (!browser.Exists)
            {
                // New site open needed
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // The window is maximized and brought forward once per run. Failures in this step
                // are ignored so page detection still continues.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                    }
                }

                pageFound = true;

                firstRun = false;

                // The first matching test decides the page: DNS error, then login, then element
                // probes in a fixed order. Element ids shared between site layouts make that order
                // matter.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) // DNSErrorPage
                    return DNSErrorPage;
                else if (browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername") && !browser.TextBoxByIdIsDisabled("ctl00_ctl00_cphContent_cphBody_txtUsername") && !browser.LinkByIdExists("ctl00_lnkLoginLogout", "NoRegEx"))
                {
                    return LoginPage;
                }
                else
                {
                    // Before this run has logged in, a disabled username box showing the
                    // configured user (compared case-insensitively) means the session can be
                    // reused through the home link.
                    if (!LoginVisited)
                    {
                        if (browser.TextBoxByIdIsDisabled("ctl00_ctl00_cphContent_cphBody_txtUsername") && browser.TextBoxByIdGetValue("ctl00_ctl00_cphContent_cphBody_txtUsername").ToUpper() == CLI.Username.ToUpper())
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked My Universal", LogFileName);
                            if (browser.LinkByTextClick("My Universal", "Highlight", "NoRegEx") == "NoPage") return null;
                        }
                        else
                        {
                            if (handsFree)
                            {
                                // In hands-free mode, a session for another user is logged out. If
                                // the login box does not appear, a zero quote is recorded, the run
                                // is marked invalid and the window is closed.
                                HomePageVisited = false;
                                browser.LinkByTextClick("Log Out");
                                CF.WaitUsingTicks(1);
                                if (!browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername"))
                                {
                                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                                    valid = false;
                                    browser.Close();
                                    return null;
                                }
                            }
                            else
                            {
                                // Interactive runs only warn here and let the user decide how to
                                // continue.
                                infoBox.Update(browser.SafehWnd(), "Already logged in, verify logins and close or continue quote.", LogFileName, true);
                            }
                        }
                    }

                    // added back the uihna check here because in this new page format it has the same id as universal's site
                    if (browser.SelectListByIdExists("ctl00_cphBody_ddlState")) return ProductSelectionPage;
                    else if (browser.TextBoxByIdExists("ctl00_cphBody_txtFirstName")) return OldSitePage;
                    else if (browser.TextBoxByIdExists("InsuredFirstName")) return CustomerInfoPage;
                    else if (browser.SelectListByIdExists("DwellingOccupancy")) return RiskDetailPage;
                    else if (browser.SelectListByIdExists("AOPDeductible")) return CoveragePage;
                    else if (browser.LinkByTextExists("Print") || browser.LinkByTextExists("Print Quote", "UseRegEx")) return PremiumPage;
                    else if (browser.TableCellByTextExists("Agency News") || browser.ButtonByValueExists("Edit Profile", LogFileName) || browser.ButtonByValueExists("Link a Policy")) return HomePage;
                    else return null;
                }
            }
        }
    }
}
