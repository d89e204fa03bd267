/*
 * Automates a property quoting portal in a browser to produce homeowners, dwelling and mobile home
 * quotes. CarrierSpecificTranslator first turns client and policy data into portal strings held in
 * private fields, and the page methods read those fields. ScanForPage is called again and again:
 * it identifies the current page by which element ids exist and returns the matching page method.
 * That method fills its page once under a visited flag, then waits until the page changes.
 * PremiumPage records the premium through SaveQuote, while CheckForErrors runs in the wait loops
 * and ends the quote on a blocking error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;
using CyviRix.Automation;
using AutomateIE = CyviRix.Automation.StringAction;

namespace CyviRix
{

    /// <summary>
    /// Quotes homeowners, dwelling and mobile home policies on this carrier's portal. ScanForPage
    /// finds the current page and dispatches to its page method.
    /// </summary>
    public sealed class Site_NationalSummit_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Each page flag means that page is filled once only. On a rescan the page method just
        /// waits for it to move on.
        /// </summary>
        private bool TemplateVisited = false;
        /// <summary>
        /// Set the first time ScanForPage finds an attached window. This makes the maximize and
        /// bring-to-front steps happen once per run instead of on every scan of the page.
        /// </summary>
        private bool siteMaxed = false;
        private bool HomePageVisited = false;
        private bool ProductSelectionPageVisited = false;
        private bool PolicyPageVisited = false;
        /// <summary>
        /// Effective date string from CF.DateSetPolicyEffectiveDate. It is typed on the Product
        /// Selection page, and GetCurrentCoverages later copies it into PQ.EffectiveDate, so the
        /// typed and saved dates match.
        /// </summary>
        private string policyEffectiveDate;
        /// <summary>
        /// Link text clicked on the Product Selection page to choose the product. GetFormTypeLink
        /// sets it, and it holds either a mapped product name or the form type passed through
        /// unchanged.
        /// </summary>
        private string formTypeLink;
        /// <summary>
        /// Set to true by GetFormTypeLink for the group the form type falls in. The switch returns
        /// after one case, so a single translation sets at most one of the three.
        /// </summary>
        private bool HO = false;
        private bool DP = false;
        private bool MH = false;
        /// <summary>
        /// Holds "Individual", "Joint" or "Estate, Trust, or LLC". PolicyPage selects it as the
        /// entity type and also uses it to decide which set of name fields to fill.
        /// </summary>
        private string entityType;
        /// <summary>
        /// The parsed risk address. Its street number, directions, name and street type fill the
        /// lookup fields on the Dwelling page. The mailing address on the Policy page uses the raw
        /// client fields instead.
        /// </summary>
        private StreetAddress strAddress;
        /// <summary>
        /// Birth dates are copied from the client unchanged. The portal receives whatever format
        /// the client record holds, and the boxes are set with the "Blur" option.
        /// </summary>
        private string dateOfBirth;
        private string dateOfBirthCoApp;
        private string coAppMaritalStatus;
        /// <summary>
        /// Portal marital status values from GetMaritalStatus. The co-applicant's value goes into
        /// the second list that shares the insured's id.
        /// </summary>
        private string maritalStatus;
        /// <summary>
        /// The chosen phone number and its portal label. When phoneNumber is null, both phone
        /// fields on the Policy page are left untouched.
        /// </summary>
        private string phoneNumber;
        private string phoneType;
        private string emailAddress;
        /// <summary>
        /// Becomes true after the first non-empty warning text is read. CheckForErrors is called
        /// every tick, but this flag makes it handle a warning message only once per run.
        /// </summary>
        private bool warning = false;
        private string warningMsg;
        private bool fieldFilledAgain = false;
        /// <summary>
        /// Set by CheckForErrors once a blocking error has produced a zero quote. DwellingPage
        /// reads it to skip its Next click and further error checks, and CheckForErrors reads it so
        /// it never creates a second zero quote.
        /// </summary>
        private bool closed = false;
        /// <summary>
        /// Portal occupancy value from GetUsageType. It is also part of the DP-3 test for the
        /// package run and for the deductible combination step, and both of those require "Owner".
        /// </summary>
        private string occupancyType;
        /// <summary>
        /// claimFreeDiscount and mortgage are "Yes" or "No", and paymentOptionDiscount is a portal
        /// discount name. Each is selected only when its list exists on the Policy page.
        /// </summary>
        private string claimFreeDiscount;
        private string paymentOptionDiscount;
        private string mortgage;
        private string protectiveDevicesDiscount;
        private string roofYear;
        /// <summary>
        /// True only when the client has a wind mitigation form and an impact resistant roof value
        /// other than blank or "None". It decides whether the hail resistant checkbox on the Policy
        /// page is ticked.
        /// </summary>
        private bool hailResistantRoofDiscount;
        /// <summary>
        /// The prior carrier name, or "Other" when blank. With "Other", the Policy page selects
        /// Other and also types the word "Other" into the free-text carrier box.
        /// </summary>
        private string priorCarrier;
        private string currentlyInsured;
        private bool DwellingPageVisited = false;
        /// <summary>
        /// Dwelling page selections produced by the Get mapping methods from the client's building
        /// data. Each holds list text that the page selects by exact value.
        /// </summary>
        private string roofMaterial;
        private string construction;
        private string fireHydrant;
        private string foundation;
        private string protectionClass;
        private bool PackagesPageVisited = false;
        /// <summary>
        /// Package name used on the Packages page. It starts from the carrier default and is forced
        /// to "Silver" for an unattended multi-package run. It can come from the user's choice, and
        /// RunPackages moves it on to Gold and then Platinum.
        /// </summary>
        private string package;
        private bool CoveragesPageVisited = false;
        /// <summary>
        /// Portal deductible strings, either dollar tiers such as "$1,000" or percents such as
        /// "2%". The combination step in CarrierSpecificTranslator may replace them.
        /// GetCurrentCoverages copies them into the saved quote.
        /// </summary>
        private string aopDeductible;
        private string windHailDeductible;
        /// <summary>
        /// Coverage limits held as strings. coverageA can later be replaced by the portal's RCE
        /// value or by the maximum taken from a constraint error. After either change,
        /// SetCoverageAmounts recomputes B, C and D.
        /// </summary>
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string coverageF;
        /// <summary>
        /// Loss settlement selection. Old dwellings and old mobile homes get Actual Cash Value.
        /// Other risks get a replacement cost option that depends on the form.
        /// </summary>
        private string replacementCost;
        /// <summary>
        /// Water backup limit, or an empty string when the client did not ask for it. CoveragesPage
        /// leaves the water backup list alone while this is blank.
        /// </summary>
        private string waterBackup;
        /// <summary>
        /// True only for 25% or 50% additional law and ordinance. When true, CoveragesPage ticks
        /// the building ordinance checkbox if the form shows it.
        /// </summary>
        private bool lawOrdinance;
        /// <summary>
        /// Set to "$10,000" only when the client has dog liability. CoveragesPage uses the same
        /// test before selecting it, so the selection only happens with the value assigned.
        /// </summary>
        private string animalLiability;
        /// <summary>
        /// True when an unattended run should quote Gold and Platinum after Silver. PremiumPage
        /// checks it before calling RunPackages, and RunPackages clears it when it finishes.
        /// </summary>
        private bool runWithPackage = false;
        /// <summary>
        /// Read from the carrier defaults in GetDefaults. When true, CarrierSpecificTranslator does
        /// not start the extra package run.
        /// </summary>
        private bool onePackageOnly;
        
        //homeownersOnly outside of constructor for HandsFree ability
        MobileHome mh;
        /// <summary>
        /// Width and length taken from the mobile home record after CF.GetNumbersOnly. They stay
        /// null when no record is found, and they are typed only when the Dwelling page shows the
        /// length or width box.
        /// </summary>
        string mhWidth;
        string mhLength;
        /// <summary>
        /// withinCityLimits is "Yes" or "No" from the risk. mhParkWithManySpaces is "Yes" whenever
        /// a mobile home record exists, and mhSubdivision comes from GetMobileHomePark.
        /// </summary>
        string withinCityLimits;
        string mhParkWithManySpaces;
        string mhSubdivision;

        /// <summary>
        /// This name appears in the already-open prompt and in the closing message shown by
        /// ScanForPage.
        /// </summary>
        public override string CarrierName { get { return "National Summit"; } }
        public override Guid Carrier_Id { get; } = new Guid("2f797b40-008b-4a69-93ab-6a6335b2e6a7");

        /// <summary>
        /// Every argument is passed to the base class. Quote data is not read here;
        /// CarrierSpecificTranslator reads it later, before any page is filled.
        /// </summary>
        public Site_NationalSummit_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            
        }

        /// <summary>
        /// Opens an existing quote or policy by typing its id into the portal's toolbar search and
        /// clicking the search link.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            var t = DateTime.Now;
            // The search box is waited for up to 15 seconds before the policy number is entered.
            while (CF.ElapsedTime(t) < 15 && !browser.TextBoxByIdExists("ToolbarSearchText"))
                CF.WaitUsingTicks(1);
            // If setting the search text reports NoPage, the window is gone, so the search link is
            // not clicked.
            if (browser.TextBoxByIdSetValue("ToolbarSearchText", PolicyID, "Highlight", "NoRegEx") == AutomateIE.NoPage) return;
            browser.LinkByIdClick("ToolbarSearch", "Highlight", "NoRegEx", "NoWait");
        }
        
        /// <summary>
        /// Loads two per-carrier defaults by name. A missing package default leaves package null.
        /// PackagesPage later fills it from the user or with Silver, unless the translator has
        /// already forced Silver.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalSummitPackage")?.DefaultValue;
            // TryParse leaves onePackageOnly false when the default is missing or not a boolean,
            // so the extra packages run.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalSummitHFPackageOnly")?.DefaultValue, out onePackageOnly); 
        }

        /// <summary>
        /// Runs before any page is filled and turns client and policy data into the portal values
        /// held in the fields. The order of steps matters. occupancyType is needed by the package
        /// test, and coverageA must be set before both deductible mappings and the combination
        /// step. Every path through the method ends by returning true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The date is computed once here, so every page and the saved quote use the same
            // value.
            policyEffectiveDate =  CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // GetFormTypeLink also sets the HO, DP or MH flag as a side effect. An unmapped form
            // type is used as link text unchanged.
            formTypeLink = GetFormTypeLink(ho.FormType);
            // For HO-3, Individual or Joint is decided from co-applicant data alone, and
            // client.EntityType is not consulted at all. A trust on an HO-3 therefore goes in as
            // Individual or Joint.
            if (ho.FormType.Contains("HO-3"))
            {
                // All three co-applicant fields are required for Joint. A co-applicant with no
                // birth date stays Individual.
                if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    entityType = "Joint";
                else
                    entityType = "Individual";
            }
            else
            {
                // For non-HO-3 forms, a business-type entity keeps its mapped type even when
                // co-applicant data exists. Only Individual can be upgraded to Joint.
                entityType = GetEntityType(client.EntityType);
                if (entityType == "Individual")
                {
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                        entityType = "Joint";
                }
            }
            // Only the risk address is parsed. The mailing address on the Policy page uses the
            // client's address fields as they are.
            strAddress = CF.ParseAddress(ho.Address);
            dateOfBirth = client.DateOfBirth;
            dateOfBirthCoApp = client.CoApplicantDateOfBirth;
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
            // A blank result here makes the Policy page skip the e-mail box.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // The phone fields are tried in order: primary, then alternate, then cell. Only the
            // cell number is labelled Mobile. If all three are blank, phoneNumber stays null and
            // the phone fields are skipped on the Policy page.
            phoneType = "Other";
            // Example: a blank primary number with the alternate filled picks the alternate with
            // type "Other", even when a cell number also exists. The cell number and the "Mobile"
            // label are used only when both earlier numbers are blank.
            if (!String.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNumber = client.PhoneNumber;
            }
            else if (!String.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt;
            }
            else if (!String.IsNullOrWhiteSpace(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell;
                phoneType = "Mobile";
            }
            // When no mobile home record is returned, the width, length, park and subdivision
            // values stay null. Those Dwelling fields are only filled when the portal shows them.
            mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString()); 
            if (mh != null)
            {
                // Width and length pass through CF.GetNumbersOnly before the Dwelling page types
                // them into its boxes.
                mhWidth = CF.GetNumbersOnly(mh.Width);
                mhLength = CF.GetNumbersOnly(mh.Length);
                // Park With Many Spaces is answered "Yes" whenever a record exists, whatever the
                // location says. The location only decides the subdivision answer.
                mhParkWithManySpaces = "Yes";
                mhSubdivision = GetMobileHomePark(mh.Location);
            }
            
            // The city limits answer is a "Yes"/"No" string because the Dwelling page selects it
            // by its text.
            withinCityLimits = ho.WithinCityLimits ? "Yes" : "No";
            occupancyType = GetUsageType(ho.UsageType);
            // The claim list comes from CF.GetPropertyClaimsByClient. The discount answer becomes
            // "No" as soon as one recent, paid claim over 1000 is found.
            claimFreeDiscount = GetClaimsFreeDiscount(CF.GetPropertyClaimsByClient(client));
            // Any mortgage value except exactly "No", including blank or null, produces "Yes".
            mortgage = ho.Mortgage == "No" ? "No" : "Yes";
            paymentOptionDiscount = GetPaymentOptionDiscount(ho.BillTo);
            // Combines the fire alarm, burglar alarm, sprinklers and deadbolts into the single
            // value that the protective devices list accepts. The same value is used on the Policy
            // and Dwelling pages.
            protectiveDevicesDiscount = GetProtectiveDevicesDiscount();
            // The updated roof year is typed on whichever page shows a roof year box, the Policy
            // page or the Dwelling page, or both.
            roofYear = ho.UpdateRoofYear;

            if (ho.HaveWindMitForm)
            {
                if (!String.IsNullOrWhiteSpace(ho.ImpactResistantRoof) && ho.ImpactResistantRoof != "None")
                    hailResistantRoofDiscount = true;
                else
                    hailResistantRoofDiscount = false;
            }
            else
            {
                hailResistantRoofDiscount = false;
            }
            // Only the exact text "Yes" counts as currently insured. This answer also decides
            // whether the Policy page fills in the prior carrier.
            if (ho.CurrentlyInsured == "Yes")
            {
                currentlyInsured = "Yes";
            }
            else
            {
                currentlyInsured = "No";
            }
            // A blank current carrier becomes "Other". That sends the Policy page down its Other
            // path, where "Other" is also typed as the carrier name.
            if (!String.IsNullOrWhiteSpace(ho.CurrentCarrier))
                priorCarrier = ho.CurrentCarrier;
            else
                priorCarrier = "Other";

            // Each building attribute is mapped to portal list text. Each mapper gives unlisted or
            // null inputs a fixed default, so these fields are never null after this.
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            construction = GetConstruction(ho.Construction);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            foundation = GetFoundation(ho.FoundationType);
            // && binds tighter than ||, so the Owner occupancy test applies only to DP-3. HO-3 and
            // MHO qualify on form alone. occupancyType must already be set above. This is the only
            // place runWithPackage becomes true, and it starts the Silver run.
            if (handsFree && !onePackageOnly && (ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3") && occupancyType == "Owner" || ho.FormType.Contains("MHO")))
            {
                // Forcing Silver here means the first pass through PackagesPage clicks the Silver
                // link, whatever the stored default was.
                runWithPackage = true;
                package = "Silver";
            }
            // Coverages A to D are copied as entered. B, C and D are recomputed from their
            // percents only when coverageA later changes on the Coverages page.
            coverageA = ho.CoverageA;
            coverageB = ho.CoverageB;
            coverageC = ho.CoverageC;
            coverageD = ho.CoverageD;
            // Coverage E and F are snapped to the tiers each form offers. A form other than HO-3,
            // DP-3 or MHO gets an empty Coverage E.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // This must run after coverageA is assigned, because the percent cases of
            // GetAOPDeductible read coverageA.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // This depends on coverageA being set first. A dollar wind deductible is converted to
            // a percent of it.
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);

            //if deductible set vs percentage the percentages are not accurate
            if ((ho.FormType.Contains("HO-3") || ho.FormType.Contains("DP-3") && occupancyType == "Owner") && ho.WindHailDeductible != "Excluded")
            {
                // The AOP candidates are four dollar amounts plus a bare 1 for the 1% option. The
                // wind candidates are the whole percents 1 to 5. These go to
                // CF.GetBestAOPWindCombo together with coverageA and the deductibles mapped above.
                double[] arrayAOP = new double[] { 500, 1000, 1500, 2500, 1d };
                double[] arrayWind = new double[] { 1d, 2d, 3d, 4d, 5d };


                // When Item1 is a single character, aopDeductible keeps the value GetAOPDeductible
                // produced. Only a longer, dollar-style choice from the helper replaces it.
                Tuple<string, string> tupReturn = CF.GetBestAOPWindCombo(arrayAOP, arrayWind, coverageA, aopDeductible, windHailDeductible);
                // A one-character Item1 is a bare percent digit from arrayAOP, such as "1", and is
                // not reformatted. Anything longer is treated as a dollar amount. For example,
                // "1000" becomes the formatted dollar amount of 1000.
                if (tupReturn.Item1.Length != 1) //only one is percent and deductible is number value, so check to see which to change
                    aopDeductible = CF.GetFormattedDollarAmount(tupReturn.Item1.ToString());
                // Item2 works the same way. A single digit such as "3" gets a "%" appended to
                // become "3%". A longer value is treated as a dollar deductible and formatted.
                if (tupReturn.Item2.ToString().Length > 1)
                    windHailDeductible = CF.GetFormattedDollarAmount(tupReturn.Item2.ToString());
                else
                    windHailDeductible = tupReturn.Item2.ToString() + "%";
            }

            // Loss settlement depends on age. Mobile homes use the number of years since
            // YearBuilt, and other forms compare the year itself with 1945. Either fallback adds a
            // note to the description.
            if (ho.FormType.Contains("MHO"))
            {
                // Mobile homes more than 15 years old fall back to Actual Cash Value, and a note
                // is added to the quote description.
                if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 15)
                {
                    replacementCost = "Actual Cash Value";
                    addDesc += " Replacement Cost not available for Mobile Homes older than 15 years. Loss Settlement set to Actual Cash Value. ";
                }
                else
                {
                    replacementCost = "Replacement Cost(Partial)";
                }
            }
            else
            {
                // A year that does not convert is compared by whatever CF.ConvertStringToInteger
                // returns for it.
                if (CF.ConvertStringToInteger(ho.YearBuilt) < 1945)
                {
                    replacementCost = "Actual Cash Value";
                    addDesc += " Replacement Cost not available for Homes 1945 or older. Loss Settlement set to Actual Cash Value. ";
                }
                else
                {
                    replacementCost = "Replacement Cost Dwelling";
                }
            }


            // Water backup is mapped only when requested. Otherwise the empty string keeps the
            // Coverages page from touching the list.
            if (ho.WaterBackup)
            {
                waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            }
            else
            {
                waterBackup = "";
            }
            // Only 25% or 50% makes this true. Every other value, including blank, leaves the
            // building ordinance box unticked.
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            if (ho.DogLiability)
                animalLiability = "$10,000";

            // The method has no failing return. Every path ends here, once all the fields used by
            // the page methods have been assigned.
            return true;
        }
        /// <summary>
        /// Each device input passes through its own mapper first, so unlisted values and smoke
        /// alarms count as None. Example: a central burglar alarm with a local fire alarm returns
        /// "Central Burglar Alarm", because central beats local before fire beats burglar.
        /// </summary>
        private string GetProtectiveDevicesDiscount()
        {
            string fireAlarm = GetFireAlarm(ho.FireAlarm);
            string burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            string sprinker = GetSprinklers(ho.Sprinklers);
            // Priority order is central alarm over local alarm, and fire over burglar at the same
            // level. Sprinklers are used only when there are no alarms, and deadbolts only when
            // there is nothing else. The portal takes a single protective device.
            if (fireAlarm == "None" && burglarAlarm == "None")
            {
                if (sprinker == "None")
                {
                    if (ho.underwriting.Deadbolts)
                        return "Deadbolts";
                    else
                        return "None";
                }
                else
                {
                    return sprinker;
                }
            }
            else if (fireAlarm == "None")
            {
                return burglarAlarm;
            }
            else if (burglarAlarm == "None")
            {
                return fireAlarm;
            }
            else //Both have some type
            {
                // Either test on each line gives the same result, because the mapped names contain
                // "Central" or "Local".
                if (fireAlarm.Contains("Central") || fireAlarm == "Central Fire Alarm")
                    return fireAlarm;
                else if (burglarAlarm.Contains("Central") || burglarAlarm == "Central Burglar Alarm")
                    return burglarAlarm;
                else if (fireAlarm.Contains("Local") || fireAlarm == "Local Fire Alarm")
                    return fireAlarm;
                else if (burglarAlarm.Contains("Local") || burglarAlarm == "Local Burglar Alarm")
                    return burglarAlarm;
                else
                    return "None";
            }
        }
        /// <summary>
        /// Blank and unlisted bill-to values fall back to the mortgage bill discount, the same as
        /// "Mortgage Billed". Only the two insured-pay values choose something else.
        /// </summary>
        private string GetPaymentOptionDiscount(string Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "Mortgage Bill Discount";
                case "Insured Pay Plan":
                    return "Installment 12-Pay";
                case "Insured Full Pay":
                    return "Paid In Full Discount";
                default:
                    return "Mortgage Bill Discount";
            }
        }

        /// <summary>
        /// Returns "Yes" when no recent large paid claim exists, including for an empty list.
        /// Example: a paid claim of 1500 that is 10 months old returns "No". The same claim at 40
        /// months old is skipped, and with no other claims the result is "Yes".
        /// </summary>
        private string GetClaimsFreeDiscount(List<Claim> claims)
        {
            // A null claim list or an unparsable claim makes the loop throw, and that falls
            // through to "No".
            try
            {
                foreach (Claim C in claims)
                {
                    // A claim counts only if it is under 36 months old, was paid, and exceeds
                    // 1000. One such claim gives "No".
                    if (CF.GetMonthsDifferenceFromDate(C.Date) < 36 && C.Paid && CF.ConvertStringToInteger(C.Amount) > 1000)
                    {
                        return "No";
                    }
                }
            }
            catch
            {
                return "No";
            }
            return "Yes";
        }

        /// <summary>
        /// Pages are told apart by which fields exist. The order matters because later pages share
        /// fields with earlier ones.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // pageFound is reset on each scan. It is set back to true only when a window is
            // attached or CreateSite is returned.
            pageFound = false;
            if (browser.Exists)
            {
                // A short pause and the dismissal of a leftover dialog come before attaching, so
                // the attach and the element checks that follow are not held up by an open dialog.
                CF.WaitUsingTicks(1);
                if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
            }

            // The attach is attempted a second time if the first does not find the window.
            browser.AttachToPageByURL("hnatlloydscorp.com", AttachToPageTimeoutLength, true);
            if (!browser.Exists)
                browser.AttachToPageByURL("hnatlloydscorp.com", AttachToPageTimeoutLength, true);
            // On the first scan, a portal window left open from before is signed out and closed
            // when unattended. When guided, the user chooses whether to reuse it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    // Signing out before closing ends the portal session. The dialog check then
                    // closes any dialog that appears after the sign-out, before the window itself
                    // is closed.
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(1);   
                    if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The TopMost owner form keeps the question above the browser. Choosing Yes
                    // closes nothing, and the scan carries on to identify the page already open.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);   
                        if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // The window can be missing because none was found or because it was just closed
            // above. In both cases the decision below rests on firstRun.
            if (!browser.Exists)
            {
                // With no window open, only the first scan returns CreateSite. Later scans return
                // null so a closed window is not reopened.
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
                // A failure to maximize or bring the window forward is swallowed, so page
                // detection still runs.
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
                // Clearing firstRun here means a window that is closed later ends the run with
                // null instead of opening a new site.
                firstRun = false;
                // An Internet Explorer DNS error page is checked before any field lookups.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                {
                    return DNSErrorPage;
                }
                else if (browser.TextBoxByIdExists("j_username"))
                {
                    return LoginPage;
                }
                else
                {
                    // When unattended, a session that is logged in without passing through
                    // LoginPage is signed out so quoting starts clean. If no login prompt appears
                    // afterwards, the quote is abandoned.
                    if (!LoginVisited && handsFree)
                    {
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        // If the login box does not appear after the sign-out, the quote is
                        // abandoned with a zero quote and the scan returns null, so no page method
                        // runs.
                        if (!browser.TextBoxByIdExists("j_username", LogFileName))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    // HomePage is matched by its New Quote or inbox link, before any of the quote
                    // page checks below.
                    if (browser.LinkByIdExists("NewQuote") || browser.LinkByIdExists("MyInboxViews"))
                    {
                        return HomePage;
                    }
                    else if (browser.SelectListByIdExists("BasicPolicy.CarrierGroupCd"))
                    {
                        return ProductSelectionPage;
                    }
                    else if (browser.SelectListByIdExists("Insured.EntityTypeCd"))
                    {
                        return PolicyPage;
                    }
                    else if ((browser.TextBoxByIdExists("Building.SqFt") || browser.TextBoxByIdExists("Building.Length")) && !browser.SelectListByIdExists("Building.AllPerilDed"))
                    {
                        return DwellingPage;
                    }
                    else if (browser.LinkByIdExists("LinkedQuote_2") && !browser.SelectListByIdExists("Building.AllPerilDed") && !browser.RadioButtonByNameExists("BasicPolicy.PayPlanCd"))
                    {
                        return PackagesPage;
                    }
                    else if (browser.SelectListByIdExists("Building.AllPerilDed"))
                    {
                        return CoveragesPage;
                    }
                    else if (browser.RadioButtonByNameExists("BasicPolicy.PayPlanCd"))
                    {
                        return PremiumPage;
                    }
                    else
                    {
                        // No page found but someone is logged in
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Credentials are filled only on the first visit. The loop then watches the error area
        /// until the login box disappears or quoting is stopped.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            bool FormVisited = false;
            // The loop waits while the login box remains. When guided, credentials are asked for
            // only once, and login is refilled only if the username or password changed.
            while (browser.TextBoxByIdExists("j_username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The error text is read again every tick, so a failed login is noticed while the
                // login box is still showing.
                string Error1 = browser.DivByClassGetText("error_content_right");

                if (!String.IsNullOrWhiteSpace(Error1))
                {
                    // When unattended, bad credentials end the quote and close the browser. The
                    // loop then ends because the login box is gone.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!FormVisited)
                        {
                            FormVisited = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            var oldCli = CLI;
                            // Credentials for this carrier and the upper-cased risk state are
                            // checked again. GetQuotingLogins then reloads them into CLI before
                            // they are compared with the earlier pair.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            var changecli = false;
                            if (oldCli.Username != CLI.Username || oldCli.Password != CLI.Password)
                                changecli = true;
                            if (changecli)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // Page methods return "" after handling their page. They return "Closed Unexpectedly"
            // when a field action reports NoPage.
            return "";
        }

        /// <summary>
        /// Types the username and the password, the password with the extra "Password" option, and
        /// then clicks Sign In. It stops at the first step that reports NoPage.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // A NoPage result means the browser window is gone, so the remaining login steps are
            // skipped.
            if (browser.TextBoxByIdSetValue("j_username", CLI.Username, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("j_password", CLI.Password, "Highlight", "NoRegEx", "Password") == AutomateIE.NoPage)
                return;

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.LinkByIdClick("SignIn", "Highlight", "NoRegEx") == AutomateIE.NoPage)
            {
                // Something went wrong
            }
        }

        /// <summary>
        /// Starts a new quote on the first visit. After that, on this visit and any rescan, it
        /// waits until the home page links are gone.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomePageVisited)
            {
                HomePageVisited = true;
                // A missing New Quote link usually means the login cannot quote. When guided, the
                // message stays up and the loop below waits for the user.
                if (browser.LinkByIdExists("NewQuote", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName, false);
                    if (browser.LinkByIdClick("NewQuote", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";    // something went wrong
                    infoBox.Update(browser.SafehWnd(), "Home Page Complete.", LogFileName, false);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "New Quote button not found, verify logins have access to quote.", LogFileName, false);
                    // The zero quote is recorded in both modes. Only the unattended path also
                    // signs out and closes the browser.
                    CreateZeroQuote("New Quote button not found, verify logins have access to quote.");
                    if (handsFree)
                    {
                        valid = false;
                        result = "New Quote not found";
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);       
                        if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        browser.Close();

                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "New Quote button not found, Close site to continue with next quote", LogFileName, !handsFree);
                }
            }
            // A later scan that lands here again skips the click and only waits.
            while ((browser.LinkByIdExists("NewQuote") || browser.LinkByIdExists("MyInboxViews")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        
        /// <summary>
        /// On the first visit it enters the effective date, clicks Continue, pauses one tick and
        /// clicks the product link. Every visit then waits until the carrier group list is gone.
        /// </summary>
        private string ProductSelectionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName, false);
            if (!ProductSelectionPageVisited)
            {
                ProductSelectionPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("BasicPolicy.EffectiveDt", policyEffectiveDate, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("Continue", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicked Form Type", LogFileName, false);
                // formTypeLink is link text, either a mapped product or the raw form type.
                if (browser.LinkByTextClick(formTypeLink, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
            }
            while (browser.SelectListByIdExists("BasicPolicy.CarrierGroupCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the insured details once and saves. Unattended runs then click Next, while guided
        /// runs leave that click to the user. The loop afterwards keeps checking errors until the
        /// entity type list disappears.
        /// </summary>
        private string PolicyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName, false);
            if (!PolicyPageVisited)
            {
                PolicyPageVisited = true;
                DateTime t;
                // Occupancy and the continuous insurance question appear only on some forms, so
                // each is set only when its list exists.
                if (browser.SelectListByIdExists("BasicPolicy.Occupancy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.Occupancy", occupancyType, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("BasicPolicy.ContinuousInsuranceDiscount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance for the past 9 months", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.ContinuousInsuranceDiscount", currentlyInsured, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    // The prior carrier list is filled only for a Yes answer. A one-tick pause
                    // lets the list appear after the change before it is looked for.
                    if (currentlyInsured == "Yes")
                    {
                        CF.WaitUsingTicks(1);
                        if (browser.SelectListByIdExists("BasicPolicy.PriorInsuranceName"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Company", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("BasicPolicy.PriorInsuranceName", priorCarrier, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                                return "Closed Unexpectedly";
                            // If the prior carrier is not in the list, or was blank, "Other" is
                            // selected and the carrier name is typed in the free-text box.
                            if (browser.SelectListByIdGetSelection("BasicPolicy.PriorInsuranceName") == "Select.." || browser.SelectListByIdGetSelection("BasicPolicy.PriorInsuranceName") == "Select..." || priorCarrier == "Other")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Company to Other", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("BasicPolicy.PriorInsuranceName", "Other", "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                                    return "Closed Unexpectedly";

                                infoBox.Update(browser.SafehWnd(), "Setting Current Carrier Name", LogFileName, false);
                                // The free-text box gets priorCarrier, which is "Other" when no
                                // carrier was supplied.
                                if (browser.TextBoxByIdSetValue("BasicPolicy.PriorInsuranceNameInput", priorCarrier, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Insured.EntityTypeCd", entityType, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                // Two ticks pass after the entity type change before the name field wait below
                // begins.
                CF.WaitUsingTicks(2);
                if (entityType == "Individual" || entityType == "Joint")
                {
                    //wait to see if firstname comes up after selecting individual or joint;
                    t = DateTime.Now;
                    // Choosing the entity type reloads the name fields. The code waits up to 15
                    // seconds, or until the window leaves the portal.
                    while (browser.GETURL().Contains("natlloydscorp.com") && !browser.TextBoxByIdExists("InsuredName.GivenName", "NoRegEx") && CF.ElapsedTime(t) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                    
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";

                    // Optional name parts are skipped when blank, so the boxes keep whatever they
                    // already hold.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("InsuredName.OtherGivenName", client.NameMiddle, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.Surname", client.NameLast, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    if (!String.IsNullOrEmpty(client.NameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("InsuredName.SuffixCd", client.NameSuffix, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", dateOfBirth, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                    // The insured's marital status goes into the first list with this id. The
                    // co-applicant's value is set further down by index.
                    if (browser.SelectListByIdSetBySelection("Insured.MaritalStatus", maritalStatus, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                else
                {
                    //wait to see if the entity name comes up after selecting the entity type;
                    t = DateTime.Now;
                    while (browser.GETURL().Contains("natlloydscorp.com") && !browser.TextBoxByIdExists("InsuredName.CommercialName", "NoRegEx") && CF.ElapsedTime(t) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);

                    // For a business entity, the entity name goes in the commercial name box and
                    // the client's own name is entered as the contact.
                    infoBox.Update(browser.SafehWnd(), "Setting Trust Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", client.EntityName, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Contact First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.ContactGivenName", client.NameFirst, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Contact Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.ContactSurname", client.NameLast, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Joint is handled after the individual fields because a Joint entity also took
                // the Individual branch above for the primary insured.
                if (entityType == "Joint")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.GivenName", client.CoApplicantNameFirst, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("InsuredNameJoint.OtherGivenName", client.CoApplicantNameMiddle, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.Surname", client.CoApplicantNameLast, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("InsuredNameJoint.SuffixCd", client.CoApplicantNameSuffix, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date Of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPersonalJoint.BirthDt", dateOfBirthCoApp, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName, false);
                    // The co-applicant's marital status list shares its id with the insured's
                    // list. Index 1 selects the second one.
                    if (browser.SelectListByIdAndByIndexSetBySelection("Insured.MaritalStatus", coAppMaritalStatus, 1, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // The mailing address comes from the client's own fields, not from the parsed risk
                // address. The address boxes are set with the "Blur" option.
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 1", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredMailingAddr.Addr1", client.Address, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredMailingAddr.Addr2", client.Address2, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredMailingAddr.City", client.City, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName, false);
                // The state list is selected by the full state name, converted from the client's
                // abbreviation.
                if (browser.SelectListByIdSetBySelection("InsuredMailingAddr.StateProvCd", CF.GetStateFromAbrev(client.State), "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredMailingAddr.PostalCode", client.Zip, "Highlight", "NoRegEx", "Blur") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                if (client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Country", LogFileName, false);
                    // The country is chosen from the state list by partial match.
                    if (browser.SelectListByIdSetBySelectionPartialMatch("InsuredMailingAddr.StateProvCd", client.Country, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName, false);
                // Clicking the verify image starts the portal's address check. A two-tick pause
                // and the status image wait come before the result is read.
                if (browser.ImageByIdClick("InsuredMailingAddr.addrVerifyImg", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);


                bool validationError = false;
                t = DateTime.Now;
                // The status image appears only after verification finishes, so this waits up to
                // 15 seconds for it.
                while (browser.GETURL().Contains("natlloydscorp.com") && !browser.ImageByIdExists("InsuredMailingAddr.verifyStatusImg") && CF.ElapsedTime(t) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                // An exclamation icon in the status image means the address failed. This check
                // runs only on Chrome. Other browsers never report a validation error here.
                if (browser is AutomateChrome _chrome)
                {
                    try
                    {
                        // The status image's src attribute is read through the Selenium driver
                        // directly. Any exception leaves validationError false.
                        var images = _chrome._driver.FindElements(OpenQA.Selenium.By.XPath("//img[@id=\"InsuredMailingAddr.verifyStatusImg\"]"));
                        if (images.Count > 0)
                        {
                            if (images[0].GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                validationError = true;
                        }
                    }
                    catch
                    {
                    }
                }

                // A failed check records a zero quote. Unattended runs then save, sign out and
                // close. Guided runs show a prompt, wait five ticks and keep filling the rest of
                // the page.
                if (validationError)
                {
                    infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Address", LogFileName, false);
                    CreateZeroQuote("Carrier unable to Validate Address");
                    if (handsFree)
                    {
                        valid = false;
                        result = "Address Validation Error";
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
              
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                        // When unattended, the partial quote is saved before signing out and
                        // closing.
                        browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick");
                        CF.WaitUsingTicks(3);
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        browser.Close();

                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return "";
                       
                    }
                    infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close American Integrity site to continue with next quote", LogFileName, true);
                    CF.WaitUsingTicks(5);
                }
                // Phone fields are filled only when CarrierSpecificTranslator found a number. The
                // type label is selected before the number is typed.
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("InsuredPhonePrimary.PhoneName", phoneType, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPhonePrimary.PhoneNumber", phoneNumber, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredEmail.EmailAddr", emailAddress, "Highlight", "NoRegEx", "DispatchChange") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Each discount or underwriting list below is set only when the form shows it.
                if (browser.SelectListByIdExists("BasicPolicy.PolicyDiscounts"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Freen Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.PolicyDiscounts", claimFreeDiscount, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Paperless is ticked only when the box exists and the client chose an electronic
                // policy.
                if (browser.CheckBoxByIdExists("BasicPolicy.PaperlessDiscount") && ho.EPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("BasicPolicy.PaperlessDiscount", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("BasicPolicy.PaymentOptionsDiscount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Payment Options Discount", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.PaymentOptionsDiscount", paymentOptionDiscount, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("BasicPolicy.MortgageeQuestion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting is there a mortgage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.MortgageeQuestion", mortgage, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("BasicPolicy.ProtectiveDevices"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protective Devices", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.ProtectiveDevices", protectiveDevicesDiscount, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("BasicPolicy.RoofYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("BasicPolicy.RoofYear", roofYear, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                // After selecting Impact resistant mat in policy page, hail resistant checkbox goes disable and checks automatically.
                // Hence if any reports check box should be clicked after ResistanctMat

                if (browser.CheckBoxByIdExists("BasicPolicy.HailResistant") && hailResistantRoofDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof Discount", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("BasicPolicy.HailResistant", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                // The save is followed by a three-tick pause before Next is clicked below.
                if (browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
            }
            // This part runs on every visit, so an unattended rescan of the Policy page clicks
            // Next again without refilling anything.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Policy Page Complete. Clicked Next Page", LogFileName, false);
                if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Page Complete.  Verify Entries and Click Next Page", LogFileName, true);
            }
            DateTime timer;
            timer = DateTime.Now;
            // The Next click is repeated every 10 seconds while unattended. Errors are checked
            // with the Policy rule set, which tolerates the risk-state message.
            while (browser.SelectListByIdExists("Insured.EntityTypeCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors("Policy");
                if (handsFree && CF.ElapsedTime(timer) > 10)
                {
                    timer = DateTime.Now;
                    infoBox.Update(browser.SafehWnd(), "Policy Page Complete. Clicked Next Page Again", LogFileName, false);
                    if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
            }
            
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Enters and verifies the risk address, fills the building details the form shows, and
        /// then saves and moves on. The save, the Next click and the error loop run on every visit,
        /// not only the first.
        /// </summary>
        private string DwellingPage()
        {
            // web API is very sensitive one -- do not change the steps and sequence
            infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName, false);
            if (!DwellingPageVisited)
            {
                DwellingPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName, false);
                // Each address part comes from the parsed risk address. The optional parts are
                // typed only when they are present.
                if (browser.TextBoxByIdSetValue("RiskLookupAddr.PrimaryNumber", strAddress.StreetNumber, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                if (!String.IsNullOrWhiteSpace(strAddress.PreStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pre Street Direction", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("RiskLookupAddr.PreDirectional", strAddress.PreStreetDirection, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("RiskLookupAddr.StreetName", strAddress.StreetName, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                if (!String.IsNullOrWhiteSpace(strAddress.StreetType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Suffix", LogFileName, false);
                    // The street type is passed through CF.MakeFirstLetterCapital before the
                    // suffix list is matched.
                    if (browser.SelectListByIdSetBySelection("RiskLookupAddr.Suffix", CF.MakeFirstLetterCapital(strAddress.StreetType), "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrWhiteSpace(strAddress.PostStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("RiskLookupAddr.PostDirectional", strAddress.PostStreetDirection, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                // A second address line is entered as a Unit designator, with the line itself as
                // the unit number.
                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("RiskLookupAddr.SecondaryDesignator", "Unit", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("RiskLookupAddr.SecondaryNumber", ho.Address2, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("RiskLookupAddr.City", ho.City, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("RiskLookupAddr.StateProvCd", CF.GetStateFromAbrev(ho.State), "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("RiskLookupAddr.PostalCode", ho.Zip, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName, false);

                // After the verify click and a two-tick pause, the county is checked before
                // waiting for the status image.
                if (browser.ImageByIdClick("RiskLookupAddr.addrVerifyImg", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);

                // The county is set only when address verification did not fill it.
                if (browser.SelectListByIdGetSelection("RiskLookupAddr.County").Contains("Select"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("RiskLookupAddr.County", ho.County, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }

                DateTime t;
                bool validationError = false;
                t = DateTime.Now;
                while (browser.GETURL().Contains("natlloydscorp.com") && !browser.ImageByIdExists("RiskLookupAddr.verifyStatusImg") && CF.ElapsedTime(t) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                if (browser is AutomateChrome _chrome)
                {
                    try
                    {
                        var images = _chrome._driver.FindElements(OpenQA.Selenium.By.XPath("//img[@id=\"RiskLookupAddr.verifyStatusImg\"]"));
                        if (images.Count > 0)
                        {
                            if (images[0].GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                validationError = true;
                        }
                    }
                    catch
                    {
                    }
                }

                // This is handled as on the Policy page: a zero quote, then either save, sign-out
                // and close, or a prompt and a five-tick pause.
                if (validationError)
                {
                    infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Address", LogFileName, false);
                    CreateZeroQuote("Carrier unable to Validate Address");
                    if (handsFree)
                    {
                        valid = false;
                        result = "Address Validation Error";
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                        browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick");
                        CF.WaitUsingTicks(3);
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        browser.Close();

                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close American Integrity site to continue with next quote", LogFileName, true);
                    CF.WaitUsingTicks(5);
                }
                // Length and width appear only for mobile homes. They come from the mobile home
                // record and may be null.
                if (browser.TextBoxByIdExists("Building.Length"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.Length", mhLength, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.Width"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.Width", mhWidth, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.SqFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                    // Square feet and year built are typed as they are stored on the policy.
                    if (browser.TextBoxByIdSetValue("Building.SqFt", ho.SquareFeet, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.RoofCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.RoofCd", roofMaterial, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.YearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.YearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.ConstructionCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.ConstructionCd", construction, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.FoundationType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.FoundationType", foundation, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // The fire hydrant and protection class are left alone when the portal has already
                // filled them.
                if (browser.SelectListByIdExists("Building.DistanceToFireHydrant", LogFileName) && browser.SelectListByIdGetSelection("Building.DistanceToFireHydrant") == "Select...")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.DistanceToFireHydrant", fireHydrant, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.ProtectionClass", LogFileName) && browser.SelectListByIdGetSelection("Building.ProtectionClass") == "Select..." && !string.IsNullOrWhiteSpace(protectionClass))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.ProtectionClass", protectionClass, "Highlight", "NoRegEx", "Change") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // The roof year box can appear here instead of on the Policy page, so both pages
                // test for it.
                if (browser.TextBoxByIdExists("Building.RoofYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.RoofYear", roofYear, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Protective devices are set again here when the form shows the list on this page.
                if (browser.SelectListByIdExists("Building.ProtectiveDevices"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protective Devices", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.ProtectiveDevices", protectiveDevicesDiscount, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // These last three values come from the risk or the mobile home record.
                // mhParkWithManySpaces and mhSubdivision are null when no mobile home record was
                // found.
                if (browser.SelectListByIdExists("Building.CityLimits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.CityLimits", withinCityLimits, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.ParkWithManySpaces"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Park With Many Spaces", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.ParkWithManySpaces", mhParkWithManySpaces, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.InManufacturedHomeSubdivision"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Manufacture Home Subdivision", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.InManufacturedHomeSubdivision", mhSubdivision, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
            }
            // The save and the Next click sit outside the visited block, so each rescan of this
            // page saves again before moving on.
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
            // Some forms show SaveSingleRisk instead of Save.
            if (browser.LinkByIdExists("SaveSingleRisk"))
            {
                if (browser.LinkByIdClick("SaveSingleRisk", "Highlight", "NoRegEx", "RealClick") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
            }
            else
            {
                if (browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
            }
            // The save can raise an address confirmation dialog. Dismissing it here lets warnings
            // be read before the page moves on.
            CF.WaitUsingTicks(8);
            // Address Verified - Dialog box shows up  
            // button name is OK. click Enter / OK through IE automation
            // Doing at this place helps quick track warnings and continue
            if (browser.DialogBoxExist("Message from webpage"))
            {
                // The dialog is checked again right before closing it, so the close runs only if
                // the dialog is still open.
                Logging.writeLog("Clicked OK using Dialog Automation", LogFileName);
                if (browser.DialogBoxExist("Message from webpage"))
                    browser.CloseDialogNoTitle();
            }
            // If CheckForErrors has already closed the quote, the user is prompted instead of the
            // code clicking Next.
            if (handsFree && !closed)
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete. Clicked Next Page", LogFileName, false);
                // SaveLoad is clicked instead of NextPage when it is present. The retry in the
                // loop below always clicks NextPage.
                if (browser.LinkByIdExists("SaveLoad"))
                {
                    if (browser.LinkByIdClick("SaveLoad", "Highlight", "NoRegEx", "RealClick") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete.  Verify Entries and Click Next Page", LogFileName, true);
            }

            DateTime timer;
            timer = DateTime.Now;
            // The Coverages page also has square footage, so the page is known to have moved on
            // once AllPerilDed appears.
            while (browser.TextBoxByIdExists("Building.SqFt") && !browser.SelectListByIdExists("Building.AllPerilDed") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Once a blocking error has closed the quote, error checks stop, but the loop
                // keeps waiting for the page to change or quoting to stop.
                if (!closed)
                    CheckForErrors();
                // Unattended runs click Next again every 10 seconds while the Dwelling page
                // remains.
                if (handsFree && CF.ElapsedTime(timer) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next Page Again", LogFileName, false);
                    if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    timer = DateTime.Now;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// There is no visited flag here, so each scan of this page repeats the wind check, the
        /// package choice and the package click.
        /// </summary>
        private string PackagesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Packages Page", LogFileName, false);
            // The check on addDesc keeps "Wind Excluded" and the exclusion message from being
            // added twice if the page is scanned again.
            if (browser.TableCellByTextExists("A windstorm, Hurricane and Hail Exclusion Form will be attached.") && (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("Wind Excluded")))
            {
                addDesc += " Wind Excluded.";
                pqMessages = pqMessages + Environment.NewLine + "A windstorm, Hurricane and Hail Exclusion Form will be attached." + Environment.NewLine;
            }
            // An empty package default asks the user when guided and uses Silver when unattended.
            if (String.IsNullOrWhiteSpace(package))
            {
                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Please select package to continue the quote", LogFileName, true);
                    SetCoordinates();
                    // The picker opens at the computed coordinates with Silver preselected.
                    // Whatever text it holds when it closes becomes the package.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Please Select Package";
                    CB.cboComboBox.DataSource = new List<string>() { "Silver", "Gold", "Platinum" };
                    CB.lblEntry.Text = "Package";
                    CB.cboComboBox.SelectedItem = "Silver";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    package = CB.cboComboBox.Text;
                }
                else
                {
                    package = "Silver";
                }
            }
            // Only Chrome runs the package click. On other browsers the method goes straight to
            // the wait loop.
            if (browser is AutomateChrome _chrome)
            {
                try
                {
                    // The three matching links are taken in page order as Silver, Gold and
                    // Platinum. If the list is shorter or the lookup throws, the catch clicks the
                    // first LinkedQuote_2 by id instead.
                    var elements = _chrome.FindElementsByXPath("//a[@id=\"LinkedQuote_2\"][@class=\"actionLinkUpdate\"]");
                    // Package names map to link positions 0, 1 and 2. An empty or unknown name
                    // falls to 0, which is Silver.
                    int index = 0;
                    switch (package)
                    {
                        case "":
                        case "Silver":
                            index = 0;
                            break;
                        case "Gold":
                            index = 1;
                            break;
                        case "Platinum":
                            index = 2;
                            break;
                        default:
                            index = 0;
                            break;
                    }
                    // The description names the package here. RunPackages later replaces this text
                    // when it moves on to Gold and Platinum.
                    addDesc += " Quote includes " + package + " Package.";
                    var element = elements[index];
                    element.Click();
                }
                catch
                {
                    browser.LinkByIdClick("LinkedQuote_2");
                }
            }
            // Waits until the package link is gone or the Coverages page has loaded.
            while (browser.LinkByIdExists("LinkedQuote_2") && !browser.SelectListByIdExists("Building.AllPerilDed") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Fills coverages once per visited flag, clicks Next when unattended, and then stays in a
        /// loop that corrects a too-high Coverage A and checks errors. RunPackages calls it
        /// directly after clearing the flag, so each package is refilled.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;
                if (browser.SelectListByIdExists("Building.CoveredPeril"))
                {
                    // DP-3 uses the Fire and Extended peril. Other forms use Comprehensive.
                    // Changing the peril reloads the page, so the code waits before the next
                    // field.
                    if (ho.FormType.Contains("DP-3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Covered Peril", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Building.CoveredPeril", "Fire & Extended Coverage", "Highlight", "NoRegEx", "DispatchChange") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Covered Peril", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Building.CoveredPeril", "Comprehensive Perils", "Highlight", "NoRegEx", "DispatchChange") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                    }
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }
                // Loss settlement is selected from the value chosen by building age in
                // CarrierSpecificTranslator.
                if (browser.SelectListByIdExists("Building.LossSettlement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Settlement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.LossSettlement", replacementCost, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // The AOP deductible is set before wind, with a pause and a page-complete wait
                // after it.
                if (browser.SelectListByIdExists("Building.AllPerilDed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Peril Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.AllPerilDed", aopDeductible, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }
                if (browser.SelectListByIdExists("Building.Wind"))
                {

                    // A disabled wind list means the portal has excluded wind. That is noted in
                    // the description instead.
                    if (!browser.SelectListByIdIsDisabled("Building.Wind"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Building.Wind", windHailDeductible, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        browser.WaitForComplete(10);
                    }
                    else
                    {
                        if (browser.TableCellByTextExists("A windstorm, Hurricane and Hail Exclusion Form will be attached."))
                        {
                            addDesc += " Wind Excluded.";
                            pqMessages = pqMessages + Environment.NewLine + "A windstorm, Hurricane and Hail Exclusion Form will be attached." + Environment.NewLine;
                        }
                    }


                }
                CF.WaitUsingTicks(2);
                if (ho.RCE && browser.TextBoxByIdExists("Building.CovALimit"))
                {
                    // With RCE on, the portal's own Coverage A replaces the client's value unless
                    // it reads "0". The percent-based B, C and D are then derived from it.
                    string newCov = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Building.CovALimit"));
                    if (newCov != "0")
                    {
                        coverageA = newCov;
                        SetCoverageAmounts();
                    }
                }
                // Coverage A is entered here. It uses the portal's RCE value when that replaced
                // the client's amount above.
                if (browser.TextBoxByIdExists("Building.CovALimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.CovBLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovBLimit", coverageB, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.CovCLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovCLimit", coverageC, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Building.CovDLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovDLimit", coverageD, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Forms that show ALE or CPL instead of D or E take the same Coverage D or E
                // values.
                if (browser.TextBoxByIdExists("Building.ALELimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.ALELimit", coverageD, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.CovELimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.CovELimit", coverageE, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("Building.CPLLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.CPLLimit", coverageE, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Coverage F is set only when its list is present and enabled.
                if (browser.SelectListByIdExists("Building.CovFLimit") && !browser.SelectListByIdIsDisabled("Building.CovFLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.CovFLimit", coverageF, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // A windstorm exclusion is checked only when the client excluded wind and the box
                // can be changed.
                if (ho.WindHailDeductible == "Excluded" && browser.CheckBoxByIdExists("Building.WindstormExclusion") && !browser.CheckBoxByIdIsDisabled("Building.WindstormExclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Exclusion", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.WindstormExclusion", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (ho.underwriting.Trampoline && browser.CheckBoxByIdExists("Building.TrampolineExclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoling Exclusion", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.TrampolineExclusion", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // Water backup is skipped when it was not requested, because its value is then
                // blank.
                if (!String.IsNullOrWhiteSpace(waterBackup) && browser.SelectListByIdExists("Building.WaterBackUp"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Back-Up and Sump Discharge or Overflow", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.WaterBackUp", waterBackup, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                // The ACV roof choice is noted in both the description and the messages before the
                // box is ticked.
                if (ho.RoofLossSettlement == "Actual Cash Value" && browser.CheckBoxByIdExists("Building.ACVRoofLossSettlement"))
                {
                    addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Loss Settlement Actual Cash Value", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.ACVRoofLossSettlement", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (lawOrdinance && browser.CheckBoxByIdExists("Building.BuildingOrdinanceInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Ordinance", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.BuildingOrdinanceInd", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (ho.DogLiability && browser.SelectListByIdExists("Building.AnimalLiability"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.AnimalLiability", animalLiability, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (ho.OptionalPersonalPropertyReplacementCost && browser.CheckBoxByIdExists("Building.RCVPersonalProperty"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting RCV Personal Property", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.RCVPersonalProperty", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
                if (ho.WoodBurningStove && browser.CheckBoxByIdExists("Building.WoodstoveInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Building.WoodstoveInd", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                        return "Closed Unexpectedly";
                }
            }
            // This Next click is outside the visited block, so it also runs when RunPackages calls
            // this method for Gold and Platinum.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete. Clicked Next Page", LogFileName, false);
                if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Coverages Page Complete.  Verify Entries and Click Next Page", LogFileName, true);
            }
            // The loop stays on this page while AllPerilDed exists. It corrects a too-high
            // Coverage A and watches for blocking errors.
            while (browser.SelectListByIdExists("Building.AllPerilDed") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // FieldConstraintError holds the portal's limit message when a coverage is out of
                // range. Only the maximum-value message is acted on here.
                string Error1 = browser.DivByIdGetText("FieldConstraintError");
                if (!string.IsNullOrWhiteSpace(Error1))
                {
                    if (Error1.Contains("greater than maximum value"))
                    {
                        // This acts only when the error names the Coverage A just entered. The
                        // limit is taken from the digits after "value of". For example, "…600000
                        // is greater than maximum value of 500000" sets coverageA to "500000". B,
                        // C and D are then recalculated and re-entered before clicking Next again.
                        if (CF.GetNumbersOnly(Error1).Contains(coverageA))
                        {
                            coverageA = CF.GetNumbersOnly(Error1.Substring(Error1.IndexOf("value of")));
                            addDesc += "Coverage A reduced to max of " + coverageA;
                            SetCoverageAmounts();
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A Again", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdExists("Building.CovBLimit"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("Building.CovBLimit", coverageB, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                    return "Closed Unexpectedly";
                            }
                            if (browser.TextBoxByIdExists("Building.CovCLimit"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("Building.CovCLimit", coverageC, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                    return "Closed Unexpectedly";
                            }
                            if (browser.TextBoxByIdExists("Building.CovDLimit"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("Building.CovDLimit", coverageD, "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                    return "Closed Unexpectedly";
                            }
                            infoBox.Update(browser.SafehWnd(), "Clicked Next Page Again", LogFileName, false);
                            if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == AutomateIE.NoPage)
                                return "Closed Unexpectedly";
                        }
                    }
                }
                // Errors are checked every tick, after any Coverage A correction.
                CheckForErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Called after coverageA changes, by the RCE step and by the maximum-value correction. B,
        /// C and D then follow the new Coverage A when they were entered as percents.
        /// </summary>
        private void SetCoverageAmounts()
        {
            // A stored percent other than "Custom" recomputes the limit from the current Coverage
            // A. An empty percent or "Custom" keeps the stored dollar amount. Coverage B uses the
            // Coverage C percent helper.
            if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom")
                coverageB = CF.GetCoverageCByPercent(coverageA, ho.CoverageBPercent);
            else
                coverageB = ho.CoverageB;
            if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
            else
                coverageC = ho.CoverageC;
            if (!string.IsNullOrEmpty(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom")
                coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
            else
                coverageD = ho.CoverageD;
        }

        /// <summary>
        /// Records the premium, then closes the session, runs the extra packages, or waits on the
        /// page. It returns result, which failure paths set to values such as "No Premium" or
        /// "Capacity closed".
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            // SaveQuote records the premium before the package runs or the sign-out.
            SaveQuote();
            if (handsFree)
            {
                // Without extra packages, an unattended run saves the quote in the portal, signs
                // out and closes.
                if (!runWithPackage)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                    browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick");
                    CF.WaitUsingTicks(3);
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    browser.Close();
                }
                else
                {
                    // The Silver quote was already saved by SaveQuote above. RunPackages adds Gold
                    // and Platinum before the session is closed.
                    RunPackages();
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    // After the packages, the method returns here with valid set to false,
                    // skipping the sign-out wait and the premium loop below.
                    valid = false;
                    return "";
                }
                // When unattended, this waits until the window has left the portal after sign-out.
                while (browser.GETURL().ToLower().Contains("natlloydscorp.com"))
                    CF.WaitUsingTicks(1);
            }
            DateTime t = DateTime.Now;
            // Guided runs stay here while the pay plan options remain, so the user can change
            // coverages and have a new premium recorded.
            while (browser.RadioButtonByNameExists("BasicPolicy.PayPlanCd") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                // When unattended, the browser is closed after 20 seconds on the Premium page.
                if (handsFree && CF.ElapsedTime(t) > 20)
                {
                    try
                    {
                        // Close failures are ignored. The loop continues until the pay plan
                        // options vanish, the premium changes, or quoting is stopped.
                        browser.Close();
                    }
                    catch
                    {
                    }
                }
                // The wait ends once the premium changes from the one already recorded, for
                // example after the user edits coverages.
                string newWo = CF.GetNumbersAndDecimalOnly(browser.TableCellByIdGetText("TotalPolicyPremium"));
                if (newWo != wo && newWo != "0" && newWo != "0.00")
                {
                    break;
                }

            }
           
            return result;
        }
        /// <summary>
        /// Reads the total premium. When it is new and non-zero, the method gathers coverages,
        /// reads the quote number and creates a quote. A zero premium instead triggers the error
        /// checks and the no-premium handling.
        /// </summary>
        private void SaveQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            // CF.GetNumbersAndDecimalOnly strips the display text before it is compared with wo.
            string newWo = CF.GetNumbersAndDecimalOnly(browser.TableCellByIdGetText("TotalPolicyPremium"));

            // A premium is recorded only when it is non-zero and differs from the last recorded
            // one. This stops repeated calls on the same page from creating duplicate quotes. It
            // is also how each package run is told apart.
            if (newWo != "0" && newWo != "0.00" && newWo != wo)
            {
                wo = newWo;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                // Coverages are read from the summary before CreateQuote, so PQ carries the
                // portal's actual limits.
                GetCurrentCoverages();
                
                // The quote number is read from the summary cell after the coverages have been
                // gathered.
                string QuoteId = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");
                // The quote number can read "Failed" while the page updates. It is retried once,
                // and left empty if it still fails.
                if (QuoteId == "Failed")
                {
                    
                    CF.WaitUsingTicks(1);
                    QuoteId = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");
                    if (QuoteId == "Failed")
                    {
                        QuoteId = "";
                    }
                    
                }
                PQ.PolicyId = QuoteId;
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // This relies on PackagesPage having written "Silver" into addDesc. Client
                    // liability of $100,000 or $0 gets the note about the Silver limit.
                    if (!string.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Silver") && (ho.CoverageE=="$100,000" || ho.CoverageE == "$0"))
                        pqMessages = pqMessages + "Silver Package Coverage E limited to 200K only" + Environment.NewLine;
                    CreateQuote();
                }
                else
                {
                    // Guided runs show a prompt before CreateQuote and a closing instruction after
                    // it.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Close American Integrity site to continue with next quote", LogFileName, true);
                }
            }
            else if (newWo == "0" || newWo == "0.00")
            {
                // The error cells are checked first, before the no-premium handling runs.
                CheckForErrors();
                if (handsFree)
                {
                    valid = false;
                    CreateZeroQuote("No Premium Calculated");
                    result = "No Premium";
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                    browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick");
                    CF.WaitUsingTicks(3);
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "No Premium Calculated. Fix any Errors or Close American Integrity site to continue with next quote", LogFileName, true);
                }
            }
        }

        /// <summary>
        /// Quotes Gold and Platinum after Silver. Each package is opened, its Coverages page is
        /// refilled, and its premium is saved. SaveQuote creates a quote only when the premium
        /// differs from the last one recorded, so a package priced the same as the previous one is
        /// not saved again.
        /// </summary>
        private string RunPackages()
        {
            package = "Gold";
            // This rewrites the "Quote includes Silver Package." text appended in PackagesPage.
            // The Platinum step below depends on this text now reading Gold.
            addDesc = addDesc.Replace("Silver Package", "Gold Package");
            infoBox.Update(browser.SafehWnd(), "Running Gold Package", LogFileName, false);
            // LinkedQuote_1 opens the Gold quote and LinkedQuote_2 opens Platinum.
            // CoveragesPageVisited is cleared so CoveragesPage fills the fields again for each
            // package.
            browser.LinkByIdClick("LinkedQuote_1", "Highlight", "NoRegEx", "RealClick");
            CoveragesPageVisited = false;
            CoveragesPage();
            CF.WaitUsingTicks(2);
            browser.WaitForComplete(10);
            SaveQuote();


            package = "Platinum";
            // The same replacement moves the description text from Gold to Platinum.
            addDesc = addDesc.Replace("Gold Package", "Platinum Package");
            infoBox.Update(browser.SafehWnd(), "Running Platinum Package", LogFileName, false);
            browser.LinkByIdClick("LinkedQuote_2", "Highlight", "NoRegEx", "RealClick");
            CoveragesPageVisited = false;
            CoveragesPage();
            CF.WaitUsingTicks(2);
            browser.WaitForComplete(10);
            SaveQuote();
            
            
          
            // A final pause and a page-complete wait follow the Platinum save, before the flag is
            // cleared.
            CF.WaitUsingTicks(2);
            browser.WaitForComplete(10);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            // Clearing the flag keeps later passes from running the extra packages a second time.
            runWithPackage = false;
            return "";
        }


        /// <summary>
        /// Reads the warning cell once, then checks the error cell and the error divs. A message
        /// not on the allowed list creates a zero quote and, when unattended, saves, signs out and
        /// closes. Page set to "Policy" adds the risk-state allowance.
        /// </summary>
        private void CheckForErrors(string Page = "")
        {
            // try and catching errors to return to QR for negotiating on errors
            string Temp = "";
            // The warning cell is read only once per run. After the first non-empty warning, later
            // calls skip to the error checks.
            if (!warning)
            {
                try
                {
                    if (browser.TableCellByIdExists("WarningIssues"))
                    {
                        // The warning text is kept in warningMsg so the checks below can sort it.
                        warningMsg = browser.TableCellByIdGetText("WarningIssues");
                        if (!String.IsNullOrWhiteSpace(warningMsg) && warningMsg != "Failed")
                        {
                            warning = true;
                            // An ineligibility warning is passed on as the error text. The error
                            // section then closes the quote with it.
                            if (warningMsg.Contains("ineligible for coverage") || warningMsg.Contains("inelegible for coverage"))
                            {
                                Temp = warningMsg;
                            }
                            else
                            {
                                // Warnings are sorted three ways. A no-hit consumer report goes to
                                // the messages. The wind exclusion notice goes to the messages and
                                // also tags the description. Anything else is appended to the
                                // description. "fix..." is removed from the text in each case.
                                if (warningMsg.Contains("The Consumer Report ordered returned a NO HIT"))
                                {
                                    pqMessages = pqMessages + Environment.NewLine + warningMsg.Replace("fix...", "") + Environment.NewLine;
                                }
                                else if (warningMsg.Contains("A windstorm, Hurricane and Hail Exclusion Form will be attached"))
                                {
                                    addDesc += "Wind Excluded";
                                    pqMessages = pqMessages + Environment.NewLine + warningMsg.Replace("fix...", "") + Environment.NewLine;
                                }
                                else
                                {
                                    addDesc += warningMsg.Replace("fix...", "");
                                }
                            }


                        }

                    }
                }
                catch
                {
                }
            }
            // closed makes sure a fatal error creates only one zero quote and one sign-out.
            if (!closed)
            {
                try
                {

                    // An ineligibility warning already in Temp is kept ahead of the error cell.
                    if (string.IsNullOrWhiteSpace(Temp))
                        Temp = browser.TableCellByIdGetText("ErrorIssues");
                    // A read that returns "Failed" is treated as no text.
                    if (Temp == "Failed")
                        Temp = "";

                    // "Confirm Selections" is treated like no error, so a more specific message
                    // from the error div or missing-field div can replace it.
                    if (browser.DivByClassExists("error_content_right") && (string.IsNullOrWhiteSpace(Temp) || Temp.Contains("Confirm Selections")))
                        Temp = browser.DivByClassGetText("error_content_right");

                    if (browser.DivByIdExists("MissingFieldError") && (string.IsNullOrWhiteSpace(Temp) || Temp.Contains("Confirm Selections")))
                        Temp = browser.DivByIdGetText("MissingFieldError");


                    // The generic missing-information message is extended with the text of the
                    // first visible label shown in red. Chrome reports computed colours in the
                    // rgba form compared here. On other browsers op stays "" and the text ends
                    // with ": ".
                    if (Temp == "Missing Required Information") 
                    {
                        string op = "";
                        if (browser is AutomateChrome _chrome)
                        {
                            try
                            {
                                // Every label is scanned in page order, and the first displayed
                                // one whose colour is pure red is used.
                                var elements = _chrome._driver.FindElements(OpenQA.Selenium.By.XPath("//label"));
                                if (elements.Count > 0)
                                {
                                    foreach (var element in elements)
                                    {
                                        if (element.Displayed)
                                        {
                                            var color = element.GetCssValue("color");
                                            if (color == "rgba(255, 0, 0, 1)")
                                            {
                                                op = element.Text;
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                            catch
                            {
                            }
                        }
                        // Example: a red label reading "Roof Year" turns the text into "Missing
                        // Required Information: Roof Year". That text is not on the allowed list
                        // below, so it closes the quote.
                        Temp = Temp + ": " + op;
                    }



                    // These messages appear during normal page flow and must not end the quote.
                    // The risk-state message is ignored only on the Policy page.
                    if (!String.IsNullOrWhiteSpace(Temp) && Temp != "Failed" && !Temp.Contains("Square Feet was not found and must be manually entered and saved.") && !Temp.Contains("Dwelling Limit is required") && !Temp.Contains("Confirm Selections") && !Temp.Contains("Insurance Score must be requested") && !Temp.Contains("Recalculate RCE and Save Required") && (Page == "Policy" ? !Temp.Contains("Risk State must be the same as Product State") : true))
                    {
                        // Line breaks become ". ", so the message fits on one line in the zero
                        // quote and the info box.
                        Temp = Temp.Replace("\r\n", ". ");
                        closed = true;
                        infoBox.Update(browser.SafehWnd(), Temp, LogFileName, false);
                        CreateZeroQuote(Temp);
                        if (handsFree)
                        {
                            valid = false;
                            // "No licensed product" is reported as a licensing result. Every other
                            // blocking error is reported as capacity closed.
                            if (Temp.Contains("No licensed product")) result = "Producer not licensed"; else result = "Capacity closed";
                            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
                            browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick");
                            CF.WaitUsingTicks(3);
                            browser.LinkByIdClick("SignOut", "NoWait");
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage"))  browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(1);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify and update information or Close American Integrity site to continue with next quote", LogFileName, true);
                            // Guided runs show the message, pause eight ticks and then return to
                            // the calling loop.
                            CF.WaitUsingTicks(8);
                        }
                    }
                }
                catch
                {
                }
            }
           
            
        }

        /// <summary>
        /// Fills the saved quote's coverage limits from the portal summary table on Chrome, then
        /// copies the deductibles. Row and table failures are swallowed, so whatever was read
        /// before a failure is kept.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                if (browser is AutomateChrome _chrome)
                {
                    try
                    {
                        // The summary table with id rowRisk0 is read row by row, and the text of
                        // each row is matched against the coverage names.
                        var table = _chrome._driver.FindElement(OpenQA.Selenium.By.XPath("//table[@id=\"rowRisk0\"]"));
                        var rows = table.FindElements(OpenQA.Selenium.By.XPath(".//tr"));
                        foreach (var row in rows)
                        {
                            try
                            {
                                string text = row.Text;
                                if (!string.IsNullOrWhiteSpace(text))
                                {
                                    string upper = text.ToUpper();
                                    // Flood rows also contain "A - DWELLING" and must not
                                    // overwrite the dwelling limit. The else-if order means each
                                    // row sets at most one coverage.
                                    if (upper.Contains("A - DWELLING") && !upper.Contains("FLOOD"))
                                        PQ.CoverageA = GetCoverageAmount(text);
                                    else if (upper.Contains("B - OTHER STRUCTURES") || upper.Contains("ADJACENT STRUCTURES"))
                                        PQ.CoverageB = GetCoverageAmount(text);
                                    else if (upper.Contains("C - PERSONAL PROPERTY") || upper.Contains("C-CONTENTS") || upper.Contains("PERSONAL EFFECTS/CONTENTS"))
                                        PQ.CoverageC = GetCoverageAmount(text);
                                    else if (upper.Contains("D - LOSS OF USE") || upper.Contains("D - FAIR RENTAL VALUE") || upper.Contains("ADDITIONAL LIVING EXPENSE"))
                                        PQ.CoverageD = GetCoverageAmount(text);
                                    else if (upper.Contains("E - PERSONAL LIABILITY") || upper.Contains("CPL - OWNER LIABILITY") || upper.Contains("CPL LIABILITY"))
                                        PQ.CoverageE = GetCoverageAmount(text);
                                    else if (upper.Contains("F - MEDICAL PAYMENTS TO OTHERS") || upper.Contains("M - MEDICAL PAYMENTS TO OTHERS") || upper.Contains("MEDICAL PAYMENTS"))
                                        PQ.CoverageF = GetCoverageAmount(text);
                                    else if (upper.Contains("REPLACEMENT COST"))
                                        PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // The effective date is set inside the outer try but after the Chrome block, so it
                // is set on every browser.
                PQ.EffectiveDate = policyEffectiveDate;
            }
            catch
            {
            }
            // The deductibles come from the translated values, not from the page. They are then
            // formatted with DeductibleFormatter.
            PQ.AllOtherPerils = aopDeductible;
            PQ.WindHailDeductible = windHailDeductible;
            PQ.HaveWindMit = ho.HaveWindMitForm; 
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        string GetCoverageAmount(string Text)
        {
            // Rows come in two text shapes. Rows with line breaks are tab-separated, so tabs
            // become '*' and the split is on '*'. Other rows split on '$'. For example, "C -
            // PERSONAL PROPERTY $150,000.00" gives "150,000.00", then ".00" is removed, leaving
            // "150000". A row with no separator returns "".
            string[] amountSplit = Text.Contains("\r\n") ? Text.Replace("\r\n", "").Replace("\t", "*").Split('*') : Text.Split('$');
            // Only the piece after the first separator is used. Example: "X\r\n\t$2,500.00" drops
            // the line break to become "X\t$2,500.00", then "X*$2,500.00". That yields
            // "$2,500.00", which becomes "$2,500" before the digit cleanup.
            if (amountSplit.Length >= 2)
                return CF.GetNumbersOnlyOrReturnEmpty(amountSplit[1].Trim().Replace(".00", ""));
            else
                return "";
        }
        /// <summary>
        /// All business entity kinds map to one portal choice. Unknown values map to Individual.
        /// </summary>
        string GetEntityType(string Submitted)
        {
            // Matching is exact. Individual and unknown values both return Individual, which the
            // translator may later upgrade to Joint.
            switch (Submitted)
            {
                case "Individual":
                    return "Individual";
                case "Corporation":
                case "Entity":
                case "Estate":
                case "INC":
                case "LLC":
                case "Trust":
                    return "Estate, Trust, or LLC";
                default:
                    return "Individual";
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive. A null or unlisted status falls to the default
        /// case.
        /// </summary>
        string GetMaritalStatus(string Submitted)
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
                    // The portal is given "Unknown" for Separated and for any unlisted status.
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// All three homeowners forms open the Homeowners product, both dwelling forms open
        /// Dwelling, and the mobile home form opens Mobile Home. The case strings must match the
        /// form type exactly.
        /// </summary>
        string GetFormTypeLink(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-6: Condo Owners Policy":
                    HO = true;
                    return "Homeowners";
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    DP = true;
                    return "Dwelling";
                case "MHO: Mobile Home Owners Policy":
                    MH = true;
                    return "Mobile Home";
                default:
                    return Submitted;
            }
        }

        /// <summary>
        /// Only "None" answers No. Blank, null and unlisted locations answer Yes, as Park and
        /// Subdivision do.
        /// </summary>
        string GetMobileHomePark(string Submitted)
        {
            switch (Submitted)
            {
                case "Park":
                case "Subdivision":
                    return "Yes";
                case "None":
                    return "No";
                default:
                    return "Yes";
            }
        }
        string GetUsageType(string Submitted)
        {
            // Mobile home rentals map to "Renters", and other forms map them to "LandLord". Vacant
            // maps to Vacant only for mobile homes.
            if (ho.FormType.Contains("MHO"))
            {
                // Example: a Vacant MHO risk maps to "Vacant", while a Vacant HO-3 risk maps to
                // "Owner".
                switch (Submitted)
                {
                    case "Primary":
                    case "Secondary":
                        return "Owner";
                    case "Seasonal":
                        return "Seasonal";
                    case "Rental":
                        return "Renters";
                    case "Vacant":
                        return "Vacant";
                    default:
                        return "Owner";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Primary":
                    case "Secondary":
                        return "Owner";
                    case "Seasonal":
                        return "Seasonal";
                    case "Rental":
                        return "LandLord";
                    case "Vacant":
                        return "Owner";
                    default:
                        return "Owner";
                }
            }
        }
        /// <summary>
        /// Unlisted values, including null, map to Frame. The mixed cases map a sub-field of the
        /// policy instead of the value passed in.
        /// </summary>
        string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior": //Concrete Slab, cinder block, balm construction
                    return "Brick";
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick Veneer";
                case "Logs":
                case "Asbestos":
                    return "Frame";
                // Mixed construction uses the client's frame or masonry sub-field, which is mapped
                // again through this same method.
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Example: "Masonry 75% - Frame 25%" with a masonry sub-field of "Solid Brick"
                    // returns "Brick". Both 50/50 and 67/33 read the frame sub-field instead.
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "Frame";
            }
        }
        /// <summary>
        /// Unlisted or null foundations default to Slab-on-ground, the same as "Slab".
        /// </summary>
        string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab-on-ground";
                case "Open Foundation":
                    return "Open";
                // Partial crawl spaces map to "", so that empty text is what gets selected.
                case "Crawl Space (25%)":
                    return "";
                case "Crawl Space (50%)":
                    return "";
                case "Crawl Space (100%)":
                    return "Crawl Space";
                case "Piers (elevated)":
                    return "Piers/Open-not enclosed";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab-on-ground";
            }
        }
        /// <summary>
        /// Several inputs share targets. The tile kinds become Concrete Tile, and both poured
        /// concrete entries become Asphalt Rolled.
        /// </summary>
        string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                // Unlisted and Other roof materials fall back to Comp/Shingle.
                case "Asphalt Shingle":
                    return "Comp/Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Asphalt Rolled";
                case "Wood Shingle":
                    return "Wood";
                case "Composite Shingle":
                    return "Comp/Shingle";
                case "Architectural Shingles":
                    return "Asphalt Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Concrete Tile";
                case "Metal":
                    return "Metal - Steel";
                case "Tar and Gravel":
                    return "Tar and Gravel";
                case "Poured Concrete":
                    return "Asphalt Rolled";
                case "Rubber":
                    return "Comp/Shingle";
                case "Other":
                default:
                    return "Comp/Shingle";
            }
        }
        string GetCoverageE(string Submitted)
        {
            if (ho.FormType.Contains("HO-3"))
            {
                switch (Submitted)
                {
                    // Liability is snapped to the tiers each form offers. $0 becomes the lowest
                    // tier. Forms other than HO-3, DP-3 and MHO get "", which the portal
                    // will not match.
                    case "$0":
                        return "$25,000";
                    case "$100,000":
                        return "$100,000";
                    case "$200,000":
                    case "$300,000":
                        return "$300,000";
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "$500,000";
                    default:
                        return "$100,000";
                }
            }
            else if (ho.FormType.Contains("DP-3"))
            {
                // DP-3 returns $25,000 for $0 and $100,000 for every other amount, including
                // blank.
                switch (Submitted)
                {
                    case "$0":
                        return "$25,000";
                    case "$100,000":
                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                    default:
                        return "$100,000";
                }
            }
            else if (ho.FormType.Contains("MHO")) 
            {
                // MHO returns $300,000 for anything above $100,000, and $100,000 for $100,000,
                // blank or unlisted values.
                switch (Submitted)
                {
                    case "$0":
                        return "$25,000";
                    case "$100,000":
                        return "$100,000";
                    case "$200,000":
                    case "$300,000":
                    case "$400,000":
                    case "$500,000":
                    case "$1,000,000":
                        return "$300,000";
                    default:
                        return "$100,000";
                }
            }
            return "";
        }
        string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                // Medical payments of $0 become $500. Every other amount becomes $1,000.
                case "$0":
                    return "$500";
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                default:
                    return "$1,000";
            }
        }
        string GetWindHailDeductible(string Submitted, string CovA)
        {
            // Only a value containing "$" is treated as a dollar amount. Percent strings, Excluded
            // and blank go to the switch below.
            if (!String.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                // This converts a dollar wind deductible into a percent of Coverage A, rounded up
                // to the next whole percent and capped at 5. For example, "$2,000" on "200000"
                // gives 1.0, which is "1%". "$5,000" on "200000" gives 2.5, which is "3%". A zero
                // Coverage A makes the double division infinite, which is "5%".
                double deduct = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                // The thresholds use <=, so a result of exactly 2.0 stays "2%" while 2.01 becomes
                // "3%".
                if (deduct <= 1)
                    return "1%";
                else if (deduct <= 2)
                    return "2%";
                else if (deduct <= 3)
                    return "3%";
                else if (deduct <= 4)
                    return "4%";
                else
                    return "5%";
            }
            else
            {
                switch (Submitted)
                {
                    // Excluded maps to "" because wind is instead handled by the exclusion
                    // checkbox on the Coverages page.
                    case "Excluded":
                        return "";
                    case "1%":
                        return "1%";
                    case "2%":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "4%":
                        return "4%";
                    case "5%":
                    case "10%":
                        return "5%";
                    default:
                        // A blank or unlisted wind deductible defaults to 2%.
                        return "2%";
                }
            }
        }
        string GetAOPDeductible(string Submitted)
        {
            // CovA holds the computed dollar deductible, not the Coverage A limit.
            double CovA = 0;
            switch (Submitted)
            {
                case "1%":
                    {
                        if (ho.FormType.Contains("MHO"))
                        {
                            // For mobile homes, 1% is turned into a dollar tier the same way. For
                            // example, 1% of 80000 is 800, which is "$1,000". Other forms pass
                            // "1%" through unchanged.
                            CovA = CF.ConvertStringToDouble(coverageA) * .01;
                            // Example: 1% of 200000 is 2000. That is above 1500, so the result is
                            // "$2,500".
                            if (CovA <= 500) return "$500";
                            else if (CovA <= 1000) return "$1,000";
                            else if (CovA <= 1500) return "$1,500";
                            else return "$2,500";
                        }
                        else
                            return "1%";
                    }
                case "2%":
                case "5%":
                    {
                        // The percent is applied to Coverage A, and the result is snapped up to
                        // the portal's dollar tiers. For example, "2%" of 150000 is 3000, which is
                        // "$2,500". "5%" of 20000 is 1000, which is "$1,000". This reads
                        // coverageA, so coverageA must be assigned before this runs.
                        CovA = (CF.ConvertStringToDouble(coverageA) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100));
                        if (CovA <= 500) return "$500";
                        else if (CovA <= 1000) return "$1,000";
                        else if (CovA <= 1500) return "$1,500";
                        else return "$2,500";
                    }
                // Dollar deductibles snap to tiers. $100 and $250 rise to $500, $5,000 drops to
                // $2,500, and blank or unlisted values become $1,000.
                case "$100":
                case "$250":
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                case "$5,000":
                    return "$2,500";
                default:
                    return "$1,000";
            }
        }
        /// <summary>
        /// Only the two named alarm types map through. Blank or unlisted values count as None in
        /// GetProtectiveDevicesDiscount.
        /// </summary>
        string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Rep to Central Station":
                    return "Central Burglar Alarm";
                case "Local Burglar Alarm":
                    return "Local Burglar Alarm";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// A smoke alarm counts as no fire alarm, so it does not set the protective devices value.
        /// </summary>
        string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                    return "None";
                case "Rep to Central Station":
                    return "Central Fire Alarm";
                case "Local Fire Alarm":
                    return "Local Fire Alarm";
                default:
                    return "None";
            }
        }
        /// <summary>
        /// Partial and full sprinklers keep separate portal values. Anything else is None, which
        /// lets deadbolts be used when there are no alarms either.
        /// </summary>
        string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Partial":
                    return "Sprinklers Partial";
                case "Full":
                    return "Sprinklers Full";
                default:
                    return "None";
            }
        }
        string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                // A blank hydrant distance is treated as within 1000 feet.
                case "":
                case "Within 1000 Feet":
                    return "Yes";
                case "More than 1000 Feet":
                    return "No";
                default:
                    return "Yes";
            }
        }
        bool GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                // Only 25% or 50% turns on the building ordinance box. 10% is treated as no added
                // coverage.
                case "10%":
                    return false;
                case "25%":
                case "50%":
                    return true;
                default:
                    return false;
            }
        }

        string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                // Water backup snaps to the portal's two limits. Up to $2,000, and blank, becomes
                // $2,500. Larger amounts become $5,000.
                case "":
                case "$2,000":
                    return "$2,500";
                case "$5,000":
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$5,000";
                default:
                    return "$2,500";
            }
        }
    }
}
