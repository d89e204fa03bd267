using System;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using static CyviRix.Automation.WebSitePropertyCarrier;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier, IDisposable
    {
        #region QR Mapped Variables

        #region Site Specific QR Mapped Variables

        /// <summary>
        /// Carrier-specific answers filled first by GetDefaults from the stored carrier defaults
        /// and then, in hands-free runs, given fallback values by CarrierSpecificTranslator when
        /// they are still blank.
        /// </summary>
        string clientAdvised;
        string discount;
        string agentControlAuto;
        string roofCondition;
        string waterSource;
        string unusualConstruction;
        string farm;
        string nearForest;
        string ATV;

        #endregion

        #region General QR Mapped Variables

        //Quote Info
        string[] effectiveDate;

        //Home Location
        string state;

        //Dwelling Characteristics
        string homeType;
        string product;
        string propertyType;
        string shareWalls;
        string dwellingUse;
        string dwellingOwnedByBusiness;

        //Named Insured
        string emailAddress;
        /// <summary>
        /// Holds the pieces returned by CF.ParsePhoneNumber for the client's phone number.
        /// </summary>
        string[] phone;
        string maritalStatus;
        string dateOfBirth;
        string age50OrOlder;
        string houseNumber;
        string streetName;

        //Purchase
        string yearPurchased;
        string monthPurchased;

        //Address
        bool atAddressLessThan2Years;
        string priorAddress;
        string priorAddress2;
        string priorZip;
        string priorCity;
        string priorState;
        string priorHouseNumber;
        string priorStreetName;
        string lastMonth;
        bool previousAddressInfoNotAvailable;
        string yearMovedIntoProperty;
        string unoccupied6months;
        string monthsUnoccupied;

        //Basic Home Info
        string primaryResidence;

        //Home Details
        string bathrooms;
        string kitchenGrade;
        string fireplaces;
        string squareFeet;
        string construction;
        string stories;
        string roofShape;
        string roofMaterial;
        string garageCapacity;
        string garageType;

        //Amenities
        string smokeAlarmDiscount;
        string deadbolts;
        string gatedCommunity;
        string tiles;
        string burglarFireAlarm;
        string fireAlarm;
        string burglarAlarm;
        string sprinklers;
        string roofLessThan25;
        string prior2002;
        string multiFamily;
        string familiesPerUnit;
        string familyUnits;
        string hipRoof;
        string woodStove;
        string fireHydrant;
        string fireStation;
        string business;
        string pool;
        string unfencedPool;
        string poolSlide;
        string utilUpdates;
        string basementPercentFinished; // Not currently used
        string hasBasement;
        string foundation; // Not currently used
        string foundationType;
        string electrical;

        //Preliminary - Most captured above
        string liabilityLoss;
        string waterLoss;
        string weatherLoss;
        string moldLoss;
        string otherWaterLoss;

        /// <summary>
        /// Discount Tab - All questions already captured above.
        /// </summary>

        /// <summary>
        /// Deductible Options Tab - All questions already captured above.
        /// </summary>

        /// <summary>
        /// Coverages Tab.
        /// </summary>
        string replacementCost;
        string coverageA;
        string coverageC;
        string coverageE;
        string coverageF;
        string aopDeductible;
        string hurricaneDeductible;
        string windHailDeductible;
        string impactResistantRoof;
        string lossAssessment;
        string lawOrdinance;
        string increasedReplacementCost;
        string earthquakeCheckBoxLabel;

        #endregion

        #endregion

        #region Class Specific Variables

        //Website Specific
        bool siteMaxed;

        bool BasicInfoVisited = false;
        bool WelcomeVisited = false;
        bool AltLoginVisited = false;
        bool HomeVisited = false;
        bool DashbaordVisited = false;
        bool AddressVisited = false;
        bool BasicHomeInfoVisited = false;
        bool HomeDetailsVisited = false;
        bool PreliminaryVisited = false;
        bool DiscountsVisited = false;
        string controlId;
        bool DeductibleOptionsVisited = false;
        bool CoveragesVisited = false;

        string trampoline;
        string preexistingDamage;
        string ownAnimal;
        string viciousAnimal;
        string oilTank;
        string roommates;
        string vehicles;
        string domesticWorkers;
        string commercial;
        string garageLivingSpace;
        string bankruptcy;
        string propertyConverted;
        string hailResistive;
        string siding;
        /// <summary>
        /// Form-type flags set by CarrierSpecificTranslator. At most one of them is set to true,
        /// because the checks form an else-if chain; a form type matching none of them leaves all
        /// five false.
        /// </summary>
        bool HO3;
        bool HO4;
        bool HO6;
        bool DP1;
        bool DP3;
        DateTime dtNow;

        /// <summary>
        /// Used in the message shown when the user has no logins assigned for this carrier.
        /// </summary>
        public override string CarrierName
        {
            get { return "Stillwater"; }
        }

        public override System.Guid Carrier_Id
        {
            // Builds a new Guid from the same constant text on every read, so every caller gets
            // the same identifier value.
            get { return new System.Guid("a0fede5e-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        #endregion

        #region Main

        /// <summary>
        /// Takes no action of its own; all setup is done by the WebSitePropertyCarrier base
        /// constructor.
        /// </summary>
        public Site_Stillwater_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Finds an existing policy by filling the search box, clicking search and then picking
        /// "View" from the dropdown. Each step ends the method when the browser helper returns
        /// "NoPage", so a later step never runs against a missing page.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Entered Policy Id", LogFileName, false);
            if (browser.TextBoxByNameSetValue("searchNameOrAddrOrQuoteNbr", PolicyID, "Highlight", "NoRegEx", "Change") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
            if (browser.ButtonByNameClick("search", "Highlight", "NoRegEx", "Change") == "NoPage") return;

            // Waits briefly after the search so the results dropdown can load before "View" is
            // selected.
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked View", LogFileName, false);
            if (browser.SelectListByNameSetBySelection("dropdown", "View", "Highlight", "NoRegEx", "Change") == "NoPage") return;
        }

        public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
        {
            // Keeps the browser open after the method returns, so the user can keep working on the
            // carrier site.
            leaveSiteOpen = true;
            CreateInfoBox();
            #region Check for Login Info

            CLI = carrierLoginInfo;
            // Franchise users outside an enterprise agency lose any requested uri here. The check
            // at the next branch then stops them before the login steps.
            if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;
            ClearLogFile();
            CreateSite();

            // With no logins to use, the message stays on screen for a short wait and the method
            // then exits before any login is tried.
            if (LoginsAreEmpty())
            {
                infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in QuoteRush.", LogFileName, true);
                CF.WaitUsingTicks(5);
                return;
            }
            
            if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
            {
                return;
            }
            
            // The welcome step and the login are done before either navigation branch, so the uri
            // or policy search always runs on a logged-in session.
            Welcome();
            FillLogin();

            //Open the requested webpage
            if (uri != null)
            {
                // Waits, then allows up to 30 for the page to finish loading before navigating
                // away from the post-login page.
                CF.WaitUsingTicks(5);
                browser.WaitForComplete(30);
                browser.GoTo(uri);
            }
            else if (!string.IsNullOrWhiteSpace(PolicyID))
            {
                // A policy search runs only when no uri was given, because the uri branch takes
                // precedence.
                OpenPolicy(PolicyID);
            }
            #endregion
        }

        /// <summary>
        /// Reads each carrier-specific answer by its default name. A name with no stored default
        /// leaves its field null, which the hands-free block in CarrierSpecificTranslator later
        /// fills.
        /// </summary>
        protected override void GetDefaults()
        {
            clientAdvised = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterClientAdvised")?.DefaultValue;
            discount = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterDiscount")?.DefaultValue;
            agentControlAuto = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterAgentControlAuto")?.DefaultValue;
            roofCondition = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterRoofCondition")?.DefaultValue;
            waterSource = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterWaterSource")?.DefaultValue;
            unusualConstruction = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterUnusualConstruction")?.DefaultValue;
            farm = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterFarm")?.DefaultValue;
            nearForest = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterForest")?.DefaultValue;
            ATV = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "StillwaterATV")?.DefaultValue;
        }
        #endregion

        #region Navigation Methods

        //This Method should set the values for the site global and/or class variables with QR Mapped Values
        protected override bool CarrierSpecificTranslator()
        {
			#region Site Specific Defaults If Hands Free
			// The fallbacks replace only blank values, so any answer saved in the carrier defaults
			// is kept.
			if (handsFree)
			{
                if (string.IsNullOrWhiteSpace(clientAdvised)) clientAdvised = "Yes";
                if (string.IsNullOrWhiteSpace(discount)) discount = "No";
                if (string.IsNullOrWhiteSpace(agentControlAuto)) agentControlAuto = "No";
                if (string.IsNullOrWhiteSpace(roofCondition)) roofCondition = "Yes";
                if (string.IsNullOrWhiteSpace(waterSource)) waterSource = "No";
                if (string.IsNullOrWhiteSpace(unusualConstruction)) unusualConstruction = "No";
                if (string.IsNullOrWhiteSpace(farm)) farm = "No";
                if (string.IsNullOrWhiteSpace(nearForest)) nearForest = "No";
                if (string.IsNullOrWhiteSpace(ATV)) ATV = "No";
			}

			#endregion

			#region Form

			// The first matching substring wins. For example, a form type containing "HO-3" sets
			// only HO3, even if later patterns would also match.
			if (ho.FormType.Contains("HO-3"))
            {
                HO3 = true;
            }
            else if (ho.FormType.Contains("HO-4"))
            {
                HO4 = true;
            }
            else if (ho.FormType.Contains("HO-6"))
            {
                HO6 = true;
            }
            else if (ho.FormType.Contains("DP-1"))
            {
                DP1 = true;
            }
            else if (ho.FormType.Contains("DP-3"))
            {
                DP3 = true;
            }
            #endregion

            #region Quote Info
            // Clamps the effective date to the range the site accepts, from 1 to 88 days ahead. A
            // date 100 days out becomes today plus 88, and today or a past date becomes tomorrow.
            string effDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            //Note: Max Days Out for Effective Date is 88
            if (CF.GetDaysDifferenceFromDate(effDate) > 88) //They allow a max of 88
            {
                effDate = DateTime.Now.AddDays(88).ToString("MM/dd/yyyy");
            }
            else if (CF.GetDaysDifferenceFromDate(effDate) < 1) //They allow a min of 1
            {
                effDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");
            }

            // Splits the "MM/dd/yyyy" text into month, day and year parts. For Florida, and for
            // Texas dwelling-fire forms, a leading zero is removed, so "03" and "07" become "3"
            // and "7".
            effectiveDate = effDate.Split('/');
            if (ho.State == "FL" || (ho.State == "TX" && ho.FormType.Contains("DP")))
            {
                // The length check keeps the month and day indexes in range if the date text has
                // fewer than two parts.
                if (effectiveDate.Length >= 2)
                {
                    // Runs only when the first character is "0", so a month such as "10" or "12"
                    // is left as it is.
                    if (effectiveDate[0].Substring(0, 1) == "0") effectiveDate[0] = effectiveDate[0].Replace("0", "");
                    if (effectiveDate[1].Substring(0, 1) == "0") effectiveDate[1] = effectiveDate[1].Replace("0", "");
                }
            }

            #endregion

            #region Home Location

            // A Florida quote that keeps hurricane coverage is sent under the state value "F2";
            // every other quote uses the raw state.
            if (ho.State.ToUpper() == "FL" && ho.HurricaneDeductible != "Excluded")
            {
                state = "F2";
            }
            else
            {
                state = ho.State;
            }
            #endregion

            #region Dwelling Characteristics

            // The form, structure and usage are combined into one home type. The result "Risk
            // prohibited" ends the translation below.
            homeType = GetFormType(ho.FormType, ho.StructureType, ho.UsageType);
            product = GetPolicyType(ho.FormType);

            propertyType = GetStructureType(ho.StructureType);
            shareWalls = GetShareWalls(ho.StructureType);
            dwellingUse = GetUsageType(ho.UsageType);

            //X-Wind Option Check
            if (ho.State == "FL")
            {
                // Marks the product as wind-excluded. Florida bases this on the hurricane
                // deductible, and every other state on the wind/hail deductible.
                if (ho.HurricaneDeductible == "Excluded") product += " (x-wind)";
            }
            else
            {
                if (ho.WindHailDeductible == "Excluded") product += " (x-wind)";
            }

            if (homeType == "Risk prohibited")
            {
                // Records a zero quote and returns false, so the fields mapped later in this
                // method stay unset.
                CreateZeroQuote("Risk Prohibited due to Property Characteristics");
                return false;
            }

            dwellingOwnedByBusiness = GetEntityType(client.EntityType);

            #endregion

            #region Named Insured

            emailAddress = CF.GetValidEMail(client.EmailAddress);

            phone = CF.ParsePhoneNumber(client.PhoneNumber);

            maritalStatus = GetMaritalStatus(client.MaritalStatus);

            // Dates that are blank or carry the year "0001", the DateTime default, are skipped,
            // which leaves dateOfBirth blank for the hands-free fallback at the end.
            if (!string.IsNullOrWhiteSpace(client.DateOfBirth) && !client.DateOfBirth.Contains("0001")) dateOfBirth = CF.GetNumbersOnly(client.DateOfBirth);

            // The insured's own birth date is checked first. The co-applicant counts only when
            // both names and a usable birth date are present, and either one being 50 or older
            // sets the answer.
            age50OrOlder = "No";
            if (!string.IsNullOrWhiteSpace(client.DateOfBirth) && !client.DateOfBirth.Contains("0001") && CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false) >= 50) 
                age50OrOlder = "Named Insured will be 50 or Older";
            else if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) &&
                    !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) &&
                    !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && !client.CoApplicantDateOfBirth.Contains("0001") &&
                     CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false, false) >= 50) 
                age50OrOlder = "Named Insured will be 50 or Older";

            #endregion

            #region Address

            // Treats the first space-separated token as the house number and joins the rest, each
            // followed by a space, as the street. For example, "12 Oak Ridge Rd" gives "12" and
            // "Oak Ridge Rd " with a trailing space.
            string[] houseNumberArr = client.Address.Split(' ');
            houseNumber = houseNumberArr[0];
            for (int i = 1; i < houseNumberArr.Length; i++) streetName = streetName + houseNumberArr[i] + " ";

            // Renters without a purchase date get a year derived from the effective year Y: Y-2
            // for hands-free runs at the same address, and Y-1 otherwise. Other forms set
            // yearPurchased only from a purchase date.
            if (HO4)
            {
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                {
                    yearPurchased = CF.GetYearFromDate(ho.PurchaseDate).ToString();
                }
                else
                {
                    if (client.Address.ToUpper() == ho.Address.ToUpper())
                    {
                        if (handsFree) yearPurchased = (CF.GetYearFromDate(ho.PolicyEffectiveDate) - 2).ToString();
                        else yearPurchased = (CF.GetYearFromDate(ho.PolicyEffectiveDate) - 1).ToString();
                        
                    }
                    else yearPurchased = (CF.GetYearFromDate(ho.PolicyEffectiveDate) - 1).ToString();
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                {
                    yearPurchased = CF.GetYearFromDate(ho.PurchaseDate).ToString();
                }
            }

            // A purchase year earlier than the build year is raised to the build year. For
            // example, a purchase year five years before construction becomes the build year.
            if (CF.ConvertStringToInteger(yearPurchased) < CF.ConvertStringToInteger(ho.YearBuilt))
            {
                yearPurchased = ho.YearBuilt;
            }

            #region Previous Address Info
            atAddressLessThan2Years = false;
            // A purchase within the last two years, counted inclusively, triggers the
            // prior-address lookup below.
            if (CF.GetYearsDifferenceFromYear(yearPurchased) <= 2)
            {
                atAddressLessThan2Years = true;
            }

            if (atAddressLessThan2Years)
            {
                // Fetches the client's stored previous address by client id. A null result or a
                // blank address street sets the not-available flag instead.
                PreviousAddress priorHome = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

                if (priorHome != null && !string.IsNullOrWhiteSpace(priorHome.Address))
                {
                    priorAddress = priorHome.Address;
                    priorAddress2 = priorHome.Address2;
                    priorZip = priorHome.Zip;
                    priorCity = priorHome.City;
                    // Converts the stored state abbreviation with CF.GetStateFromAbrev before it
                    // is used.
                    priorState = CF.GetStateFromAbrev(priorHome.State);

                    // Splits the prior address into house number and street the same way the
                    // current address is split, including the trailing space.
                    string[] priorHouseNumberArr = priorAddress.Split(' ');
                    priorHouseNumber = priorHouseNumberArr[0];
                    for (int i = 1; i < priorHouseNumberArr.Length; i++) priorStreetName = priorStreetName + priorHouseNumberArr[i] + " ";

                    if (!string.IsNullOrWhiteSpace(priorHome.LastMonth)) lastMonth = priorHome.LastMonth;
                    // Uses the current year when the prior record has no last year.
                    yearMovedIntoProperty = string.IsNullOrWhiteSpace(priorHome.LastYear) ? DateTime.Today.Year.ToString() : priorHome.LastYear;
                }
                else
                {
                    previousAddressInfoNotAvailable = true;
                    yearMovedIntoProperty = DateTime.Today.Year.ToString();
                }
            }
            // Applies outside the prior-address branch, so lastMonth is always "01" when no prior
            // month was found or no lookup ran.
            if (string.IsNullOrWhiteSpace(lastMonth)) lastMonth = "01";
            #endregion

            unoccupied6months = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            monthsUnoccupied = GetMonthsUnoccupied(ho.MonthsOwnerOccupied);
            #endregion

            #region Basic Home Info

            // Only the usage value "Primary" counts; every other usage, including blank, maps to
            // "N".
            if (ho.UsageType == "Primary") primaryResidence = "Y"; else primaryResidence = "N";

            #endregion

            #region Home Details

            bathrooms = GetBathrooms(ho.FullBathCount, ho.HalfBathCount);
            kitchenGrade = GetKitchenGrade(ho.Kitchen1Type);
            fireplaces = GetFireplaces(ho.Fireplaces);
            squareFeet = ho.SquareFeet;

            construction = GetConstructionType(ho.Construction);
            stories = GetStories(ho.Stories);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            garageCapacity = GetGarageStalls(ho.GarageList);
            garageType = GetGarageType(ho.GarageList);

            #endregion

            #region Amenities

            // The smoke alarm discount needs three things together: a fire alarm other than blank
            // or "None", deadbolts, and a fire extinguisher. Missing any one of them gives "N".
            smokeAlarmDiscount = string.IsNullOrWhiteSpace(ho.FireAlarm) || ho.FireAlarm == "None" || !ho.underwriting.Deadbolts || !ho.underwriting.FireExtinguisher ? "N" : "Y";
            deadbolts = ho.underwriting.Deadbolts ? "Y" : "N";

            // Only a gated-community answer containing "Gate" counts as gated, and roof material
            // containing "Tile" sets tiles.
            gatedCommunity = string.IsNullOrWhiteSpace(ho.GatedCommunity) || !ho.GatedCommunity.Contains("Gate") ? "N" : "Y";

            tiles = string.IsNullOrWhiteSpace(ho.RoofMaterial) || !ho.RoofMaterial.Contains("Tile") ? "N" : "Y";

            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);

            // A gated community alone is enough to answer the combined alarm question "Y", even
            // without either alarm.
            burglarFireAlarm = (burglarAlarm == "Y" && fireAlarm == "Y") || gatedCommunity == "Y" ? "Y" : "N";

            // Dates the roof from the update year when it has digits, and from the build year
            // otherwise. An age over 25 years gives "N"; exactly 25 years keeps "Y". A conversion
            // failure is caught and leaves the preset "Y".
            try
            {
                roofLessThan25 = "Y";
                int yearBuilt = 0;
                int currentYear = 0;
                if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnly(ho.UpdateRoofYear))) yearBuilt = Convert.ToInt16(CF.GetNumbersOnly(ho.UpdateRoofYear));
                else if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnly(ho.YearBuilt))) yearBuilt = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
                currentYear = DateTime.Now.Year;
                if (currentYear > 0 && yearBuilt > 0)
                {
                    if (currentYear - yearBuilt > 25) roofLessThan25 = "N"; else roofLessThan25 = "Y";
                }
            }
            catch { }

            // prior2002 stays unset when the build year has no digits or does not convert.
            if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnly(ho.YearBuilt)))
            {
                try
                {
                    int year = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
                    if (year < 2002) prior2002 = "Y"; else prior2002 = "N";
                }
                catch { }
            }

            // A blank or "1" families value means a single family. Any other value is passed
            // through as the family count.
            if (string.IsNullOrWhiteSpace(ho.Families) || ho.Families == "1")
            {
                multiFamily = "N";
                familiesPerUnit = "1";
            }
            else
            {
                multiFamily = "Y";
                familiesPerUnit = ho.Families;
            }
            // familyUnits starts as the family count. Townhouses use the units-in-firewall value
            // instead when one is given.
            familyUnits = familiesPerUnit;
			if (ho.StructureType.Contains("Townhouse"))
            {
                if (!string.IsNullOrWhiteSpace(ho.UnitsInFirewall)) familyUnits = ho.UnitsInFirewall;
            }

            if (!string.IsNullOrWhiteSpace(ho.RoofShape) && ho.RoofShape.Contains("Hip")) hipRoof = "Y"; else hipRoof = "N";

            woodStove = GetWoodStove(ho.Stoves, ho.CentralHeatAndAir);


            // Only the exact answers "More than 1000 Feet" and "More than 5 Miles" give the larger
            // values. Every other answer, including blank, gives "999" and "4".
            if (ho.FireHydrant == "More than 1000 Feet") fireHydrant = "1001"; else fireHydrant = "999";
            if (ho.FireStation == "More than 5 Miles") fireStation = "6"; else fireStation = "4";

            if (string.IsNullOrWhiteSpace(ho.BusinessOnPremises) || ho.BusinessOnPremises == "No") business = "N"; else business = "Y";

            // Either a screened enclosure or a fence counts as fully enclosed. With no pool, the
            // unfenced and slide answers are set to their negative choices so they are never left
            // blank.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                if (ho.PoolScreenedEnclosure || ho.PoolFence)
                {
                    pool = "Yes, Pool Fully Enclosed";
                    unfencedPool = "N";
                }
                else
                {
                    pool = "No, Pool Not Fully Enclosed";
                    unfencedPool = "Y";
                }

                if (ho.PoolDivingboardSlide) poolSlide = "Diving Board and Slide"; else poolSlide = "No Diving Board or Slide";
            }
            else
            {
                pool = "No Pool";
                unfencedPool = "N";
                poolSlide = "No Diving Board or Slide";
            }

            // Utilities count as updated when the home is under 50 years old. For an older home,
            // heating, electrical and plumbing must all have update years, and each must be under
            // 50 years old.
            utilUpdates = "N";
            if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 50)
            {
                utilUpdates = "Y";
            }
            else if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && !string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
            {
                if (CF.GetYearsDifferenceFromYear(ho.UpdateHeatingYear) < 50 && CF.GetYearsDifferenceFromYear(ho.UpdateElectricalYear) < 50 && CF.GetYearsDifferenceFromYear(ho.UpdatePlumbingYear) < 50)
                    utilUpdates = "Y";
            }

            // Only a foundation mapped to "Basement" sets hasBasement to "Y" and reads the
            // finished percentage.
            hasBasement = "N";
            if (ho.FoundationType == "Open Foundation") foundation = "N"; else foundation = "Y";
            foundationType = GetFoundation(ho.FoundationType);
            if (foundationType == "Basement")
            {
                basementPercentFinished = GetBasementPercentFinished(ho.BasementPercentFinished);
                hasBasement = "Y";
            }

            #endregion

            #region Preliminary Questions - Most Captured Above

            #region Losses
            SetUWValues();
            #endregion

            #region Miscellaneous
            // Knob-and-tube wiring is sent as "Fuses"; every other electrical type passes through
            // unchanged.
            electrical = ho.ElectricalType;
            if (electrical == "Knob and Tube") electrical = "Fuses";
            #endregion

            #region Claims

            //Get Claims
            if (ho.Claims == "Yes")
            {
                // Claim counts come from the stored property claims for this agency and lead.
                // Without claims, each loss count is set to "0".
                GetClaims(QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            }
            else
            {
                liabilityLoss = "0";
                waterLoss = "0";
                weatherLoss = "0";
                moldLoss = "0";
                otherWaterLoss = "0";
            }

            #endregion

            #endregion

            #region Coverages

            // The Replacement or ACV choice follows the optional personal property replacement
            // cost flag.
            replacementCost = ho.OptionalPersonalPropertyReplacementCost ? "Replacement" : "ACV";
            // Coverage A is reduced to digits only, and that digit string is also passed to the
            // wind/hail deductible mapping and the HO-3 comparison.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageC = GetCoverageC(ho.CoverageC);
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
            // The AOP deductible is compared with the wind deductible only for HO-3 forms.
            if (HO3) CompareAOPtoWind(coverageA);
            impactResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // The increased replacement cost option chooses between 50% and 25% of the dwelling
            // limit.
            increasedReplacementCost = ho.IncreaseReplacementCostOnDwelling ? "50% of Dwelling Limit" : "25% of Dwelling Limit";
            earthquakeCheckBoxLabel = GetEarthquakeDeductible(ho.EarthquakeDeductible);

            #endregion

            #region HandsFree Defaults
            // These hands-free fallbacks run after all other mapping, so they fill only values
            // that are still blank. This includes yearPurchased, which the build-year check above
            // leaves blank when the build year does not convert above zero.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(dateOfBirth)) dateOfBirth = "01011970";
                if (string.IsNullOrWhiteSpace(yearPurchased)) yearPurchased = ho.YearBuilt;
                if (string.IsNullOrWhiteSpace(electrical)) electrical = "Circuit Breakers";
            }

            #endregion

            // Returns true to signal that mapping finished; only the risk-prohibited case above
            // returns false.
            return true;

        }

        #endregion
    }
}
