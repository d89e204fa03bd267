/*
 * Automates a carrier's homeowner quoting website through a browser to produce a quote for one
 * lead. CarrierSpecificTranslator turns the lead's client and home answers into the site's option
 * values. It then builds the quoteFields descriptors with CreateFieldDic, copies the values into
 * them with SetupFields and registers popup handlers. If Coverage A is below the carrier minimum
 * it returns false with a zero quote instead. ScanForPage inspects the open window and returns the
 * handler for the page showing (LoginPage, HomePage, AlertsPage, QuotePage or PremiumPage);
 * QuotePage fills every descriptor, typing the Zip opens the address-verification dialog, and
 * PremiumPage reads the rated premium and coverages and saves the quote. Per-instance flags keep
 * each handler's one-time work from running twice.
 */
namespace CyviRix
{
    using OpenQA.Selenium;
    using OpenQA.Selenium.Interactions;
    using OpenQA.Selenium.Support.UI;
    using CyviRix.EllaNia;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Automation;

    /// <summary>
    /// Carrier class built on WebSitePropertyCarrier. The members used here but not declared here
    /// (browser, ho, client, CLI, infoBox, pqMessages, addDesc, wo, valid, handsFree, firstRun,
    /// LoginVisited, CreateZeroQuote, CreateQuote, PQ) come from that base. One instance holds all
    /// state for a single quoting run: translated values, field descriptors, visited flags and the
    /// cached terrain. Nothing here resets that state apart from what CarrierSpecificTranslator
    /// reassigns.
    /// </summary>
    public sealed class Site_VYRD_Home : WebSitePropertyCarrier
    {
        const String roofACVAgeMsg = "Per Carrier - Roof Loss Settlement at Actual Cash Value based on age of roof";
        /// <summary>
        /// HomePageVisited, QuotePageVisited and AlertsPageVisited are set the first time their
        /// handler runs, so the one-time work (closing the home popup, filling the whole quote
        /// form, clicking Verify Alert) happens once even when the same page is handled again.
        /// QuotePageVisited also changes page detection: once it is true, ScanForPage no longer
        /// returns QuotePage, and a page showing the quote header falls through to the premium
        /// check.
        /// </summary>
        bool HomePageVisited = false;
        bool QuotePageVisited = false;
        bool AlertsPageVisited = false;
        /// <summary>
        /// Guards the maximize and bring-to-front step in ScanForPage so it runs only on the first
        /// scan that finds a window, not on every scan.
        /// </summary>
        bool siteMaxed = false;
        /// <summary>
        /// Set to true by HandleAddressPopup once an address candidate is selected or the user has
        /// had the chance to select one, and set back to false by CarrierSpecificTranslator and by
        /// the failure paths of the popup. While it is true, FillField skips descriptors that are
        /// flagged as auto-filled and carry an empty value, leaving whatever the site shows for
        /// them.
        /// </summary>
        bool addressVerified = false;
        /// <summary>
        /// Descriptor names (not dictionary keys) whose textbox entry opens a dialog that must be
        /// answered before filling can go on. SetUpPopupHandlers builds it, and FillField checks it
        /// after each textbox is set. Because the check uses descriptor names, a key whose
        /// descriptor has a different name would not trigger its handler.
        /// </summary>
        List<string> popUpResulting;
        /// <summary>
        /// Keyed by the label passed as the first argument of Add in CreateFieldDic; SetupFields
        /// writes values through those same keys. FillQuoteInfo walks Values, so the site is filled
        /// in the dictionary's enumeration order. For a Dictionary that is only added to, that
        /// follows insertion order in practice, though the type does not promise it.
        /// </summary>
        Dictionary<string, VyrdField> quoteFields;
        /// <summary>
        /// Years since roofYear as returned by CF.GetYearsDifferenceFromYear. The translator
        /// computes it before the Actual Cash Value roof check, which compares it against 10 in the
        /// listed counties and against the per-material limits in RoofMaterialExceedsAgeLimit
        /// elsewhere.
        /// </summary>
        int roofAge = 0;
        /// <summary>
        /// Terrain as the site itself has selected it, read the first time FillField handles the
        /// WBDR, Wind Speed or Wind Design field. Once it is non-empty it is reused for the other
        /// two wind fields rather than read again.
        /// </summary>
        string terrainFromSite = String.Empty;
        /// <summary>
        /// The option value sent to the Water Detection select. The translator always sets it to
        /// the sensor option, which goes with the sensor-credit note it appends to pqMessages.
        /// </summary>
        string waterSensor;
        #region initializeInfo

        public override String CarrierName { get { return "VYRD"; } }
        public override Guid Carrier_Id { get { return new Guid("06d04b74-0bb3-4483-b960-e82a14001e50"); } }

        /// <summary>
        /// Chooses the site address for a new session. Two login and account combinations get the
        /// test environment: one username together with any of the company's own QR ids, and
        /// another username together with one fixed QR id. Usernames are lowercased before
        /// comparing, so their case does not matter. Every other user gets the base class's
        /// address. The note added to pqMessages records on the saved quote that it came from the
        /// test environment.
        /// </summary>
        protected override String GetCreateSiteURL()
        {//insert UAT site for easier testing and quote garden
            if ((CLI.Username.ToLower() == "quoter" && CF.CheckQRIdMatch(QRGlobals.QuoteRushCompanyQRIDs)) ||
                (CLI.Username.ToLower() == "testagent" && CF.CheckQRIdMatch("QR000000000000")))
            {
                pqMessages += "Quoted in uat environment.\r\n";
                return "https://vyrd-uat.example/";
            }
            else
            { 
                return base.GetCreateSiteURL();
            }
        }

        #endregion initializeInfo
        /// <summary>
        /// Matched exactly against ho.County with List.Contains, so case and spelling must match
        /// the lead data. Both "Miami-dade" and the "Miami-Dade" used by GetWindSpeedDesign and
        /// GetWBR are listed.
        /// </summary>
        List<string> tricounty = new List<string>() { "Miami-dade", "Miami-Dade", "Broward", "Palm Beach" };

        #region fieldvariables

        /// <summary>
        /// Page tag carried by every descriptor built in CreateFieldDic; all fields here are filled
        /// on this one page.
        /// </summary>
        private readonly string pageQuote = "Quote Page";
        /// <summary>
        /// The strings from here to coverageF hold values already translated into the site's option
        /// values by CarrierSpecificTranslator and its Get helpers, and SetupFields copies them
        /// into quoteFields. An empty string reaches the site as an empty value, and for
        /// auto-filled descriptors it means the field is skipped once the address is verified.
        /// </summary>
        private string gatedCommunity = "";
        private string relationshipToApplicant = "";
        private string protectionPlusPackage = "";
        private string occupancyType = "";
        private string ageOfHomeNum = "";
        private string replacementCost = "";
        /// <summary>
        /// Not assigned by the translator directly. GetGatedCommunity sets it as a side effect for
        /// the four gated answers it knows, so it keeps its previous value (initially empty) for
        /// any other answer.
        /// </summary>
        private string securityPatrol = "";
        private string dwellingType = "";
        private string roofYear = "";
        private string secondaryWaterResistance = "";
        private string terrain = "";
        private string roofWallConnection = "";
        private string roofDeckAttachment = "";
        private string openingProtection = "";
        private string wbr = "";
        private string windSpeedDesign = "";
        private string personalPropertyReplacementCost = "";
        private string lawAndOrdinanceCoverage = "";
        private string sinkholeLossCoverage = "";
        private string sinkholeLossCoverageDeductible = ""; //ContentPlaceHolderBody_QuoteBody_SinkholeLossCoverageDeductible/
        private string roofMaterial = "";
        private string totalSquareFootage = "";
        private string constructionType = "";
        private string typeOfFoundation = "";
        private string roofShape = "";
        private string electricalCircuit = "";
        private string primaryPlumbingType = "";
        private string swimmingPool = "";
        private string screenedEnclosure = "";
        private string numberOfStories = "";
        private string numberOfFamilies = "";
        private string hvacMaintenanceContract = "";
        private string respondingFireDepartment = "";
        private string fireAlarm = "";
        private string sprinklerSystem = "";
        private string burglarAlarm = "";
        private string floodZone = "";
        private string approvedSubdivision = "";
        private string distanceToOceanGulf = "";
        private string buildingCodeEffectivenesssSchedule = "";
        private string protectionClass = "";
        private string distanceFireDepartment = "";
        private string distanceFireHydrant = "";
        private string animalLiability = "";
        private string screenedEnclosureCarPortAndAwningCoverage = "";
        private string identityTheftExpenseCoverage = "";
        private string limitedFungiCoverage = "";
        private string waterBackupCoverage = "";
        private string aCVLossSettlement = "";
        private string limitedWaterDamageCoverage = "";
        private string windstormOrHailExclusion = "";
        private string numberOfUnits = "";
        /// <summary>
        /// Coverage A as digits only, after GetminimumCoveragA may have raised it. It feeds the
        /// Dwelling textbox, the replacement cost value and the dollar-to-percent conversion for
        /// custom B and C limits.
        /// </summary>
        private string coverageA = "";
        private string coverageBPercent = "";
        private string coverageCPercent = "";
        private string coverageD = "";
        private string coverageE = "";
        private string coverageF = "";
        private string hurricaneDeductible = "";
        private string allOtherPerils = "";
        private string priorLosses = "";
        private string roofCovering = "";
        /// <summary>
        /// Premium text read from the site. QuotePage's interactive wait treats a blank value as
        /// not yet rated and clears it afterwards, so the next visit waits again; PremiumPage
        /// overwrites it with the digits-and-decimal form.
        /// </summary>
        private string theQuote = "";
        /// <summary>
        /// Quote id read from the premium page header with its "Quote ID:" label removed;
        /// GetCurrentCoverages stores it as PQ.PolicyId.
        /// </summary>
        private string quoteID = "";

        #endregion fieldvariables

        /// <summary>
        /// Passes everything to the base constructor. HandsFree defaults to false, which selects
        /// the interactive paths in which the user is prompted to click and confirm.
        /// </summary>
        public Site_VYRD_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
          : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Looks up an existing policy from the top navigation bar: it types the id into the search
        /// box, firing the change and blur events the helper offers, and then presses the go
        /// button. It stops after the textbox step if the browser helper reports "NoPage"; the
        /// result of the button click is not acted on.
        /// </summary>
        protected override void OpenPolicy(String PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Entered Policy ID", LogFileName);
            if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_TopNavOne1_txtId", PolicyID,
                                            "NoRegEx", "Highlight", "FireJQChg", "Blur", "ClickAtEnd") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Pressed Search", LogFileName);
            if (browser.ButtonByIdClick("ContentPlaceHolderBody_TopNavOne1_btnGoId", "Highlight", "Change") == "NoPage")
            { }
        }//private void OpenPolicy(String PolicyID)

        /// <summary>
        /// The site needs no carrier defaults loaded; every value comes from
        /// CarrierSpecificTranslator.
        /// </summary>
        protected override void GetDefaults()
        { }

        /// <summary>
        /// Translates the lead into site values and prepares filling. The order matters:
        /// CreateFieldDic must run before SetupFields, which writes into its keys. roofAge must
        /// exist before the Actual Cash Value rule, and coverageA before the custom B and C
        /// conversions. GetGatedCommunity must run before SetupFields because it sets
        /// securityPatrol. On a Coverage A below the minimum the method returns false early, so
        /// SetupFields and SetUpPopupHandlers are not run.
        /// </summary>
        protected override Boolean CarrierSpecificTranslator()
        {
            // The water-sensor credit is applied to every quote; the note explains it on the saved
            // quote. It is appended on each call, so translating twice on one instance adds it
            // twice.
            waterSensor = "L3VYRDSensor";
            pqMessages += "Per Carrier, Quote includes L-3 VYRD Water Detection Sensor Credit. Water sensors are provided to policyholder free of charge.  Enrollment and activation is required to retain credit.\r\n\r\n\r\n";
            valid = true;
            // Cleared so FillField fills the auto-filled descriptors on this run until the address
            // dialog confirms an address.
            addressVerified = false;
            // CreateFieldDic reads client.NameMiddle, the co-applicant names and
            // ho.HaveWindMitForm to decide which optional descriptors exist. SetupFields later
            // guards the same conditions, so both must change together.
            CreateFieldDic();

            //primary interveiw
            relationshipToApplicant = GetRelationshipToInsured(client.CoApplicantRelationship);
            protectionPlusPackage = "None";
            totalSquareFootage = ho.SquareFeet;
            typeOfFoundation = GetFoundation(ho.FoundationType);
            electricalCircuit = GetElectricType(ho.ElectricalType);
            primaryPlumbingType = GetPlumbingType(ho.PlumbingType);
            swimmingPool = GetPoolType(ho.Pool);
            screenedEnclosure = GetScreenedEnclosure();
            numberOfStories = GetStories(ho.Stories);
            numberOfFamilies = GetFamilies(ho.Families);
            numberOfUnits = ho.UnitsInFirewall;
            // Fixed answers: no HVAC contract, and no responding fire department name, which
            // leaves that auto-filled textbox empty.
            hvacMaintenanceContract = "No";
            respondingFireDepartment = "";
            distanceFireDepartment = GetFireStation(ho.FireStation);
            distanceFireHydrant = GetDistanceFireHydrant(ho.FireHydrant);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            buildingCodeEffectivenesssSchedule = GetBCEG(ho.BCEG);
            approvedSubdivision = GetSubdivision(ho.Subdivision);
            floodZone = GetFloodZone(ho.FloodZone);

            //unknown
            occupancyType = GetUsageType(ho.UsageType);
            // Current calendar year minus YearBuilt, sent as text to the Age of Home textbox; a
            // home built ten years before the current year gives "10".
            ageOfHomeNum = GetAgeOfHomeNum(ho.YearBuilt).ToString();
            typeOfFoundation = GetFoundation(ho.FoundationType);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // The lead's update roof year goes to the site unchanged, and its age in years feeds
            // the Actual Cash Value roof rule below.
            roofYear = ho.UpdateRoofYear;
            roofAge = CF.GetYearsDifferenceFromYear(roofYear);
            
            terrain = GetTerrain(ho.Terrain);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // Both wind values come from the same lead field, and both are overridden by the
            // terrain and county rule inside GetWindSpeedDesign and GetWBR.
            windSpeedDesign = GetWindSpeedDesign(ho.WindSpeedDesign);
            wbr = GetWBR(ho.WindSpeedDesign);
            roofCovering = GetRoofCovering(ho.RoofCovering);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            personalPropertyReplacementCost = GetPersonalPropertyReplacementCost(ho.OptionalPersonalPropertyReplacementCost);
            lawAndOrdinanceCoverage = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            sinkholeLossCoverage = GetSinkholeLossCoverage(ho.SinkholeCoverage);
            sinkholeLossCoverageDeductible = GetSinkholeLossCoverageDeductible(ho.SinkholeCoverage);
            animalLiability = GetAnimalLiability(ho.DogLiability);
            screenedEnclosureCarPortAndAwningCoverage = GetScreenCoverage(ho.ScreenedCoverage);
            identityTheftExpenseCoverage = GetIdTheftExpenseCoverage(ho.IdentityTheft);
            limitedFungiCoverage = GetLimitedFungiCoverage(ho.FungusMold);
            waterBackupCoverage = GetWaterBackup(ho.WaterBackup);
            // GetRoofLossSettlement returns "Yes" only for an explicit Actual Cash Value choice,
            // and it adds its own notes when it does.
            aCVLossSettlement = GetRoofLossSettlement(ho.RoofLossSettlement);
            // The carrier's roof-age rule applies only when the lead did not already ask for
            // Actual Cash Value. In the listed counties any roof older than 10 years forces it;
            // for example Palm Beach with roofAge 11 gives "Yes", while roofAge 10 stays "No".
            // Elsewhere the per-material limit decides; for example Asphalt Shingle with roofAge
            // 16 exceeds its limit of 15. Each forced case adds a note to both the description and
            // pqMessages.
            if(aCVLossSettlement != "Yes")
            {
                if (tricounty.Contains(ho.County))
                {
                    if (roofAge > 10)
                    {
                        aCVLossSettlement = "Yes";
                        addDesc += " Per Carrier - Roof Loss Settlement at Actual Cash Value based on age of roof. ";
                        pqMessages += "Per Carrier - Roof Loss Settlement at Actual Cash Value based on age of roof.\r\n\r\n";
                    }
                }
                else
                {
                    // Uses the raw lead material name, not the translated roofMaterial, because
                    // the limits table is keyed by lead names.
                    if (RoofMaterialExceedsAgeLimit())
                    {
                        aCVLossSettlement = "Yes";
                        addDesc += " Per Carrier - Roof Loss Settlement at Actual Cash Value based on age of roof for " + ho.RoofMaterial + ". ";
                        pqMessages += "Per Carrier - Roof Loss Settlement at Actual Cash Value based on age of roof for " + ho.RoofMaterial + ".\r\n\r\n";
                    }
                }
            }
            // The Limited Water Damage answer may also be forced by the age of the home, and that
            // helper adds its own description note.
            limitedWaterDamageCoverage = GetLimitedWaterDamageCoverage(ho.WaterDamageExclusion);
            windstormOrHailExclusion = GetWindHailDeductible(ho.WindHailDeductible);
            constructionType = GetConstruction(ho.Construction);

            // Keeps only digits (for example "$350,000" becomes "350000") so the minimum check can
            // compare it as a number. The check may raise the amount or mark the lead invalid.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageA = GetminimumCoveragA(coverageA);

            // A rejected Coverage A stops translation here. The zero quote is already created, and
            // quoteFields exists but holds no values.
            if(!valid)
            {
                return false;
            }

            // The replacement cost sent to the site mirrors the final Coverage A. For example a
            // submitted $350,000 is raised to 400000, and the replacement cost becomes "400000".
            replacementCost = CF.GetNumbersOnly(coverageA);


            // Custom B and C limits are dollar amounts, so CF converts them to a percentage of
            // Coverage A, and that percentage is then mapped to a site option. If Coverage A is
            // empty and a limit is Custom, neither this branch nor the later non-Custom branch
            // assigns, and the field keeps its current value.
            if (!String.IsNullOrEmpty(coverageA))
            {
                if (ho.CoverageBPercent == "Custom")  /////////// calculating custom limits if needed
                {
                    String B = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                    coverageBPercent = GetCoverageBPct(B);
                }
                if (ho.CoverageCPercent == "Custom")
                {
                    string C = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                    // The two-argument overload is used only for a custom C limit and depends on
                    // the personal property replacement cost option. Without that option a
                    // computed 55% maps to 0.50, where the one-argument mapping below gives 0.75.
                    coverageCPercent = GetCoverageCPct(C, ho.OptionalPersonalPropertyReplacementCost);
                }
            }

            // Non-custom answers are lead percentage strings such as "10%", mapped straight to the
            // site's decimal options.
            if (ho.CoverageBPercent != "Custom")
            {
                coverageBPercent = GetCoverageBPct(ho.CoverageBPercent);
            }
            if (ho.CoverageCPercent != "Custom")
            {
                coverageCPercent = GetCoverageCPct(ho.CoverageCPercent);
            }

            // Loss of Use is always sent as 10% and prior losses as none, whatever the lead says.
            coverageD = "10%";
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            priorLosses = "0";

            // GetGatedCommunity runs here, before SetupFields, because it also sets
            // securityPatrol, which SetupFields copies.
            dwellingType = GetDwellingType(ho.StructureType);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklerSystem = GetSprinklers(ho.Sprinklers);
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);

            if (handsFree)
            {
            }
            // Values are copied into the descriptors only after every translation above is final.
            // Popup handlers are registered last because FillField needs popUpResulting before any
            // textbox is filled.
            SetupFields();
            SetUpPopupHandlers();
            return valid;
        }//CarrierSpecificTranslator

        /// <summary>
        /// Looks up the lead's roof material by exact name in a table of age limits in years and
        /// returns true only when roofAge is strictly greater than the limit. For example
        /// Architectural Shingles at 12 years gives false and at 13 gives true. A material not in
        /// the table, or a blank one, never exceeds and returns false.
        /// </summary>
        private bool RoofMaterialExceedsAgeLimit()
        {
            Dictionary<string, int> materials = new Dictionary<string, int>
            {
                { "Architectural Shingles", 12 },
                { "Asphalt Shingle", 15 },
                { "Composite Shingle", 10 },
                { "Wood Shingle", 15 },
                { "Barrel Tile", 25 },
                { "Flat Tile", 25 },
                { "Tile", 25 },
                { "Tile-Concrete", 25 },
                { "Metal", 25 }
            };

            foreach (var material in materials)
            {
                if (!string.IsNullOrWhiteSpace(ho.RoofMaterial) && material.Key == ho.RoofMaterial)
                {
                    if (material.Value < roofAge)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Enforces the carrier's Coverage A minimum in three bands. From 320000 up to 399999 the
        /// amount is raised to 400000 with a note, so 350000 becomes "400000". Below 320000 a zero
        /// quote is created, valid is set false and the submitted text is returned. At 400000 or
        /// more the submitted text is returned unchanged.
        /// </summary>
        private String GetminimumCoveragA(String Submitted)
        {
            Int32 submitInt = CF.ConvertStringToInteger(Submitted);
            bool lastResort = false;

            if (submitInt >= 320000 && submitInt < 400000)
            {
                pqMessages += "Coverage A increased to carrier minimum of $400,000.\r\n";
                return "400000";
            }
            else
            {
                if (submitInt < 320000)
                {
                    lastResort = true;
                }

                if (lastResort)
                {
                    CreateZeroQuote("Coverage A of " + Submitted + " is below the carrier's minimum of $400,000.");
                    valid = false;
                }
                return Submitted;
            }
        }
        /// <summary>
        /// Works out which page the session is on and returns the handler to run for it. First it
        /// attaches to an open window and resolves an already-open session, then decides whether a
        /// new site should be created, and finally checks element ids in a fixed order. The first
        /// match wins, so the login page takes priority over the home, alerts, quote and premium
        /// pages, in that order. Null means no known page is showing or the session ended.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            try
            {
                // Attaches to a window whose address contains the given fragment. A failure is
                // ignored, and browser.Exists below decides what happens next.
                browser.AttachToPageByURL("vyrd", AttachToPageTimeoutLength, true);
            }
            catch (Exception) { /* OK if it fails */ }

            // On the first scan an already-open session is never reused silently. Hands-free runs
            // log out and close it, because they cannot confirm whose lead it shows. Interactive
            // runs ask the user, and answering No logs out and closes it the same way.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFREE", LogFileName);
                    browser.LinkByTextClick("Log Out");
                    if (browser.Exists) { browser.Close(); }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true }, "QuoteRUSH has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                                                                              "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                                                                              "(No will close window and start a new session)",
                        CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Log Out");
                        if (browser.Exists) { browser.Close(); }
                    }
                }
            }

            // With no window, the first scan returns CreateSite to open a new session and clears
            // firstRun. Any later scan returns null, which means the window was closed.
            if (!browser.Exists)
            {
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

            if (!siteMaxed)
            {
                siteMaxed = true;
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch {   /* OK if it fails */   }
            }

            pageFound = true;
            firstRun = false; //They have found a page so First Run Complete

            // The username textbox identifies the login page.
            if (browser.TextBoxByIdExists("AquantLogin_UserName"))
            {
                return LoginPage;
            }
            else
            {
                // A hands-free run that reaches any page other than login before logging in itself
                // logs out to force a fresh login with its own credentials. If the login box does
                // not appear after one tick, the session cannot be verified, so it creates a zero
                // quote and closes the window. If the login box does appear, null is returned and
                // the next scan finds the login page.
                if (!LoginVisited && handsFree)
                {

                    browser.LinkByTextClick("Log Out", LogFileName);
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("AquantLogin_UserName", LogFileName))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
                else
                {
                    // Pages are told apart by ids unique to each. The quote header check is
                    // skipped once QuotePageVisited is set, so after rating the scan can fall
                    // through to the premium label.
                    if (browser.DivByIdExists("ContentPlaceHolderBody_ActionItems1_Panel1")) return HomePage;
                    if (browser.DivByIdExists("ContentPlaceHolderBody_Alerts1_DivAlertMessage")) return AlertsPage;
                    if (browser.DivByIdExists("ContentPlaceHolderHeader2_QuoteHeader1_pnlQuoteInfo") && !QuotePageVisited) return QuotePage;
                    if (browser.SpanByIdExists("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium")) return PremiumPage;
                }
            }
            return null;
        }//protected override PageCallback ScanForPage()

        /// <summary>
        /// Rebuilds the descriptor set for this lead, one VyrdField per site control, holding the
        /// descriptor name, control type, page, two flags and the element id. The key is what
        /// SetupFields writes through, while the descriptor name is what FillField and
        /// popUpResulting test. "Personal Property - C" has descriptor name "Personal Property",
        /// and "Protection Plus Package" has an empty name. Optional groups exist only under the
        /// conditions checked here.
        /// </summary>
        private void CreateFieldDic()
        {
            quoteFields = new Dictionary<string, VyrdField>();
            //primary basic info
            quoteFields.Add("Address 1", new VyrdField("Address 1", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_PhysicalAddress1"));
            quoteFields.Add("City", new VyrdField("City", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_PhysicalCity"));
            // Zip is added before County and the name fields, so the address-verification dialog
            // that entering the Zip triggers is handled before the fields after it are filled.
            quoteFields.Add("Zip", new VyrdField("Zip", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_PhysicalZip"));
            quoteFields.Add("County", new VyrdField("County", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_ApplicantPropertyLocation_ddlCounty"));

            quoteFields.Add("First Name", new VyrdField("First Name", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_FirstName"));
            // The middle initial descriptor exists only when the client has a middle name.
            // SetupFields checks the same condition, since writing a missing key would throw.
            if (!String.IsNullOrEmpty(client.NameMiddle))
            {
                quoteFields.Add("M.I", new VyrdField("M.I", VyrdFieldType.Textbox, pageQuote, false, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_MiddleInitial"));
            }
            quoteFields.Add("Last Name", new VyrdField("Last Name", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_LastName"));
            quoteFields.Add("Date of Birth", new VyrdField("Date of Birth", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_ApplicantPropertyLocation_BirthDate"));

            //coverage
            quoteFields.Add("Dwelling - A", new VyrdField("Dwelling - A", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_Dwelling"));
            quoteFields.Add("Other Structures - B", new VyrdField("Other Structures - B", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_OtherStructures"));
            quoteFields.Add("Personal Property - C", new VyrdField("Personal Property", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_PersonalProperty"));
            quoteFields.Add("Loss of Use - D", new VyrdField("Loss of Use - D", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_LossOfUse"));
            quoteFields.Add("Personal Liability - E", new VyrdField("Personal Liability - E", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_PersonalLiability"));
            quoteFields.Add("Medical Payments - F", new VyrdField("Medical Payments - F", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_MedicalPayments"));
            quoteFields.Add("All Other Perils Deductible", new VyrdField("All Other Perils Deductible", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_AllOtherPerilsDeductible"));
            quoteFields.Add("Hurricane Deductible", new VyrdField("Hurricane Deductible", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_HurricaneDeductible"));

            quoteFields.Add("Prior Losses", new VyrdField("Prior Losses", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_PriorLoss"));

            //known by submit
            quoteFields.Add("Security Patrol", new VyrdField("Security Patrol", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_SecurityPatrol"));
            quoteFields.Add("Gated Community", new VyrdField("Gated Community", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_GatedCommunity"));
            quoteFields.Add("Dwelling Type", new VyrdField("Dwelling Type", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_HomeStyle"));
            quoteFields.Add("Year Built", new VyrdField("Year Built", VyrdFieldType.Textbox, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_ConstructionYear"));
            quoteFields.Add("Roof Year", new VyrdField("Roof Year", VyrdFieldType.Textbox, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_RoofYear"));
            quoteFields.Add("Construction Type", new VyrdField("Construction Type", VyrdFieldType.SelectList, pageQuote, true, false, "ContentPlaceHolderBody_QuoteBody_Construction"));
            quoteFields.Add("Number of Stories", new VyrdField("Number of Stories", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_Stories"));
            quoteFields.Add("HVAC Maintenance Contract", new VyrdField("HVAC Maintenance Contract", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_HVACMaintenanceContract"));
            quoteFields.Add("Protection Class", new VyrdField("Protection Class", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_PropertyProtectionClass"));
            quoteFields.Add("BCEGS", new VyrdField("BCEGS", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_BCEGS"));
            quoteFields.Add("Burglar Alarm", new VyrdField("Burglar Alarm", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_BurglarProtection"));
            quoteFields.Add("Fire Alarm", new VyrdField("Fire Alarm", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_SmokeFireProtection"));
            quoteFields.Add("Sprinkler System", new VyrdField("Sprinkler System", VyrdFieldType.SelectList, pageQuote, true, true, "ContentPlaceHolderBody_QuoteBody_SmokeFireSprinkler"));

            //secondary interview Submit
            if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !String.IsNullOrEmpty(client.CoApplicantNameLast))
            {
                quoteFields.Add("Co- First Name", new VyrdField("Co- First Name", VyrdFieldType.Textbox, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_CoApplicantFirstName"));
                quoteFields.Add("Co- M.I", new VyrdField("Co- M.I", VyrdFieldType.Textbox, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_CoApplicantMiddleName"));
                quoteFields.Add("Co- Last Name", new VyrdField("Co- Last Name", VyrdFieldType.Textbox, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_CoApplicantLastName"));
                quoteFields.Add("Relationship to Applicant", new VyrdField("Relationship to Applicant", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_RelationshipToApplicant"));
            }

            // This descriptor's name is empty and the translator's protectionPlusPackage is never
            // copied into it, so it is filled with whatever value the VyrdField carries by
            // default.
            quoteFields.Add("Protection Plus Package", new VyrdField("", VyrdFieldType.Textbox, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_Package"));
            quoteFields.Add("Occupancy Type", new VyrdField("Occupancy Type", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_Occupancy"));
            quoteFields.Add("Age of Home", new VyrdField("Age of Home", VyrdFieldType.Textbox, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_AgeOfHome"));
            quoteFields.Add("Age of Roof", new VyrdField("Age of Roof", VyrdFieldType.Textbox, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofAge"));
            quoteFields.Add("Roof Material", new VyrdField("Roof Material", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofingMaterial"));
            quoteFields.Add("Total Square Footage", new VyrdField("Total Square Footage", VyrdFieldType.Textbox, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_SquareFoot"));
            quoteFields.Add("Type of Foundation", new VyrdField("Type of Foundation", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_Foundation"));
            quoteFields.Add("Electrical Circuit", new VyrdField("Electrical Circuit", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_Electrical"));
            quoteFields.Add("Primary Plumbing Type", new VyrdField("Primary Plumbing Type", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_Plumbing"));
            quoteFields.Add("Swimming Pool", new VyrdField("Swimming Pool", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_Pool"));
            quoteFields.Add("Screened Enclosure", new VyrdField("Screened Enclosure", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_ScreenedEnclosure"));
            quoteFields.Add("Number of Families", new VyrdField("Number of Families", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_FamilyUnits"));
            quoteFields.Add("Water Detection", new VyrdField("Water Detection", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_WaterDetection"));
            quoteFields.Add("Number of Units", new VyrdField("Number of Units", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_UnitsInFireDivision"));
            quoteFields.Add("Responding Fire Department", new VyrdField("Responding Fire Department", VyrdFieldType.Textbox, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RespondingFireDepartment"));
            quoteFields.Add("Distance From Responding Fire Department", new VyrdField("Distance From Responding Fire Department", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_DistanceFromRespondingFireDepartment"));
            quoteFields.Add("Distance From Fire Hydrant", new VyrdField("Distance From Fire Hydrant", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_DistanceFromFireHydrant"));
            quoteFields.Add("Distance To Ocean/Gulf", new VyrdField("Distance To Ocean/Gulf", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_DistanceToOcean"));
            quoteFields.Add("Territory", new VyrdField("Territory", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_Territory"));
            quoteFields.Add("Approved Subdivision", new VyrdField("Approved Subdivision", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_ApprovedSubdivision"));
            quoteFields.Add("Flood Zone", new VyrdField("Flood Zone", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_FloodZone"));

            //secondary interview not asked
            if (ho.HaveWindMitForm)
            {
                quoteFields.Add("Roof Covering", new VyrdField("Roof Covering", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofCovering"));
                quoteFields.Add("Secondary Water Resistance", new VyrdField("Secondary Water Resistance", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_SecondaryWaterResistance"));
                quoteFields.Add("Opening Protection", new VyrdField("Opening Protection", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_OpeningProtection"));
                quoteFields.Add("Wind Borne Debris Region (WBDR)", new VyrdField("Wind Borne Debris Region (WBDR)", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_WindBorneDebrisRegion"));
                quoteFields.Add("Wind Speed", new VyrdField("Wind Speed", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_FBCWindSpeed"));
                quoteFields.Add("Wind Design", new VyrdField("Wind Design", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_FBCWindDesign"));
                quoteFields.Add("Terrain", new VyrdField("Terrain", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_Terrain"));
            }
            quoteFields.Add("Roof Deck Attachment", new VyrdField("Roof Deck Attachment", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofDeckAttachment"));
            quoteFields.Add("Roof-Wall Connection", new VyrdField("Roof-Wall Connection", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofWallConnection"));
            quoteFields.Add("Roof Shape", new VyrdField("Roof Shape", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_RoofShape"));
            quoteFields.Add("Personal Property Replacement Cost", new VyrdField("Personal Property Replacement Cost", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_PersonalPropertyReplacementCost"));
            quoteFields.Add("Law and Ordinance Coverage", new VyrdField("Law and Ordinance Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_OrdinanceLaw"));
            quoteFields.Add("Sinkhole Loss Coverage", new VyrdField("Sinkhole Loss Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_SinkholeLossCoverage"));
            quoteFields.Add("Sinkhole Loss Coverage Deductible", new VyrdField("Sinkhole Loss Coverage Deductible", VyrdFieldType.SelectList, pageQuote, false, true, "ContentPlaceHolderBody_QuoteBody_SinkholeLossCoverageDeductible"));

            quoteFields.Add("Animal Liability", new VyrdField("Animal Liability", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_AnimalLiability"));
            quoteFields.Add("Screened Enclosure, Carport and Awning Coverage", new VyrdField("Screened Enclosure, Carport and Awning Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_ScreenedEnclosureCoverage"));
            quoteFields.Add("Identity Theft Expense Coverage", new VyrdField("Identity Theft Expense Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_IdentityFraud"));
            quoteFields.Add("Limited Fungi Coverage", new VyrdField("Limited Fungi Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_LimitedFungiCoverage"));
            quoteFields.Add("Water Back Up and Sump Discharge or Overflow", new VyrdField("Water Back Up and Sump Discharge or Overflow", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_WaterBackUp"));
            quoteFields.Add("ACV Loss Settlement Windstorm", new VyrdField("ACV Loss Settlement Windstorm", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_RoofACV"));
            quoteFields.Add("Limited Water Damage Coverage", new VyrdField("Limited Water Damage Coverage", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_LimitedWaterDamage"));
            quoteFields.Add("Windstorm or Hail Exclusion", new VyrdField("Windstorm or Hail Exclusion", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_ExcludeWind"));
            quoteFields.Add("Replacement Cost", new VyrdField("Replacement Cost", VyrdFieldType.SelectList, pageQuote, false, false, "ContentPlaceHolderBody_QuoteBody_ReplacementCost"));
        }//private void CreateFieldDic()

        /// <summary>
        /// Copies each translated value into its descriptor's value. The whole body is one try
        /// block, so a key that CreateFieldDic did not add throws KeyNotFoundException, and every
        /// assignment after it is skipped; the error is only logged. Keep the conditional blocks
        /// here matched to the ones in CreateFieldDic.
        /// </summary>
        private void SetupFields()
        {
            try
            {
                quoteFields["Address 1"].value = ho.Address;
                quoteFields["City"].value = ho.City;
                quoteFields["Zip"].value = ho.Zip;
                quoteFields["County"].value = ho.County;

                quoteFields["First Name"].value = client.NameFirst;
                // Mirrors the middle-name condition in CreateFieldDic; without it the "M.I" lookup
                // would throw when the client has no middle name.
                if(!String.IsNullOrEmpty(client.NameMiddle)) quoteFields["M.I"].value = client.NameMiddle;
                quoteFields["Last Name"].value = client.NameLast;
                quoteFields["Date of Birth"].value = client.DateOfBirth;

                quoteFields["Security Patrol"].value = securityPatrol;
                quoteFields["Gated Community"].value = gatedCommunity;
                quoteFields["Dwelling Type"].value = dwellingType;
                // Year Built is sent as the lead's own text, not a translated value.
                quoteFields["Year Built"].value = ho.YearBuilt.ToString();
                quoteFields["Roof Year"].value = roofYear;
                quoteFields["Construction Type"].value = constructionType;
                quoteFields["Number of Stories"].value = numberOfStories;
                quoteFields["HVAC Maintenance Contract"].value = hvacMaintenanceContract;
                quoteFields["Protection Class"].value = protectionClass;
                quoteFields["BCEGS"].value = buildingCodeEffectivenesssSchedule;
                quoteFields["Burglar Alarm"].value = burglarAlarm;
                quoteFields["Fire Alarm"].value = fireAlarm;
                quoteFields["Sprinkler System"].value = sprinklerSystem;

                //coverage
                quoteFields["Dwelling - A"].value = coverageA;
                quoteFields["Other Structures - B"].value = coverageBPercent;
                quoteFields["Personal Property - C"].value = coverageCPercent;
                quoteFields["Loss of Use - D"].value = coverageD;
                quoteFields["Personal Liability - E"].value = coverageE;
                quoteFields["Medical Payments - F"].value = coverageF;
                quoteFields["All Other Perils Deductible"].value = allOtherPerils;
                quoteFields["Hurricane Deductible"].value = hurricaneDeductible;
                quoteFields["Prior Losses"].value = priorLosses;
               
                //CoInsured
                if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !String.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    quoteFields["Co- First Name"].value = client.CoApplicantNameFirst;
                    quoteFields["Co- M.I"].value = client.CoApplicantNameMiddle;
                    quoteFields["Co- Last Name"].value = client.CoApplicantNameLast;
                    quoteFields["Relationship to Applicant"].value = relationshipToApplicant;
                }

                quoteFields["Occupancy Type"].value = occupancyType;
                quoteFields["Age of Home"].value = ageOfHomeNum;
                quoteFields["Roof Material"].value = roofMaterial;
                quoteFields["Total Square Footage"].value = totalSquareFootage;
                quoteFields["Type of Foundation"].value = typeOfFoundation;
                quoteFields["Electrical Circuit"].value = electricalCircuit;
                quoteFields["Primary Plumbing Type"].value = primaryPlumbingType;
                quoteFields["Swimming Pool"].value = swimmingPool;
                quoteFields["Screened Enclosure"].value = screenedEnclosure;
                quoteFields["Number of Families"].value = numberOfFamilies; //number of families or protection plus package. Package has 2 fields for the same id
                quoteFields["Water Detection"].value = waterSensor;
                quoteFields["Number of Units"].value = numberOfUnits; //number of Story or unit.  on different pages so both can be filled.

                quoteFields["Responding Fire Department"].value = respondingFireDepartment;
                quoteFields["Distance From Responding Fire Department"].value = distanceFireDepartment;
                quoteFields["Distance From Fire Hydrant"].value = distanceFireHydrant;
                quoteFields["Distance To Ocean/Gulf"].value = distanceToOceanGulf;
                quoteFields["Approved Subdivision"].value = approvedSubdivision;
                quoteFields["Flood Zone"].value = floodZone;
                // Same wind-mitigation test as CreateFieldDic. Wind Speed and Wind Design both
                // receive the single windSpeedDesign value, and FillField may still replace these
                // values using the site's own terrain.
                if (ho.HaveWindMitForm)
                {
                    quoteFields["Roof Covering"].value = roofCovering; //not asked by submit (or Excel process)
                    quoteFields["Secondary Water Resistance"].value = secondaryWaterResistance; //not asked by submit
                    quoteFields["Opening Protection"].value = openingProtection; //not asked by submit
                    quoteFields["Wind Borne Debris Region (WBDR)"].value = wbr; //not asked by submit
                    quoteFields["Wind Speed"].value = windSpeedDesign;
                    quoteFields["Wind Design"].value = windSpeedDesign; //not asked by submit
                    quoteFields["Terrain"].value = terrain; //not asked by submit
                }
                quoteFields["Roof Deck Attachment"].value = roofDeckAttachment;
                quoteFields["Roof-Wall Connection"].value = roofWallConnection;
                quoteFields["Roof Shape"].value = roofShape;
                quoteFields["Personal Property Replacement Cost"].value = personalPropertyReplacementCost;
                quoteFields["Law and Ordinance Coverage"].value = lawAndOrdinanceCoverage;
                quoteFields["Sinkhole Loss Coverage"].value = sinkholeLossCoverage;
                quoteFields["Sinkhole Loss Coverage Deductible"].value = sinkholeLossCoverageDeductible;
                quoteFields["Animal Liability"].value = animalLiability;
                quoteFields["Screened Enclosure, Carport and Awning Coverage"].value = screenedEnclosureCarPortAndAwningCoverage;
                quoteFields["Identity Theft Expense Coverage"].value = identityTheftExpenseCoverage;
                quoteFields["Limited Fungi Coverage"].value = limitedFungiCoverage;
                quoteFields["Water Back Up and Sump Discharge or Overflow"].value = waterBackupCoverage;
                quoteFields["ACV Loss Settlement Windstorm"].value = aCVLossSettlement;
                quoteFields["Limited Water Damage Coverage"].value = limitedWaterDamageCoverage;
                quoteFields["Windstorm or Hail Exclusion"].value = windstormOrHailExclusion;
                // Replacement Cost is a copy of the final Coverage A digits.
                quoteFields["Replacement Cost"].value = replacementCost;
            }
            catch (Exception e)
            {
                Logging.writeLog("Error in Setup Fields: " + e.Message + " " + e.StackTrace, LogFileName);
            }
        }//private void SetupFields()

        /// <summary>
        /// An empty or non-numeric YearBuilt is treated as not older than 2002.
        /// </summary>
        private Boolean IsOlderThan2002()
        {
            Int16 year;
            if (!Int16.TryParse(ho.YearBuilt, out year)) return false;

            if (year < 2002)
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Rebuilds the list on each translation so it matches the descriptors of this run.
        /// HandlePopUps has a handler only for "Zip", so adding a name here without a matching
        /// branch there gives an empty result for that field.
        /// </summary>
        private void SetUpPopupHandlers()
        {
            //populate this if there is a product selection, billing change, etc that pops up a box and needs to be handled
            //else leave it empty.  This list is searched everytime there is new info to fill.
            popUpResulting = new List<string>();
            popUpResulting.Add("Zip");

        }//private void SetUpPopupHandlers()
        #region FillPage
        /// <summary>
        /// Adds a header note to pqMessages so the site's edit messages that CheckForEdits appends
        /// later sit under it. For pre-2002 homes without a wind mitigation form it also notes the
        /// defaults that GetRoofDeckAttachment and GetRoofWallConnection applied. It then fills
        /// each descriptor, stopping and returning "NoPage" at the first one whose fill reports it;
        /// any other per-field result is ignored.
        /// </summary>
        private string FillQuoteInfo()
        {
            pqMessages += "These notes are from the Carriers Website Edits Section:\r\n";
            if (IsOlderThan2002() && !ho.HaveWindMitForm)
            {
                pqMessages += "Homes built before 2002 get a default value of Level C for Roof Deck Attachment and Single Wraps for Roof Wall Connection\r\n";
            }
            foreach (VyrdField field in quoteFields.Values)
            {
                string retStr = FillField(field);
                if (retStr == "NoPage") return "NoPage";
            }
            return "Success";
        }//private string FillQuoteInfo()

        /// <summary>
        /// Sets one site control from its descriptor and returns the browser helper's result, or
        /// the popup handler's result for textboxes in popUpResulting. Before setting the control,
        /// the three wind descriptors may have their values replaced according to what the site
        /// itself selected or calculated, so the value logged and sent can differ from the one
        /// SetupFields stored.
        /// </summary>
        private string FillField(VyrdField targetField)
        {
            string retStr = "";

            // After the address dialog has verified the address, an auto-filled descriptor with no
            // value is left alone and reported as "No Action Required" instead of blanking what
            // the site put there.
            if (targetField.isAutoFilled && addressVerified)
            {
                if (String.IsNullOrEmpty(targetField.value))
                {
                    return "No Action Required";
                }
            }
            // WBDR rule, using the terrain the site selected (cached in terrainFromSite). If the
            // site shows no WBDR, the value becomes "Yes" only when the site's terrain is "C" and
            // the lead has a wind mitigation form. If the site shows a WBDR that differs from
            // ours, ours is set to "Yes" whichever way they differ; our "No" against the site's
            // "Yes" becomes "Yes", and so does our "Yes" against the site's "No".
            if(targetField.name == "Wind Borne Debris Region (WBDR)")
            {
                if (String.IsNullOrEmpty(terrainFromSite))
                    terrainFromSite = browser.SelectListByNameGetSelection("ctl00$ContentPlaceHolderBody$QuoteBody$Terrain").ToString();
                String siteWBDR = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_WindBorneDebrisRegion").ToString();
                if (String.IsNullOrEmpty(siteWBDR))
                {
                    if(!String.IsNullOrEmpty(terrainFromSite) && terrainFromSite == "C" && ho.HaveWindMitForm)
                    {
                        targetField.value = "Yes";
                        pqMessages += "WBDR was changed to \"Yes\" based on the websites calculated value for Terrain  \r\n";
                    }
                }
                else
                {
                    if(targetField.value != siteWBDR)
                    {
                        targetField.value = "Yes";
                        pqMessages += "The default value for WBDR was not changed on the website to match the value in QuoteRUSH  \r\n";
                    }
                }
            }
            // Same rule as WBDR for the Wind Speed select. An empty site selection with site
            // terrain "C" and a wind mitigation form, or any site selection that differs from
            // ours, sets the value to "120mphOrGreater" with a note.
            if(targetField.name == "Wind Speed")
            {
                if (String.IsNullOrEmpty(terrainFromSite))
                    terrainFromSite = browser.SelectListByNameGetSelection("ctl00$ContentPlaceHolderBody$QuoteBody$Terrain").ToString();
                String siteWindSpeed = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_FBCWindSpeed").ToString();
                if (String.IsNullOrEmpty(siteWindSpeed))
                {
                    if (!String.IsNullOrEmpty(terrainFromSite) && terrainFromSite == "C" && ho.HaveWindMitForm)
                    {
                        targetField.value = "120mphOrGreater";
                        pqMessages += "Wind Speed was changed to \"120mphorGreater\" based on the websites calculated value for Terrain  \r\n";
                    }
                }
                else
                {
                    if (targetField.value != siteWindSpeed)
                    {
                        targetField.value = "120mphOrGreater";
                        pqMessages += "The default value for Wind Speed was not changed on the website to match the value in QuoteRUSH  \r\n";
                    }
                }
            }
            // Same rule again for the Wind Design select, with "120mphOrGreater" as the
            // replacement value. Terrain is read by control name here because terrainFromSite may
            // still be empty if no earlier wind descriptor cached it.
            if (targetField.name == "Wind Design")
            {
                if (String.IsNullOrEmpty(terrainFromSite))
                    terrainFromSite = browser.SelectListByNameGetSelection("ctl00$ContentPlaceHolderBody$QuoteBody$Terrain").ToString();
                String siteWindDesign = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_FBCWindDesign").ToString();
                if (String.IsNullOrEmpty(siteWindDesign))
                {
                    if (!String.IsNullOrEmpty(terrainFromSite) && terrainFromSite == "C" && ho.HaveWindMitForm)
                    {
                        targetField.value = "120mphOrGreater";
                        pqMessages += "Wind Design was changed to \"120mphorGreater\" based on the websites calculated value for Terrain  \r\n";
                    }
                }
                else
                {
                    if (targetField.value != siteWindDesign)
                    {
                        targetField.value = "120mphOrGreater";
                        pqMessages += "The default value for Wind Design was not changed on the website to match the value in QuoteRUSH  \r\n";
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Setting " + targetField.name + " to " + targetField.value, LogFileName);

            // Textboxes are typed into, and for names in popUpResulting the popup handler's result
            // replaces the typing result. Select lists are set from the translated string, so it
            // must match the site's option exactly. An unlisted field type returns an empty
            // result.
            switch (targetField.fieldType)
            {
                case VyrdFieldType.Textbox:
                    retStr = browser.TextBoxByIdSetValue(targetField.identifier, targetField.value, "No Regex", "Highlight");
                    if (popUpResulting.Contains(targetField.name))
                        retStr = HandlePopUps(targetField);
                    break;
                case VyrdFieldType.SelectList:
                    retStr = browser.SelectListByIdSetByValue(targetField.identifier, targetField.value, "No Regex", "Highlight");

                    break;
            }
            return retStr;
        }//private string FillField(VyrdField targetField)

        private Boolean ValueMatchesQRValue(VyrdField targetField)
        {
            if (targetField.value == "") return true;
            if (browser is AutomateChrome br)
            {
                String testValue = br._driver.FindElement(By.Id(targetField.identifier)).GetAttribute("disabled");
                if (String.IsNullOrEmpty(testValue)) { }
            }
            return true;
        }

        /// <summary>
        /// Answers the address-verification dialog that appears in a frame after the Zip is typed.
        /// It works only with the Chrome automation and returns an empty string otherwise. It waits
        /// for the frame, polling every 0.3 ticks until the frame appears or quoting is cancelled
        /// or moved on, and returns empty if the frame never came. Inside the frame, a
        /// no-candidates message ends the session with a zero quote. Otherwise hands-free runs
        /// select the first candidate, while interactive runs leave the choice to the user. Control
        /// is switched back to the main document on the paths that continue filling.
        /// </summary>
        private string HandleAddressPopup(VyrdField targetField)
        {
            String retStr = "";
            if (browser is AutomateChrome br)
            {
                // Polls until the dialog frame exists, or quoting is cancelled or moved to the
                // next site.
                while (br._driver.FindElements(By.Name("HomeownerDataWindow")).Count == 0 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    CF.WaitUsingTicks(.3);
                if (br._driver.FindElements(By.Name("HomeownerDataWindow")).Count == 0) return retStr;

                br._driver.SwitchTo().Frame("HomeownerDataWindow");
                // A no-candidates message means the address could not be validated. The method
                // creates a zero quote, clears addressVerified, closes and quits the driver, and
                // returns empty, so the FillField call that typed the Zip gets an empty result.
                if (br._driver.FindElements(By.Id("lblMessage")).Count > 0)
                {
                    String noAddress = br._driver.FindElement(By.Id("lblMessage")).Text.ToString();
                    if (noAddress.Contains("No address candidates were found by Homeowner Data"))
                    {
                        infoBox.Update(browser.SafehWnd(), "No Address Candidates were found.", LogFileName);
                        CF.WaitUsingTicks(2);
                        CreateZeroQuote("No Address Candidates were found by Homeowner Data. Address Validate Failed");
                        addressVerified = false;
                        br._driver.FindElement(By.LinkText("Log Out"));
                        br._driver.Close();
                        br._driver.Quit();
                        return "";// nothing more to do
                    }
                }
                // Waits until the first candidate's Select button exists before deciding how to
                // answer.
                while (br._driver.FindElements(By.Id("RepeaterHomeownerData_btnSelect_0")).Count == 0)
                    CF.WaitUsingTicks(.3);
                // Hands-free runs take the first candidate, return focus to the main document and
                // mark the address verified. If no Select button can be found, the dialog is
                // closed through its close link or the window's close button, and addressVerified
                // stays false.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Verified Address", LogFileName);
                    if (browser.ButtonByIdExists("RepeaterHomeownerData_btnSelect_0", "NoRegex"))
                    {
                        retStr = browser.ButtonByIdClick("RepeaterHomeownerData_btnSelect_0", "Highlight");
                        br._driver.SwitchTo().DefaultContent();
                        addressVerified = true;
                        return retStr;
                    }
                    //else close out
                    if (browser.ButtonByIdExists("btnClose", "Highlight"))
                    {
                        br._driver.SwitchTo().DefaultContent();
                        addressVerified = false;
                        retStr = browser.LinkByIdClick("btnClose", "Highlight");
                    }
                    else
                    {
                        retStr = browser.LinkByClassClick("rwCloseButton");
                    }
                }
                else
                {
                    //need to let user verify address since they can't log out once they have logged in.
                    infoBox.Update(browser.SafehWnd(), "Verify Address and Click Select to Continue", LogFileName, true);

                    // Waits while both the Select and None buttons are still present, until the
                    // user picks one, 15 units by CF.ElapsedTime pass, or quoting is cancelled or
                    // moved on. The address is then marked verified and focus returns to the main
                    // document, whichever of those ended the wait.
                    DateTime start = System.DateTime.Now;
                    while (browser.ButtonByIdExists("RepeaterHomeownerData_btnSelect_0", "NoRegex") &&
                        CF.ElapsedTime(start) < 15 &&
                        browser.ButtonByIdExists("RepeaterHomeownerData_btnNone") &&
                        !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(.3);
                    }
                    addressVerified = true;                                        
                    br._driver.SwitchTo().DefaultContent();
                    infoBox.Update(browser.SafehWnd(), "Address Verification Completed...", LogFileName);

                }                
            }
            return retStr;
        }

        /// <summary>
        /// Routes a field that opened a dialog to its handler by descriptor name. Only "Zip" has
        /// one; any other name returns an empty string.
        /// </summary>
        private string HandlePopUps(VyrdField targetField)
        {
            if (targetField.name == "Zip")
                return HandleAddressPopup(targetField);
            return "";
        }//private void HandlePopUps()
        /// <summary>
        /// Handles the login page. Credentials are filled only the first time per run
        /// (LoginVisited); after that the method waits, checking once a tick, while the login
        /// button is still shown. A failure message in hands-free mode ends with a zero quote, the
        /// "Invalid Logins" result and a closed browser. In interactive mode the user gets one
        /// credential prompt per visit, through the promptForLogin flag. New credentials are typed
        /// in only if the username or password actually changed. With no credentials at all, it
        /// waits for the user to log in or close the site.
        /// </summary>
        protected override String LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            Boolean promptForLogin = false;
            while (browser.ButtonByIdExists("AquantLogin_LoginButton") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            { 
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Your login attempt was not successful. Please try again."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!promptForLogin)
                        {
                            promptForLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            CarrierLoginInfo oldCLI = CLI;
                            // Asks for this carrier's credentials for the lead's state and reloads
                            // CLI. The old reference is kept so the comparison below can tell
                            // whether anything changed. If the same username and password come
                            // back, nothing is refilled and the outer loop keeps waiting for the
                            // user.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();

                            Boolean fillCred = false;

                            if (CLI != null)
                            {
                                if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password) fillCred = true;
                                if (fillCred) FillLogin();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Either Enter the Login Credentials manually or close the site to continue to the next Carrier", LogFileName, true);
                                while ((browser.DivByClassExists("error") || browser.TextBoxByIdExists("AquantLogin_UserName")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }//private void LoginPage()
        /// <summary>
        /// Handles the alerts page once per run. Hands-free runs click Verify Alert, then click it
        /// again each tick for as long as the verify button is present. Interactive runs prompt the
        /// user and wait the same way. A "NoPage" result from a click returns "Closed
        /// Unexpectedly". Later visits only log that a page is loading.
        /// </summary>
        private string AlertsPage()
        {
            if (!AlertsPageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Alerts Page", LogFileName);
                AlertsPageVisited = true;
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Alert Button", LogFileName);
                    if (browser.ButtonByValueClick("Verify Alert", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Click Verify Alert Button", LogFileName, true);
                }

                while (browser.ButtonByIdExists("ContentPlaceHolderBody_Alerts1_btnVerifyAlert", "Highlight") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    if (handsFree) 
                    {
                        if (browser.ButtonByValueClick("Verify Alert", "Highlight") == "NoPage") return "Closed Unexpectedly"; 
                    }
                }
                
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the home page. On the first visit it runs the page's closeMy script and clicks
        /// the close link of the popup carrying the policy-work-close class when one is present.
        /// Hands-free runs then click the Quote item, while interactive runs ask the user to review
        /// messages and click it. Either way, the method waits each tick while the action-items
        /// panel is still present, or until quoting is cancelled or moved on.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!HomePageVisited)
            {
                HomePageVisited = true;

                //have a popup hiding the new quote button, so removing the need for it.
                if (browser is AutomateChrome br)
			    {
                    //doesn't seem to save
                    br.RunScript("closeMy();");
			    }
                if (browser.LinkByClassExists("policy-work-close")) browser.LinkByClassClick("policy-work-close");
            }
            if(handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Quote Button", LogFileName);
                if (browser.SpanByTextClick("Quote", "NoRegEx","Highlight") == "NoPage") return "Closed Unexpectedly"; 
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Review messages / alerts and Click Quote at top of page", LogFileName, true);
            }
            

            while (browser.DivByIdExists("ContentPlaceHolderBody_ActionItems1_Panel1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Types the username and password, clicks Log In and waits 2.5 ticks, returning early if
        /// any step reports "NoPage". If an error block shows, it searches the login table's cells
        /// for the failure text and stops at the first match. Hands-free runs then end with a zero
        /// quote and close the browser. Interactive runs re-prompt for credentials and refill when
        /// they changed; a refill calls FillLogin again, which repeats this check on the new
        /// credentials. They then wait for the user while the error or the login box remains.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("AquantLogin_UserName", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("AquantLogin_Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("AquantLogin_LoginButton", "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(2.5);

            if (browser.DivByClassExists("error"))
            {
                String error = browser.DivByClassGetText("error", "Highlight");
                if (browser.TableByIdExists("AquantLogin"))
                {
                    if (browser is AutomateChrome br)
                    {
                        IWebElement table = br._driver.FindElement(By.Id("AquantLogin"));
                        if (table.FindElements(By.TagName("td")).Count > 0)
                        {
                            for (int i = 0; i < table.FindElements(By.TagName("td")).Count; i++)
                            {
                                if (table.FindElements(By.TagName("td"))[i].Text.Contains("Your login attempt was not successful."))
                                {
                                    if (handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                        result = "Invalid Logins";
                                        valid = false;
                                        browser.Close();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                        CarrierLoginInfo oldCLI = CLI;
                                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                                        GetQuotingLogins();

                                        Boolean fillCred = false;
                                        // A refill happens only when credentials were returned and
                                        // they differ from the ones just rejected; retyping the
                                        // same pair would fail the same way.
                                        if (CLI != null && (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)) fillCred = true;

                                        if (fillCred) FillLogin();

                                        infoBox.Update(browser.SafehWnd(), "Either Enter the Login Credentials manually or close the site to continue to the next Carrier", LogFileName, true);
                                        while ((browser.DivByClassExists("error") || browser.TextBoxByIdExists("AquantLogin_UserName")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }//private void FillLogin()
        #endregion FillPage

        #region QuotePage        
        /// <summary>
        /// Handles the quote page. On the first visit it expands every section, checks that the
        /// account can quote the lead's state, sets the state, fills all descriptors, sets the
        /// mailing address, requests a replacement cost and clicks Save and Rate. Every visit then
        /// either clicks Save and Rate in hands-free mode or waits for the user to rate. After that
        /// it collects the site's edit messages through CheckForEdits. Because ScanForPage stops
        /// returning QuotePage once QuotePageVisited is set, the fill runs once per instance.
        /// </summary>
        private string QuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Page", LogFileName);
            if (!QuotePageVisited)
            {
                QuotePageVisited = true;
                SetCoordinates();

                ExpandAllQuoteAreas();
                CF.WaitUsingTicks(1);
                // Runs the page's openWork script with "edits"; CheckForEdits later reads the
                // edits grid.
                browser.RunScript("openWork('edits');");
                String xpath = "ContentPlaceHolderBody_ApplicantPropertyLocation_ddlState";

                // A missing state list means this login cannot choose a quoting state, so the run
                // ends with a zero quote that carries the messages gathered so far, and the
                // browser is closed.
                if (!browser.SelectListByIdExists(xpath))
                {
                    CreateZeroQuote("Account does not have access to set quoting state", "", pqMessages);
                    browser.Close();
                    return "";
                }
                List<String> allStates = browser.SelectListByIdGetAllSelections2(xpath);

                // The lead's state must equal one of the list's entries exactly; otherwise the
                // account cannot quote there and the run ends the same way.
                Boolean canQuote = allStates.Any(x => x == ho.State);
                if (!canQuote)
                {
                    CreateZeroQuote("Account does not have access to quote in " + ho.State, "", pqMessages);
                    browser.Close();
                    return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                browser.SelectListByIdSetBySelection(xpath, ho.State, "Highlight");
                // State is set before the other fields. The remaining fields are filled in
                // descriptor order, and the mailing address comes after them.
                FillQuoteInfo();
                LoadPhysicalAddress();                

                // The replacement cost button is clicked only when it exists and carries no
                // disabled attribute. If the cost field still reads "0" after the click, the
                // method polls once a tick until it changes or 40 units by CF.ElapsedTime pass,
                // and then continues either way.
                if (browser.ButtonByIdExists("ContentPlaceHolderBody_QuoteBody_btnReplacementCost") && 
                    String.IsNullOrEmpty(browser.ElementByIdGetAttributeValue("ContentPlaceHolderBody_QuoteBody_btnReplacementCost","disabled")))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Obtain Replacement Cost Button", LogFileName);
                    browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteBody_btnReplacementCost", "Highlight");
                    if (browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_ReplacementCost") == "0") //not at value yet
                    {
                        DateTime startTime = System.DateTime.Now;
                        while (browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_ReplacementCost") == "0" && CF.ElapsedTime(startTime) < 40)
                            CF.WaitUsingTicks(1);
                    }
                }

                // Save and Rate is clicked once after filling; "NoPage" means the window went
                // away.
                if (ClickGetQuote() == "NoPage") return "Closed Unexpectedly";

            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Save and Rate Button", LogFileName);
                if (browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteFooter1_btnValidate", "NoRegEx","Highlight") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save and Rate Button", LogFileName, true);

                // In interactive mode the method waits while the premium area is present and no
                // premium text has been read, reading the label each tick. It leaves the loop once
                // a non-blank premium appears, the area disappears, or quoting is cancelled or
                // moved on.
                while (browser.DivByIdExists("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium") && String.IsNullOrWhiteSpace(theQuote) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    theQuote = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium", "Highlight");
                    CF.WaitUsingTicks(1);
                }
            }
            // Collects edit messages after every rating attempt. theQuote is then cleared so the
            // next visit's wait starts from blank.
            CheckForEdits();
            theQuote = "";
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }//private string QuotePage()

        /// <summary>
        /// Reads the site's edits grid and acts on each data row, with the first cell as the
        /// severity and the second as the message. Rows without cells, such as headers, are
        /// skipped, and so is the all-rules-satisfied row. A Critical row creates a zero quote with
        /// its message, logs out without waiting, dismisses any webpage message dialog, closes the
        /// browser and stops reading. Note rows go into pqMessages. Rows of any other severity are
        /// ignored. It works only with the Chrome automation.
        /// </summary>
        private void CheckForEdits()
        {
            if (browser is AutomateChrome br)
            {
                IWebElement gridEdits = br._driver.FindElement(By.Id("ContentPlaceHolderBody_QuoteFooter1_GridEdits_ctl00"));
                ReadOnlyCollection<IWebElement> rows = gridEdits.FindElements(By.TagName("tr"));
                foreach (IWebElement row in rows)
                {
                    ReadOnlyCollection<IWebElement> tableData = row.FindElements(By.TagName("td"));
                    if (tableData.Count > 0)
                    {
                        if (tableData[1].Text.Contains("All Business Rules Satisfied."))
                        {
                            continue;
                        }
                        String Notes = tableData[1].Text;
                        if (tableData[0].Text.Contains("Critical"))
                        {
                            CreateZeroQuote(Notes);
                            browser.LinkByTextClick("Log Out","HighLight", "NoRegEx", "NoWait");
                            if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                            CF.WaitUsingTicks(1);
                            if (browser.Exists) browser.Close();
                            break;
                        }
                        else if (tableData[0].Text.Contains("Note"))
                        {
                            // Notes about exposure management closures or ineligibility flag the
                            // description once with "RISK MAY NOT BE ELIGIBLE", using a Contains
                            // check, so repeated calls from QuotePage and PremiumPage do not stack
                            // the flag.
                            if (tableData[1].Text.ToLower().Contains("closed for exposure management") ||
                                        tableData[1].Text.ToLower().Contains("not eligible for coverage"))
                            {
                                if (String.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("RISK MAY NOT BE ELIGIBLE"))
                                {
                                    addDesc += " RISK MAY NOT BE ELIGIBLE ";
                                }
                                // Each message text is appended only if pqMessages does not
                                // already contain it, so the same grid read on both the quote and
                                // premium pages is recorded once.
                                if (!pqMessages.Contains(tableData[1].Text))
                                {
                                    pqMessages += tableData[1].Text + "\r\n";
                                }
                            }
                            else
                            {
                                if (!pqMessages.Contains(tableData[1].Text))
                                {
                                    pqMessages += tableData[1].Text + "\r\n";
                                }
                            }
                        }
                    }
                }//foreach row
            }
        }//private void CheckForEdits()

        /// <summary>
        /// Clicks the Save and Rate button and returns the helper's result, which QuotePage checks
        /// for "NoPage".
        /// </summary>
        private string ClickGetQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Save and Rate", LogFileName);
           return browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteFooter1_btnValidate");
        }

        /// <summary>
        /// Clicks each of the four collapsible section containers (coverage options and
        /// endorsements, wind mitigation, coverages, extended applicant information) once, before
        /// QuotePage fills any field in them.
        /// </summary>
        private void ExpandAllQuoteAreas()
        {
            infoBox.Update(browser.SafehWnd(), "Expanding all Quote Areas", LogFileName);

            List<String> areas = new List<String>();

            areas.Add("ContentPlaceHolderBody_QuoteBody_divCoverageOptionsAndEndorsements");
            areas.Add("ContentPlaceHolderBody_QuoteBody_divWindMitigation");
            areas.Add("ContentPlaceHolderBody_QuoteBody_divCoverages");
            areas.Add("ContentPlaceHolderBody_QuoteBody_divExtendedApplicantInformation");

            foreach (String area in areas) {
                browser.DivByIdClick(area, "Highlight");
            }



        }//private void ExpandAllQuoteAreas()

        /// <summary>
        /// Sets the mailing address. When the lead's property address equals the client's address
        /// exactly as text, one click on the load-physical-address button copies it. Otherwise the
        /// mailing fields are typed: an international client gets the international checkbox, the
        /// uppercased country, the city and the postal code; a domestic client gets the street,
        /// city, state and zip. Returns "NoPage" at the first step that reports it, else an empty
        /// string. The comparison is exact, so "1 Main St" and "1 Main St." take the typed path.
        /// </summary>
        private string LoadPhysicalAddress()
        {
            if (ho.Address == client.Address)
            {
                if (browser.ButtonByIdClick("ContentPlaceHolderBody_QuoteBody_LoadPhysicalAddress", "Highlight") == "NoPage")
                    return "NoPage";
            }
            else
            {
                if (client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Checked International CheckBox", LogFileName);
                    if (browser.CheckBoxByIdCheck("ContentPlaceHolderBody_QuoteBody_chkInternationalMailingAddress", "Highlight") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(.5);

                    infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ContentPlaceHolderBody_QuoteBody_MailingCountry", client.Country.ToUpper(), "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_MailingCity", client.City, "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Postal Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_MailingPostalCode", client.Zip, "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_MailingAddress1", client.Address, "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_MailingCity", client.City, "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetByValue("ContentPlaceHolderBody_QuoteBody_MailingState", client.State, "Highlight") == "NoPage")
                        return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_QuoteBody_MailingZip", client.Zip, "Highlight") == "NoPage")
                        return "NoPage";
                }
            }
            return "";
        }//private string LoadPhysicalAddress()

        #endregion QuotePage

        /// <summary>
        /// Handles the rated premium page. It collects edit messages first, since a Critical edit
        /// ends the session, and then reads the premium and quote id. The quote is saved only when
        /// the premium is non-zero and differs from wo, the premium last saved. The loop then waits
        /// each tick while the premium label exists and returns as soon as a different non-zero
        /// premium appears, so a re-rate in the same session is handled and saved as a new quote on
        /// the next scan.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            //get important saving info
            CheckForEdits();
            theQuote = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium", "Highlight");
            quoteID = browser.SpanByIdGetText("ContentPlaceHolderHeader2_QuoteHeader1_lblQuoteId", "Highlight").Replace("Quote ID:", "").Trim();
            // Keeps digits and the decimal point, so "$1,234.56" becomes "1234.56". This form is
            // compared with wo and stored as the premium text.
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);

            if (theQuote != "0" && theQuote != wo)
            {
                // wo is updated before GetCurrentCoverages runs because that method copies it into
                // PQ.PremiumText.
                wo = theQuote;

                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // Hands-free runs save, log out without waiting, dismiss a webpage message dialog
                // if one appears and close the window. Interactive runs give the user a short
                // chance to edit the description, then save and leave the session open for them to
                // close.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("Log Out", "HighLight", "NoRegEx", "NoWait");
                    if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CF.WaitUsingTicks(3);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            while (browser.SpanByIdExists("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                String PQ = "";
                PQ = browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium", "Highlight");
                PQ = CF.GetNumbersAndDecimalOnly(PQ);
                if (PQ != wo && PQ != "0") { break; }
            }
            return "";
        }//private string PremiumPage()
        #region getVyrdValues --- These get values sent to this site and find the corresponding answer for this site.

        /// <summary>
        /// Maps the lead's structure type to the site's home style option. Both unit positions of a
        /// townhouse or rowhouse collapse to one option, and anything unrecognized, including
        /// condos, becomes a single family home. The rowhouse keys have no space before the
        /// parenthesis while the townhouse keys do, so lead text must match each spelling exactly.
        /// </summary>
        private string GetDwellingType(String Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "SingleFamilyHome";

                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";

                case "Rowhouse(Center Unit)":
                case "Rowhouse(End Unit)":
                    return "Rowhouse";

                case "Duplex":
                    return "Duplex";

                case "Triplex":
                    return "Triplex";

                case "Quadplex":
                    return "Quadplex";

                default:
                    return "SingleFamilyHome";
            }
        }

        /// <summary>
        /// Normalizes the BCEG grade. One leading zero is removed, so "03" becomes "3"; "98" and an
        /// empty grade become NonParticipating, "99" becomes Ungraded, and any other grade passes
        /// through as the option value. Only one zero is removed, so "00" becomes "0".
        /// </summary>
        private string GetBCEG(String Submitted)
        {
            string sub = Submitted;
            try
            {
                if (sub.StartsWith("0")) sub = sub.Remove(0, 1) ;
            }
            catch (ArgumentNullException) { return "NonParticipating"; }

            switch (sub)
            {
                case "":
                    return "NonParticipating";

                case "98":
                    return "NonParticipating";

                case "99":
                    return "Ungraded";

                default:
                    return sub;
            }
        }

        /// <summary>
        /// True in the lead gives "Yes". Otherwise coverage is forced by home age, measured with CF
        /// from YearBuilt: in the listed counties a home older than 20 years gets it, with a note
        /// naming the county, and elsewhere one older than 40 years does. For example a Broward
        /// home aged 21 gives "Yes" and one aged 20 gives "No".
        /// </summary>
        private String GetLimitedWaterDamageCoverage(Boolean Submitted)
        {
            if (Submitted)
            {
                return "Yes";
            }
            else
            {
                int homeAge = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
                if (tricounty.Contains(ho.County))
                {
                    if (homeAge > 20)
                    {
                        addDesc += " Quoted with Limited Water Damage due to age of home in " + ho.County + " County. ";

                        return "Yes";
                    }
                }
                else
                {
                    if (homeAge > 40)
                    {
                        addDesc += " Quoted with Limited Water Damage due to age of home. ";
                        return "Yes";
                    }
                }

                return "No";
            }
        }

        /// <summary>
        /// Strips dollar signs and commas from the lead's fungi limit; "$25,000" becomes "25000". A
        /// zero or empty limit is sent as 10000 instead of none.
        /// </summary>
        private String GetLimitedFungiCoverage(String Submitted)
        {
            string stringWOformat = Submitted.Replace("$", "");
            stringWOformat = stringWOformat.Replace(",", "");

            if (stringWOformat == "0" || stringWOformat == "")
                return "10000";
            else return stringWOformat;
        }
        private String GetIdTheftExpenseCoverage(Boolean Submitted)
        {
            if (Submitted)
                return "Yes";
            else
                return "No";
        }

        private String GetAnimalLiability(Boolean Submitted)
        {
            if (Submitted) return "Yes";  else return "No";
        }

        private String GetPersonalPropertyReplacementCost(Boolean Submitted)
        {
            if (Submitted) return "Yes"; else return "No";
        }
        /// <summary>
        /// The sinkhole deductible select gets "None" when sinkhole coverage is off, rather than
        /// "No" as the coverage select itself does.
        /// </summary>
        private string GetSinkholeLossCoverageDeductible(Boolean Submitted)
        {
            if (Submitted) return "Yes"; else return "None";
        }
        private String GetSinkholeLossCoverage(Boolean Submitted)
        {
            if (Submitted) return "Yes";
            return "No";
        }

        private String GetFloodZone(String Submitted)
        {
            // A blank or whitespace-only flood zone leaves the site's select empty; any other text
            // is sent as the lead gave it.
            if (String.IsNullOrWhiteSpace(Submitted))
            {
                return "";
            }
            else
            {
                double floodNumber = CF.ConvertStringToDouble(CF.GetNumbersOnly(ho.FloodZone));
                string floodZone = Submitted.Substring(0, 1) == "A" && floodNumber >= 1 && floodNumber <= 30 ? "A" :
                                     Submitted.Contains("AR") ? "AR" :
                                     Submitted.Contains("X") ? "X-500" :
                                     Submitted;
               
                return Submitted; 
            }
        }

        /// <summary>
        /// Only an explicit "Yes" is sent as Yes; "No", an empty value and any other answer become
        /// NotApplicable.
        /// </summary>
        private String GetSubdivision(String Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";

                default:
                    return "NotApplicable";
            }
        }
        private String GetProtectionClass(String Submitted)
        {
            // An empty protection class defaults to "3". Any other value is passed through, so it
            // must already match one of the site's options.
            if (Submitted == "") return "3"; else return Submitted;
        }

        /// <summary>
        /// Matches only the exact lead phrases, with "1000" written without a comma. Empty or other
        /// text means no hydrant.
        /// </summary>
        private String GetDistanceFireHydrant(String Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "Under1000Feet";

                case "More than 1000 Feet":
                    return "Over1000Feet";

                default:
                    return "NoFireHydrant";
            }
        }

        /// <summary>
        /// Spouse and Parent keep their own options and the listed relatives and roommates become
        /// Other. Anything else, including an empty relationship, gives an empty value.
        /// </summary>
        private String GetRelationshipToInsured(String Submitted)
        {
            switch (Submitted)
            {
                case "Spouse":
                    return "Spouse";

                case "Parent":
                    return "Parent";

                case "Grandchild":
                case "Child":
                case "Grandparent":
                case "OtherRelative":
                case "Roommate":
                    return "Other";

                default:
                    return "";
            }
        }

        private String GetIndustry(String Submitted)
        {
            switch (Submitted)
            {
                case "Homemaker/House person":
                    return "";//Admin Support

                case "Retired":
                    return "";//Admin Support

                case "Disabled":
                    return "";//Admin Support
                case "Unemployed":
                    return "";//Admin Support

                case "Agriculture/Forestry/Fishing":
                    return "";//Agriculture

                case "Art/Design/Media":
                    return "";//Art & Design

                case "Banking/Finance/Real Estate":
                    return "";//Banking

                case "Business/Sales/Office":
                    return "";//Business & Sales

                case "Construction/Energy Trades":
                    return "";//Construction & Trades

                case "Education/Library":
                    return "";//Education

                case "Engineer/Architect/Science/Math":
                    return "";//Engineering

                case "Government/Military":
                    return "";//Government/Military

                case "Information Technology":
                    return "";//Information Technology

                case "Insurance":
                    return "";//Insurance

                case "Legal/Law Enforcement/Security":
                    return "";//Legal Professional

                case "Maintenance/Repair/Housekeeping":
                    return "";//Maintenance/Repair

                case "Manufacturing/Production":
                    return "";//Manufacturing

                case "Medical/Social Services/Religion":
                    return "";//Medical

                case "Personal Care/Service":
                    return "";//Personal Care

                case "Restaurant/Hotel Services":
                    return "";//Restaurant/Hotel Services

                case "Sports/Recreation":
                    return "";//Sports/Recreation

                case "Student":
                    return "";//Student

                case "Travel/Transportation/Warehousing":
                    return "";//Transportation

                case "Other":
                    return ""; //Other

                default:
                    return "";//Occupation

            }//switch Submitted
        }//private String GetIndustry(String Submitted)

        private String GetCreditScore(String Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "";

                case "Very Good":
                    return "";

                case "Average":
                    return "";

                case "Below Average":
                    return "";

                case "Poor":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetCreditScore(String Submitted)

        private String GetBillTo(String Submitted)
        {
            switch (Submitted)
            {
                case "Mortgage Billed":
                    return "";

                case "Insured Pay Plan":
                    return "";

                case "Insured Full Pay":
                    return "";

                default:
                    return "";
            }
        }
        private String GetDogBreed(String Submitted)
        {
            switch (Submitted)
            {
                case "Affenpinscher":
                    return "";

                case "Afghan Hound":
                    return "";

                case "Airedale Terrier":
                    return "";

                case "Akita":
                    return "";

                case "Alaskan Malamute":
                    return "";

                case "American Bandogge Mastiff":
                    return "";

                case "American Bulldog":
                    return "";

                case "American English Coonhound":
                    return "";

                case "American Eskimo Dog":
                    return "";

                case "American Foxhound":
                    return "";

                case "American Hairless Terrier":
                    return "";

                case "American Staffordshire Terrier":
                    return "";

                case "American Water Spaniel":
                    return "";

                case "Anatolian Shepherd":
                    return "";

                case "Australian Shepherd":
                    return "";

                case "Australian Terrier":
                    return "";

                case "Basenji":
                    return "";

                case "Basset Hound":
                    return "";

                case "Beagle":
                    return "";

                case "Bearded Collie":
                    return "";

                case "Beauceron":
                    return "";

                case "Bedlington Terrier":
                    return "";

                case "Belgian Malinois":
                    return "";

                case "Belgian Sheepdog":
                    return "";

                case "Belgian Tervuren":
                    return "";

                case "Bergamasco":
                    return "";

                case "Bernese Mountain Dog":
                    return "";

                case "Bichon Frise":
                    return "";

                case "Black and Tan Coonhound":
                    return "";

                case "Black Russian Terrier":
                    return "";

                case "Bloodhound":
                    return "";

                case "Bluetick Coonhound":
                    return "";

                case "Boerboel":
                    return "";

                case "Border Collie":
                    return "";

                case "Border Terrier":
                    return "";

                case "Borzoi":
                    return "";

                case "Boston Terrier":
                    return "";

                case "Bouvier des Flandres":
                    return "";

                case "Boxer":
                    return "";

                case "Boykin Spaniel":
                    return "";

                case "Brazilian Mastiffs":
                    return "";

                case "Briard":
                    return "";

                case "Brittany":
                    return "";

                case "Brussels Griffon":
                    return "";

                case "Bullmastiff":
                    return "";

                case "Cairn Terrier":
                    return "";

                case "Canaan Dog":
                    return "";

                case "Cane Corso":
                    return "";

                case "Cardigan Welsh Corgi":
                    return "";

                case "Catahoula Leopard":
                    return "";

                case "Caucasian Mountain Dog":
                    return "";

                case "Cavalier King Charles Spaniel":
                    return "";

                case "Cesky Terrier":
                    return "";

                case "Chesapeake Bay Retriever":
                    return "";

                case "Chihuahua":
                    return "";

                case "Chinese Crested Dog":
                    return "";

                case "Chinese Shar Pei":
                    return "";

                case "Chinook":
                    return "";

                case "Chow Chow":
                    return "";

                case "Clumber Spaniel":
                    return "";

                case "Cocker Spaniel":
                    return "";

                case "Collie":
                    return "";

                case "Coton de Tulear":
                    return "";

                case "Curly-Coated Retriever":
                    return "";

                case "Dachshund":
                    return "";

                case "Dalmatian":
                    return "";

                case "Dandie Dinmont Terrier":
                    return "";

                case "Dingo":
                    return "";

                case "Doberman Pinscher":
                    return "";

                case "Dogue de Bordeaux":
                    return "";

                case "English Bulldog":
                    return "";

                case "English Cocker Spaniel":
                    return "";

                case "English Foxhound":
                    return "";

                case "English Setter":
                    return "";

                case "English Springer Spaniel":
                    return "";

                case "English Toy Spaniel":
                    return "";

                case "Entlebucher Mountain Dog":
                    return "";

                case "Field Spaniel":
                    return "";

                case "Finnish Lapphund":
                    return "";

                case "Finnish Spitz":
                    return "";

                case "Flat-Coated Retriever":
                    return "";

                case "French Bulldog":
                    return "";

                case "Fox Terrier":
                    return "";

                case "German Pinscher":
                    return "";

                case "German Shepherd":
                    return "";

                case "German Shorthaired Pointer":
                    return "";

                case "German Wirehaired Pointer":
                    return "";

                case "Giant Schnauzer":
                    return "";

                case "Glen of Imaal Terrier":
                    return "";

                case "Golden Retriever":
                    return "";

                case "Gordon Setter":
                    return "";

                case "Great Dane":
                    return "";

                case "Great Pyrenees":
                    return "";

                case "Greater Swiss Mountain Dog":
                    return "";

                case "Greyhound":
                    return "";

                case "Harrier":
                    return "";

                case "Havanese":
                    return "";

                case "Ibizan Hound":
                    return "";

                case "Icelandic Sheepdog":
                    return "";

                case "Irish Setter":
                    return "";

                case "Irish Terrier":
                    return "";

                case "Irish Water Spaniel":
                    return "";

                case "Irish Wolfhound":
                    return "";

                case "Italian Greyhound":
                    return "";

                case "Japanese Chin":
                    return "";

                case "Keeshond":
                    return "";

                case "Kerry Blue Terrier":
                    return "";

                case "Komondor":
                    return "";

                case "Korean Jindo":
                    return "";

                case "Kuvasz":
                    return "";

                case "Kyiapso":
                    return "";

                case "Labrador Retriever":
                    return "";

                case "Lakeland Terrier":
                    return "";

                case "Leonberger":
                    return "";

                case "Lhasa Apso":
                    return "";

                case "Lowchen":
                    return "";

                case "Maltese":
                    return "";

                case "Manchester Terrier":
                    return "";

                case "Mastiff":
                    return "";

                case "Miniature Bull Terrier":
                    return "";

                case "Miniature Pinscher":
                    return "";

                case "Miniature Schnauzer":
                    return "";

                case "Mixed Breed":
                    return "";

                case "Neapolitan Mastiff":
                    return "";

                case "Newfoundland":
                    return "";

                case "Norfolk Terrier":
                    return "";

                case "Norwegian Buhund":
                    return "";

                case "Norwegian Elkhound":
                    return "";

                case "Norwegian Lundehund":
                    return "";

                case "Norwich Terrier":
                    return "";

                case "Nova Scotia Duck-Tolling Retriever":
                    return "";

                case "Old English Sheepdog":
                    return "";

                case "Otterhound":
                    return "";

                case "Ovtcharka":
                    return "";

                case "Papillon":
                    return "";

                case "Parson Russell Terrier":
                    return "";

                case "Pekingese":
                    return "";

                case "Pembroke Welsh Corgi":
                    return "";

                case "Petit Basset Griffon Vendeen":
                    return "";

                case "Pharaoh Hound":
                    return "";

                case "Pit Bull":
                    return "";

                case "Plott":
                    return "";

                case "Pointer":
                    return "";

                case "Polish Lowland Sheepdog":
                    return "";

                case "Pomeranian":
                    return "";

                case "Poodle":
                    return "";

                case "Portuguese Podengo Pequeno":
                    return "";

                case "Portuguese Water Dog":
                    return "";

                case "Presa Canario":
                    return "";

                case "Pug":
                    return "";

                case "Puli":
                    return "";

                case "Pyrenean Shepherd":
                    return "";

                case "Rat Terrier":
                    return "";

                case "Rhodesian Ridgeback":
                    return "";

                case "Rottweiler":
                    return "";

                case "Russell Terrier":
                    return "";

                case "St. Bernard":
                    return "";

                case "Saluki":
                    return "";

                case "Samoyed":
                    return "";

                case "Schipperke":
                    return "";

                case "Scottish Deerhound":
                    return "";

                case "Scottish Terrier":
                    return "";

                case "Sealyham Terrier":
                    return "";

                case "Shetland Sheepdog":
                    return "";

                case "Shiba Inu":
                    return "";

                case "Shih Tzu":
                    return "";

                case "Siberian Husky":
                    return "";

                case "Silky Terrier":
                    return "";

                case "Skye Terrier":
                    return "";

                case "Smooth Fox Terrier":
                    return "";

                case "Soft-Coated Wheaten Terrier":
                    return "";

                case "Spinone Italiano":
                    return "";

                case "Staffordshire Bull Terrier":
                    return "";

                case "Standard Schnauzer":
                    return "";

                case "Sussex Spaniel":
                    return "";

                case "Swedish Vallhund":
                    return "";

                case "Thai Ridgeback":
                    return "";

                case "Tibetan Mastiff":
                    return "";

                case "Tibetan Spaniel":
                    return "";

                case "Tibetan Terrier":
                    return "";

                case "Treeing Walker Coonhound":
                    return "";

                case "Vizsla":
                    return "";

                case "Weimaraner":
                    return "";

                case "Welsh Springer Spaniel":
                    return "";

                case "Welsh Terrier":
                    return "";

                case "West Highland White Terrier":
                    return "";

                case "Whippet":
                    return "";

                case "Wire Fox Terrier":
                    return "";

                case "Wirehaired Pointing Griffon":
                    return "";

                case "Wirehaired Vizsla":
                    return "";

                case "Wolf":
                    return "";

                case "Xoloitzcuintli":
                    return "";

                case "Yorkshire Terrier":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetDogBreed(String Submitted)

        private String GetClaimDetail(String Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    return "";

                case "Lightning":
                    return "";

                case "Hail":
                    return "";

                case "Wind":
                    return "";

                case "Hurricane":
                    return "";

                case "Earthquake":
                    return "";

                case "Landslide":
                    return "";

                case "Flood":
                    return "";

                case "Tornado":
                    return "";

                case "Sinkhole":
                    return "";

                case "Loss Assessment - Act of God":
                    return "";

                case "Loss Assessment - Non Act of God":
                    return "";

                case "Electrical Fire":
                    return "";

                case "Fireplace Fire":
                    return "";

                case "Heating System Fire":
                    return "";

                case "Woodburning Stove Fire":
                    return "";

                case "Grease Fire":
                    return "";

                case "Smoking, Matches Fire":
                    return "";

                case "Storage of combustible materials Fire":
                    return "";

                case "Off Premises Fire":
                    return "";

                case "Undetermined Fire":
                    return "";

                case "Animal Bite - Bodily Injury":
                    return "";

                case "Animal Related (non-bite) - Bodily Injury":
                    return "";

                case "Fall on Ice and Snow - Bodily Injury":
                    return "";

                case "Fall Inside Home - Bodily Injury":
                    return "";

                case "Fall Outside Home - Bodily Injury":
                    return "";

                case "Sports Related - Bodily Injury":
                    return "";

                case "Other Bodily Injury":
                    return "";

                case "Animal Related - Property Damage":
                    return "";

                case "Sports Related - Property Damage":
                    return "";

                case "Property Damage to Property of Others":
                    return "";

                case "Residence Employee Liability":
                    return "";

                case "Additional Dwelling Rented to Others Liability":
                    return "";

                case "Additional Dwelling Maintained by Insured Liability":
                    return "";

                case "Business Pursuits Liability":
                    return "";

                case "Incidental Office Occupancy Liability":
                    return "";

                case "Day Care Liability":
                    return "";

                case "All Terrain Vehicle Liability":
                    return "";

                case "Snowmobile Liability":
                    return "";

                case "Watercraft Liability":
                    return "";

                case "Theft":
                    return "";

                case "Mysterious Disappearance - On Premises":
                    return "";

                case "Mysterious Disappearance - Off Premises":
                    return "";

                case "Plumbing":
                    return "";

                case "Sewer Back-up":
                    return "";

                case "Water Damage":
                    return "";

                case "Credit Card":
                    return "";

                case "Money":
                    return "";

                case "Securities":
                    return "";

                case "Computer":
                    return "";

                case "Refrigerator Contents":
                    return "";

                case "SPP Physical Damage":
                    return "";

                case "Watercraft Physical Damage":
                    return "";

                case "Other Personal Property":
                    return "";

                case "Explosion":
                    return "";

                case "Falling Trees":
                    return "";

                case "Glass":
                    return "";

                case "Smoke":
                    return "";

                case "Vandalism, Riot, Civil Commotion":
                    return "";

                case "Other Physical Damage":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetClaimDetail(String Submitted)

        private String GetFormType(String Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "HO-3";

                default:
                    return "HO-3";
            }
        }
        private List<String> GetPackageList()
        {
            List<String> retList = new List<String>();
            retList.Add("Protection Plus");
            retList.Add("Protection Plus Enhanced");
            retList.Add("Protection Plus Ultimate");
            retList.Add("None");
            return retList;
        }
        /// <summary>
        /// Secondary and seasonal use share one option, and rentals are sent as Tenant. Any
        /// unrecognized or empty usage is treated as owner primary.
        /// </summary>
        private String GetUsageType(String Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "OwnerPrimary";

                case "Secondary":
                case "Seasonal":
                    return "OwnerSecondarySeasonal";

                case "Rental":
                    return "Tenant";

                default:
                    return "OwnerPrimary";
            }
        }

        private String GetRentalTerm(String Submitted)
        {
            switch (Submitted)
            {
                case "Daily":
                    return "";

                case "Weekly":
                    return "";

                case "Monthly":
                    return "";

                case "Quarterly":
                    return "";

                case "Semi-Annual":
                    return "";

                case "Annual":
                    return "";

                default:
                    return "";
            }
        }
        private String GetMonthsOccupied(String Submitted)
        {
            switch (Submitted)
            {
                case "9 months or more":
                    return "";

                case "4 - 8 months":
                    return "";

                case "0 - 3 months":
                    return "";

                default:
                    return "";
            }
        }

        private String GetMilesToCoast(String Submitted)
        {
            Double ConvSub = CF.ConvertStringToInteger(Submitted);
            if (ConvSub >= 30) return "30 mi and greater";

            else if (ConvSub > 25) return "25 mi to less than 30 mi";
            else if (ConvSub > 20) return "20 mi to less than 25 mi";
            else if (ConvSub > 15) return "15 mi to less than 20 mi";
            else if (ConvSub > 10) return "10 mi to less than 15 mi";
            else if (ConvSub > 5) return "5 mi to less than 10 mi";
            else if (ConvSub > 4) return "4 mi to less than 5 mi";
            else if (ConvSub > 3) return "3 mi to less than 4 mi";
            else if (ConvSub > 2) return "2 mi to less than 3 mi";
            else if (ConvSub > 1) return "";
            else if (ConvSub == 1) return "1 mi to less than 2 mi";
            else
            {
                double ftSub = ConvSub * 5280;

                if (ftSub >= 2501) return "2501 ft to less than 1 mi";
                else if (ftSub > 2000) return "2001 to 2500 feet";
                else if (ftSub > 1500) return "1501 to 2000 feet";
                else if (ftSub > 1000) return "1001 to 1500 feet";
                else if (ftSub > 500) return "501 to 1000 feet";
                else return "0 to 500 feet";
            }
        }//private String GetMilesToCoast(String Submitted)

        /// <summary>
        /// Returns the current calendar year minus the year CF parses from YearBuilt, so a home
        /// built five years before the current year gives 5.
        /// </summary>
        private Int32 GetAgeOfHomeNum(String YearBuilt)
        {
            Int32 ConvAge = CF.ConvertStringToInteger(YearBuilt);
            return DateTime.Now.Year - ConvAge;
        }

        private String GetStructureType(String Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    numberOfFamilies = "1";
                    return "Single Family Home";

                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";

                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";

                case "Duplex":
                    numberOfFamilies = "2";
                    return "Duplex (2 Units)";

                case "Triplex":
                    numberOfFamilies = "3 or More";
                    return "Triplex (3 Units)";

                case "Quadplex":
                    numberOfFamilies = "3 or More";
                    return "Quadplex (4 Units)";

                case "Condo":
                    return "Condominium";

                case "Apartment":
                    return "";

                case "Mobile Home":
                    numberOfFamilies = "1";
                    return "Mobile Home/Trailer Home";

                default:
                    return "";
            }//switch Submitted
        }//private String GetStructureType(String Submitted)


        /// <summary>
        /// Family counts 3 through 9 share one option. An empty value, 1, and any value outside the
        /// listed ones, such as "10", fall to "1".
        /// </summary>
        private String GetFamilies(String Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "1";

                case "2":
                    return "2";

                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "3orMore";

                default:
                    return "1";
            }
        }
        

        /// <summary>
        /// One and one-and-a-half stories count as one; two or more, including split-level homes,
        /// share one option. Unlisted values default to one story.
        /// </summary>
        private String GetStories(String Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                    return "1";

                case "2":
                case "2.5":
                case "3":
                case "4":
                case "Bi-Level":
                case "Tri-Level":
                    return "2orMore";

                default:
                    return "1";
            }//switch Submitted
        }//private String GetStories(String Submitted)

        /// <summary>
        /// Maps the lead's construction to the site's classes. Solid masonry becomes Masonry, every
        /// frame or siding type plus logs and asbestos becomes Frame, and veneers become
        /// MasonryVeneer. Mixed constructions are resolved by calling this method again on a
        /// component field: 50/50 and 67/33 use ho.FrameConstruction, while 75/25 uses
        /// ho.MasonryConstruction. For example "Masonry 50% - Frame 50%" with a frame construction
        /// of "Vinyl Siding" gives "Frame". Anything unrecognized becomes Masonry.
        /// </summary>
        private String GetConstruction(String Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":           
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";

                case "Superior":
                    return "Superior";

                case "Frame":
                case "Frame - Stucco":
                    return "Frame";

                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":              
                    return "Frame";

                case "Masonry Veneer":
                case "Brick Veneer":         
                case "Stone Veneer":
                    return "MasonryVeneer";
                case "Logs":
                    return "Frame";

                case "Asbestos":
                    return "Frame";

                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);


                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);


                default:
                    return "Masonry";
            }//switch Submitted
        }//private String GetConstruction(String Submitted)

        private String GetMasonryConstruction(String Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                case "Solid Brick":
                case "Solid Stone":
                    return "Masonry";

                case "Superior":
                    return "Superior";

                default:
                    return "";
            }//switch Submitted
        }//private String GetMasonryConstruction(String Submitted)

        private String GetFrameConstruction(String Submitted)
        {
            switch (Submitted)
            {
                case "Frame":
                case "Frame - Stucco":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                case "Logs":
                case "Asbestos":
                    return "Frame";

                default:
                    return "";
            }//switch Submitted
        }//private String GetFrameConstruction(String Submitted)

        /// <summary>
        /// All crawl space percentages share one option, and elevated piers map to the site's
        /// combined pier option. An unrecognized foundation is sent empty.
        /// </summary>
        private String GetFoundation(String Submitted)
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
                    return "CrawlSpace";

                case "Piers (elevated)":
                    return "Pier & Post, Stilts";

                case "Basement":
                    return "Basement";

                default:
                    return "";
            }//switch Submitted
        }//private String GetFoundation(String Submitted)

        /// <summary>
        /// Galvanized and polybutylene map to the site's full-or-partial options; any other
        /// plumbing, including empty, is sent as Other.
        /// </summary>
        private String GetPlumbingType(String Submitted)
        {
            switch (Submitted)
            {
                case "Copper":
                    return "Copper";

                case "Galvanized":
                    return "FullOrPartialGalvanized";

                case "PEX":
                    return "PEX";

                case "Polybutylene":
                    return "FullOrPartialPolybutylene";

                case "PVC":
                    return "PVC";

                default:
                    return "Other";
            }//switch Submitted
        }//private String GetPlumbingType(String Submitted)

        /// <summary>
        /// "N/A" becomes Unknown, while any other unlisted shape, including empty, becomes Other.
        /// </summary>
        private String GetRoofShape(String Submitted)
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
                    return "Unknown";

                default:
                    return "Other";
            }//switch Submitted
        }//private String GetRoofShape(String Submitted)

        /// <summary>
        /// Translates the lead's roof material to the site's roofing options. Both plain shingle
        /// types become CompositionShingle, barrel and plain tile become ClayTile, flat tile
        /// becomes Slate, and tar and gravel becomes RolledRoof. Unrecognized materials become
        /// Other. RoofMaterialExceedsAgeLimit uses the lead names, not these results.
        /// </summary>
        private String GetRoofMaterial(String Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                case "Composite Shingle":
                    return "CompositionShingle";

                case "Architectural Shingles":
                    return "ArchitecturalShingle";

                case "Barrel Tile":
                case "Tile":
                    return "ClayTile";

                case "Flat Tile":
                    return "Slate";

                case "Tile-Concrete":
                    return "CementTile";

                case "Metal":
                    return "Metal";

                case "Tar and Gravel":
                    return "RolledRoof";

                case "Rubber":
                    return "Membrane";

                case "Other":
                    return "Other";

                default:
                    return "Other";

            }//switch Submitted
        }//private String GetRoofMaterial(String Submitted)

        /// <summary>
        /// Only an explicit Actual Cash Value choice gives "Yes", and it adds notes to both the
        /// description and pqMessages on each call. Replacement cost and anything else give "No",
        /// leaving the translator's age rule to decide.
        /// </summary>
        private String GetRoofLossSettlement(String Submitted)
        {
            switch (Submitted)
            {
                case "Actual Cash Value":
                    addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                    pqMessages += "Roof Loss Settlement at Actual Cash Value.\r\n";
                    return "Yes";

                case "Replacement Cost":
                    return "No";

                default:
                    return "No";

            }//switch Submitted
        }//private String GetRoofLossSettlement(String Submitted)


        /// <summary>
        /// Every in-ground size, attached or detached, becomes InGroundPool. Only the exact
        /// detached above-ground phrase gives AboveGroundPool; any other text, including empty,
        /// means no pool.
        /// </summary>
        private String GetPoolType(String Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "None";

                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":

                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    return "InGroundPool";

                case "Above Ground - Detached":
                    return "AboveGroundPool";

                default:
                    return "None";
            }//switch Submitted
        }//private String GetPoolType(String Submitted)

        /// <summary>
        /// Converts the lead's Other Structures percentage to the site's decimal option.
        /// Percentages without an option of their own are moved to a neighbouring one: 1% is sent
        /// as 0.02 and 20% as 0.15. Unlisted values also give 0.02.
        /// </summary>
        private String GetCoverageBPct(String Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0.00";

                case "1%":
                    return "0.02";

                case "2%":
                    return "0.02";

                case "5%":
                    return "0.05";

                case "10%":
                    return "0.10";

                case "15%":
                    return "0.15";

                case "20%":
                    return "0.15";

                default:
                    return "0.02";
            }//switch Submitted
        }//private String GetCoverageBPct(String Submitted)

        /// <summary>
        /// Converts a Personal Property percentage to the site's quarter steps: 20–25% gives 0.25,
        /// 30–50% gives 0.50 and 55–75% gives 0.75. Unlisted values give 0.50. Used when the C
        /// limit is a listed percentage rather than Custom.
        /// </summary>
        private String GetCoverageCPct(String Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0.00";

                case "20%":
                case "25%":
                    return "0.25";


                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return "0.50";



                case "55%":
                case "60%":
                case "65%":
                case "70%":
                    return "0.75";

                case "75%":
                    return "0.75";

                default:
                    return "0.50";
            }//switch Submitted
        }//private String GetCoverageCPct(String Submitted)

        /// <summary>
        /// Personal Property mapping for percentages computed from a custom dollar limit. With
        /// replacement cost on, the steps match the one-argument overload. With it off, 55% goes to
        /// 0.50 instead of 0.75. Either way, an unlisted value gives 0.00, not 0.50. For example a
        /// computed "55%" without replacement cost gives "0.50".
        /// </summary>
        private String GetCoverageCPct(String Submitted, Boolean PPRC)
        {
            if (PPRC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded":
                        return "0.00";

                    case "20%":
                    case "25%":
                        return "0.25";


                    case "30%":
                    case "35%":
                    case "40%":
                    case "45%":
                    case "50%":
                        return "0.50";



                    case "55%":
                    case "60%":
                    case "65%":
                    case "70%":
                    case "75%":
                        return "0.75";

                    default:
                        return "0.00";
                }//switch Submitted
            } //if(PPRC)
            switch (Submitted)
            {
                case "0% - Excluded":
                    return "0.00";

                case "20%":
                case "25%":
                    return "0.25";

                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                case "55%":
                    return "0.50";

                case "60%":
                case "65%":
                case "70%":
                case "75%":
                    return "0.75";

                default:
                    return "0.00";
            }//switch Submitted
        }//private String GetCoverageCPct(String Submitted, Boolean PPRC)

        /// <summary>
        /// Rounds the liability limit to the site's tiers: $0 and $100,000 give 100000, $200,000
        /// rounds up to 300000, and $500,000 and $1,000,000 are capped at 400000. Unlisted values
        /// give 100000.
        /// </summary>
        private String GetCoverageE(String Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "100000";

                case "$100,000":
                    return "100000";

                case "$200,000":
                    return "300000";

                case "$300,000":
                    return "300000";

                case "$400,000":
                    return "400000";

                case "$500,000":
                    return "400000";

                case "$1,000,000":
                    return "400000";

                default:
                    return "100000";

            }//switch Submitted
        }//private String GetCoverageE(String Submitted)

        /// <summary>
        /// Medical payments of $0, $1,000 or $2,000 are sent as 2000, and $10,000 is capped at
        /// 5000. Any unlisted value, including empty, is sent as 1000.
        /// </summary>
        private String GetCoverageF(String Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "2000";
                case "$2,000":
                    return "2000";
                case "$3,000":
                    return "3000";
                case "$4,000":
                    return "4000";
                case "$5,000":
                case "$10,000":
                    return "5000";

                default:
                    return "1000";
            }//switch Submitted
        }//private String GetCoverageF(String Submitted)

        /// <summary>
        /// Excluded maps to WindExcluded, and 5% and 10% keep their own options. Every dollar
        /// amount and 1% or 3% becomes 0.02, as does any unlisted value.
        /// </summary>
        private String GetHurricaneDeductible(String Submitted)
        {
            switch (Submitted)
            {

                case "Excluded":
                    return "WindExcluded";

                case "$500":
                case "$1,000":
                case "$2,500":
                case "$5,000":
                    return "0.02"; //Through discussion this is default

                case "2%":
                    return "0.02";

                case "1%":
                case "3%":
                    return "0.02"; //Through discussion this is default

                case "5%":
                    return "0.05";

                case "10%":
                    return "0.10";

                default:
                    return "0.02";
            }//switch Submitted
        }//private String GetHurricaneDeductible(String Submitted)


        private String GetWindHailDeductible(String Submitted)
        {
            switch (Submitted)
            {

                case "Excluded":
                    return "";

                case "$500":
                    return "";

                case "$1,000":
                    return "";

                case "$2,000":
                    return "";

                case "$5,000":
                    return "";

                case "1%":
                    return "";

                case "2%":
                    return "";

                case "3%":
                    return "";

                case "4%":
                    return "";

                case "5%":
                    return "";

                case "10%":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetWindHailDeductible(String Submitted)

        /// <summary>
        /// Ignores the lead's screened enclosure text and uses only the pool screened-enclosure
        /// flag on ho.
        /// </summary>
        private String GetScreenedEnclosure()
        {
            if(ho.PoolScreenedEnclosure) return "Yes"; else return "No";
        }

        /// <summary>
        /// Maps the all-other-perils deductible to dollar options: 1% becomes 2500, $100 and $250
        /// become 500, and unlisted values become 1000.
        /// </summary>
        private String GetAOPDeductible(String Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                    return "2500"; //Through discussion this is default

                case "$100":
                case "$250":
                    return "500"; //Through discussion this is default

                case "$500":
                    return "500";

                case "$1,000":
                    return "1000";

                case "$2,500":
                    return "2500";

                case "$5,000":
                    return "5000";

                default:
                    return "1000";
            }//switch Submitted
        }//private String GetAOPDeductible(String Submitted)

        private String GetFloodDeductible(String Submitted)
        {
            switch (Submitted)
            {

                case "$500":
                    return "";

                case "$1,000":
                    return "";

                case "$1,250":
                    return "";

                case "$1,500":
                    return "";

                case "$2,000":
                    return "";

                case "$2,500":
                    return "";

                case "$3,000":
                    return "";

                case "$3,500":
                    return "";

                case "$4,000":
                    return "";

                case "$4,500":
                    return "";

                case "$5,000":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetFloodDeductible(String Submitted)

        /// <summary>
        /// Knob and tube is sent without spaces around "and". An unrecognized electrical type is
        /// sent empty.
        /// </summary>
        private String GetElectricType(String Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "CircuitBreakers";

                case "Fuses":
                    return "Fuses";

                case "Knob and Tube":
                    return "KnobandTube";

                default:
                    return "";
            }//switch Submitted
        }//private String GetElectricType(String Submitted)

        /// <summary>
        /// Both FBC code years count as FBCEquivalent, and both spellings of the reinforced
        /// concrete deck share one option. Anything unrecognized, including empty, is Unknown.
        /// </summary>
        private String GetRoofCovering(String Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";

                case "Non-FBC":
                    return "NonFBCEquivalent";

                case "Meets FBC 2001":
                case "Meets FBC 1994":
                    return "FBCEquivalent";

                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    return "ReinforcedConcreteRoofDeck";

                default:
                    return "Unknown";
            }//switch Submitted
        }//private String GetRoofCovering(String Submitted)

        /// <summary>
        /// A home built before 2002 without a wind mitigation form is always sent as Level C,
        /// whatever the lead says; FillQuoteInfo notes this default. For example YearBuilt "1998"
        /// with no form and a lead value of "Level A" gives "LevelC". With a form or a newer home
        /// the lead's level is mapped, and unlisted values become Other.
        /// </summary>
        private String GetRoofDeckAttachment(String Submitted)
        {
            if (IsOlderThan2002() && !ho.HaveWindMitForm) return "LevelC";
            else
            {
                switch (Submitted)
                {
                    case "Unknown":
                        return "Unknown";

                    case "Level A":
                        return "LevelA";

                    case "Level B":
                        return "LevelB";

                    case "Level C":
                        return "LevelC";

                    case "Reinf Concrete Roof Deck":
                    case "Reinforced Concrete Roof Deck":
                        return "ReinforcedConcreteRoofDeck";

                    default:
                        return "Other";
                }
            }
        }//private String GetRoofDeckAttachment(String Submitted)

        /// <summary>
        /// Same pre-2002 rule as the deck attachment: a home without a wind mitigation form is sent
        /// as SingleWraps. Otherwise "N/A" becomes Unknown, and Structural and unlisted values
        /// become Other.
        /// </summary>
        private String GetRoofWallConnection(String Submitted)
        {
            if (IsOlderThan2002())
            {
                if (!ho.HaveWindMitForm)
                {
                    return "SingleWraps";
                }
            }

            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";

                case "Toe Nails":
                    return "ToeNails";

                case "Clips":
                    return "Clips";

                case "Single Wraps":
                    return "SingleWraps";

                case "Double Wraps":
                    return "DoubleWraps";

                case "N/A":
                    return "Unknown";

                case "Structural":
                    return "Other";

                default:
                    return "Other";
            }
        }//private String GetRoofWallConnection(String Submitted)

        /// <summary>
        /// The opening-protection checkbox on a wind mitigation form overrides the lead's category.
        /// Without both, "Basic" and "Hurricane Protection" map to the site's window-or-all
        /// options, and everything else, including empty, becomes None.
        /// </summary>
        private String GetOpeningProtection(String Submitted)
        {
            if(ho.OpeningProtectionA3 && ho.HaveWindMitForm)
            {
                return "Yes"; //carrier doesn't want to see this say blank, but they want to have a window reflect what is in this field.
            }
            else
            {
                switch (Submitted)
                {
                    case "Unknown or None":
                        return "None";

                    case "Basic":
                        return "BasicWindowsorAll";

                    case "Hurricane Protection":
                        return "HurricaneWindowsorAll";
                    default:
                        return "None";
                }//switch Submitted
            }
        }//private String GetOpeningProtection(String Submitted)

        /// <summary>
        /// Exposure C terrain, or a property in Miami-Dade or Broward, is always sent as
        /// 120mphOrGreater. The county test matches only the "Miami-Dade" spelling, not the
        /// "Miami-dade" also kept in tricounty, and Palm Beach is not part of it. Otherwise 100,
        /// 110 and 120 map to their options, and anything else is Unknown.
        /// </summary>
        private String GetWindSpeedDesign(String Submitted)
        {
            if (ho.Terrain == "Exposure C" || ho.Terrain == "C" || ho.County == "Miami-Dade" || ho.County == "Broward") return "120mphOrGreater";
            else
            {
                switch (Submitted)
                {
                    case "100":
                        return "100mph";

                    case "110":
                        return "110mph";

                    case "120":
                        return "120mphOrGreater";

                    default:
                        return "Unknown";
                }//switch Submitted
            }
        }//private String GetWindSpeedDesign(String Submitted)

        /// <summary>
        /// Uses the same terrain and county condition as GetWindSpeedDesign and gives "Yes" when it
        /// holds. Otherwise a 120 wind speed gives "Yes" and any other value gives "No".
        /// </summary>
        private String GetWBR(String Submitted)
        {
            if (ho.Terrain == "Exposure C" || ho.Terrain == "C" || ho.County == "Miami-Dade" || ho.County == "Broward") return "Yes";
            else
            {
                switch (Submitted)
                {
                    case "100":
                    case "110":
                        return "No";

                    case "120":
                        return "Yes";

                    default:
                        return "No";
                }//switch Submitted
            }
        }//private String GetWBR(String Submitted)

        private String GetOpeningProtectionTX(String Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "";

                case "All Openings protected":
                    return "";

                case "Only Windows protected":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetOpeningProtectionTX(String Submitted)

        /// <summary>
        /// Only explicit Yes or No pass through; anything else, including empty, is Unknown.
        /// </summary>
        private String GetSecondaryWaterResistance(String Submitted)
        {
            switch (Submitted)
            {
                case "Yes":
                    return "Yes";

                case "No":
                    return "No";

                default:
                    return "Unknown";
            }//switch Submitted
        }//private String GetSecondaryWaterResistance(String Submitted)

        /// <summary>
        /// Strips the "Exposure" prefix, so "Exposure C" becomes "C". Any other terrain is sent
        /// empty, which leaves the site's own terrain for FillField to read.
        /// </summary>
        private String GetTerrain(String Submitted)
        {
            switch (Submitted)
            {
                case "Exposure B":
                    return "B";

                case "Exposure C":
                    return "C";

                default:
                    return "";
            }//switch Submitted
        }//private String GetTerrain(String Submitted)

        private String GetWindSpeed(String Submitted)
        {
            switch (Submitted)
            {
                case "100":
                    return "";

                case "110":
                    return "";

                case "120":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetWindSpeed(String Submitted)

        /// <summary>
        /// Only an alarm reporting to a central station gets its own option; a local alarm is sent
        /// as None.
        /// </summary>
        private String GetBurglarAlarm(String Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "CentralStation";

                case "Local Burglar Alarm":
                    return "None";

                case "None":
                    return "None";

                default:
                    return "None";
            }//switch Submitted
        }//private String GetBurglarAlarm(String Submitted)

        /// <summary>
        /// Only an alarm reporting to a central station gets its own option; local fire alarms and
        /// smoke alarms are sent as None.
        /// </summary>
        private String GetFireAlarm(String Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "CentralStation";

                case "Local Fire Alarm":
                    return "None";

                case "Smoke Alarm":
                    return "None";

                case "None":
                    return "None";

                default:
                    return "None";
            }//switch Submitted
        }//private String GetFireAlarm(String Submitted)

        /// <summary>
        /// Partial and full systems map to the site's class-labelled options; anything else is
        /// None.
        /// </summary>
        private String GetSprinklers(String Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";

                case "Partial":
                    return "Class A - Partial";

                case "Full":
                    return "Class B - Full";

                default:
                    return "None";
            }//switch Submitted
        }//private String GetSprinklers(String Submitted)

        private String GetAccreditedBuilder(String Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";

                case "1st Choice Custom Homes":
                    return "";

                case "Abbot Builders":
                    return "";

                case "Aburton Homes":
                    return "";

                case "Action Construction":
                    return "";

                case "Acuff Builders":
                    return "";

                case "Adams Homes":
                    return "";

                case "Aho Homes":
                    return "";

                case "All American Homes of Gainesville Inc":
                    return "";

                case "American Dream Homes":
                    return "";

                case "Anco Homes":
                    return "";

                case "Armstrong Homes":
                    return "";

                case "Arthur Rutenberg Homes":
                    return "";

                case "Ashton Woods":
                    return "";

                case "Atlantic Homes":
                    return "";

                case "Austin Builders":
                    return "";

                case "AV Homes":
                    return "";

                case "Avatar Homes":
                    return "";

                case "Avery Construction LLC":
                    return "";

                case "Avtec Homes":
                    return "";

                case "AWI Construction":
                    return "";

                case "Badd & Badd Construction":
                    return "";

                case "Banyan Homes":
                    return "";

                case "Barry Davis Homes":
                    return "";

                case "Baudo & Associates Homebuilders":
                    return "";

                case "Bayview Construction Corp":
                    return "";

                case "Bear Inc":
                    return "";

                case "Beazer Homes":
                    return "";

                case "Belk Construction":
                    return "";

                case "Bella Homes":
                    return "";

                case "Bellagio Custom Homes":
                    return "";

                case "Benchmark Homes":
                    return "";

                case "Best Home Builders":
                    return "";

                case "Beverly Construction":
                    return "";

                case "Blackwell Builders":
                    return "";

                case "Bonterra Homes":
                    return "";

                case "Brayseon Homes":
                    return "";

                case "Brookline Homes":
                    return "";

                case "Brunson Construction":
                    return "";

                case "Bryan-Co Services, Inc":
                    return "";

                case "Bryants Construction":
                    return "";

                case "Buffington Homes":
                    return "";

                case "C. Richard Dodson Builders":
                    return "";

                case "CalAtlantic Homes":
                    return "";

                case "Capitol City Homes":
                    return "";

                case "Carlton Construction, Inc":
                    return "";

                case "Carlton Naumann Construction Inc":
                    return "";

                case "Carolina Cays":
                    return "";

                case "Carrell Homes LTD":
                    return "";

                case "Cason Homes":
                    return "";

                case "Cassidy Homes":
                    return "";

                case "Caviness and Cates":
                    return "";

                case "CBV Resort Homes":
                    return "";

                case "CDF Construction LLC dba Horizon Homes":
                    return "";

                case "Center State Construction, Inc":
                    return "";

                case "Centex Homes":
                    return "";

                case "Century Communities":
                    return "";

                case "Charlotte Harbor Construction, Inc":
                    return "";

                case "Chelsea Building Group":
                    return "";

                case "Chesmar Homes, Ltd":
                    return "";

                case "Citrus Hills Construction LLC":
                    return "";

                case "Coachman Homes Inc":
                    return "";

                case "Coastal Contractors":
                    return "";

                case "Collins Builders LLC":
                    return "";

                case "Colony Homes":
                    return "";

                case "Contemporary Builders":
                    return "";

                case "Craft Build":
                    return "";

                case "Craft Building & Design":
                    return "";

                case "Crapse Construction":
                    return "";

                case "Curington Contracting, Inc":
                    return "";

                case "Custom Homes by Robert Lawson":
                    return "";

                case "D McGuire Construction":
                    return "";

                case "D.R. Horton":
                    return "";

                case "Dan Ryan Builders":
                    return "";

                case "David Weekley Builders":
                    return "";

                case "David Weekley Homes":
                    return "";

                case "Davidson Homes, LLC":
                    return "";

                case "Davalia":
                    return "";

                case "Delk Homes":
                    return "";

                case "Dell Webb":
                    return "";

                case "Dennis Sexton Home Builders":
                    return "";

                case "Denny's Construction":
                    return "";

                case "Dillard-Jones Builders":
                    return "";

                case "Divosta Homes":
                    return "";

                case "Dream Finder Homes, LLC":
                    return "";

                case "Drees Homes":
                    return "";

                case "DSLD Homes":
                    return "";

                case "DSR Builders":
                    return "";

                case "DTJ, LLC":
                    return "";

                case "E S Johnson Builders":
                    return "";

                case "Eastwood Homes":
                    return "";

                case "Elite Florida Homebuilders Inc":
                    return "";

                case "Engle Homes":
                    return "";

                case "Epcon Builders":
                    return "";

                case "Essex Homes":
                    return "";

                case "Evans Coghill Builders":
                    return "";

                case "Extreme Remodelers of Sarasota":
                    return "";

                case "Fabian Dinkins Construction, Inc":
                    return "";

                case "Farrel Construction":
                    return "";

                case "Findley Construction":
                    return "";

                case "First Choice Custom Homes":
                    return "";

                case "First Coast Homes":
                    return "";

                case "Five Star Builders, Inc":
                    return "";

                case "Flagstar Construction":
                    return "";

                case "Florida, LLC":
                    return "";

                case "Foundation Homes":
                    return "";

                case "Futrell Builders":
                    return "";

                case "Future Homes by Jim Thompson":
                    return "";

                case "G. Tupper III Construction":
                    return "";

                case "Gallery Houses of Deland, Inc":
                    return "";

                case "Gooding Contractors":
                    return "";

                case "GL Homes":
                    return "";

                case "Gray Line Homes":
                    return "";

                case "Great Southern Homes":
                    return "";

                case "Greater Homes":
                    return "";

                case "GW Robinson Builders":
                    return "";

                case "Hall Custom Homes":
                    return "";

                case "Hampton Construction Co":
                    return "";

                case "Hanover Homes":
                    return "";

                case "Harbor Hills Development L.P.":
                    return "";

                case "Harbor Homes":
                    return "";

                case "Harden Tuten Custom Homes":
                    return "";

                case "Hayes Barton Homes":
                    return "";

                case "Heartland Homes":
                    return "";

                case "HH Homes":
                    return "";

                case "Hibiscus Homes of Florida":
                    return "";

                case "Hickman Homes":
                    return "";

                case "Hiester Construction":
                    return "";

                case "Highland Homes":
                    return "";

                case "Hoffman Custom Builder Homes, LLC":
                    return "";

                case "Holder Johnson Homes":
                    return "";

                case "Holiday Builders":
                    return "";

                case "Hollison Homes":
                    return "";

                case "Homes by Dickerson":
                    return "";

                case "Housing & Urban Design Inc":
                    return "";

                case "Howard Custom Builders":
                    return "";

                case "Huish Homes":
                    return "";

                case "Hulbert Homes":
                    return "";

                case "Hull Construction Company":
                    return "";

                case "ICI Homes":
                    return "";

                case "Ike Construction":
                    return "";

                case "Inland Homes":
                    return "";

                case "J & J Homes Inc":
                    return "";

                case "J. Cherry & Sons":
                    return "";

                case "JD Smith Company":
                    return "";

                case "Jeffrey M. Wilde, Builder Inc":
                    return "";

                case "Jerry Gasque Homebuilders":
                    return "";

                case "JEZ, LLC":
                    return "";

                case "Jimmy Edwards Construction":
                    return "";

                case "Joco Construction":
                    return "";

                case "John Cannon Homes Inc":
                    return "";

                case "John Hiedel Homes":
                    return "";

                case "John Tilton Homes":
                    return "";

                case "Jon Ruffy Homes":
                    return "";

                case "Jones and Roberts Construction  Co":
                    return "";

                case "JSL, LLC":
                    return "";

                case "KB Homes":
                    return "";

                case "K Hovnanian Homes":
                    return "";

                case "Kearey Homes":
                    return "";

                case "Keith Smith Builders, LLC":
                    return "";

                case "Keystone Builders":
                    return "";

                case "Kinsey Company":
                    return "";

                case "KMW Custom Homes":
                    return "";

                case "Kolter Homes":
                    return "";

                case "L.W. Paul Construction Co Inc":
                    return "";

                case "Ladd  Company Homes":
                    return "";

                case "Lakeview Construction":
                    return "";

                case "Landmarc Custom Homes":
                    return "";

                case "Landstar Homes":
                    return "";

                case "Langford Construction":
                    return "";

                case "Lauren Homes LLC":
                    return "";

                case "Lazarus Homes":
                    return "";

                case "LC Barnaba":
                    return "";

                case "Leary Homes Inc":
                    return "";

                case "Legacy Custom Homes":
                    return "";

                case "Lennar/US Home Corp":
                    return "";

                case "Lenner Homes":
                    return "";

                case "Levit & Sons":
                    return "";

                case "LGI Homes, LTD":
                    return "";

                case "Linnane Homes":
                    return "";

                case "LISI":
                    return "";

                case "Little Construction Co":
                    return "";

                case "Live Well Homes":
                    return "";

                case "Lorenz Custom Homes":
                    return "";

                case "Luxcom Builders":
                    return "";

                case "M/I Homes":
                    return "";

                case "Manatee":
                    return "";

                case "Marco Polo Builders Inc":
                    return "";

                case "Marick Home Builder":
                    return "";

                case "Maronda Homes":
                    return "";

                case "Marsella Enterprises Inc":
                    return "";

                case "Marsh-Howard Builders":
                    return "";

                case "Mattamy Homes":
                    return "";

                case "Mayfair Corporation":
                    return "";

                case "MCCR Homes":
                    return "";

                case "McKee Homes":
                    return "";

                case "MDC Holdings-American Homes":
                    return "";

                case "Medallion Homes":
                    return "";

                case "Mercedes Homes":
                    return "";

                case "Meridian":
                    return "";

                case "Meritage Homes":
                    return "";

                case "Merritt Custom Homes":
                    return "";

                case "MI Homes":
                    return "";

                case "Midas Construction Group":
                    return "";

                case "Midland Homes":
                    return "";

                case "Milestone Custom Homes":
                    return "";

                case "Minto Communities LLC":
                    return "";

                case "Morrison Homes":
                    return "";

                case "Mungo Homes":
                    return "";

                case "Muprhy Kaufman Builders, Inc":
                    return "";

                case "Murray Homes":
                    return "";

                case "Mustang Builders":
                    return "";

                case "Neal Community":
                    return "";

                case "Nelson Homes Inc / Arthur Rutenberg Homes":
                    return "";

                case "New Traditional Builders & Architects":
                    return "";

                case "Newmark Homes":
                    return "";

                case "Niblock Homes":
                    return "";

                case "Norfleet Homes":
                    return "";

                case "NVR Homes":
                    return "";

                case "O Connell Signature Homes":
                    return "";

                case "Oasis Custom Homes":
                    return "";

                case "Olsen Custom Homes":
                    return "";

                case "Pacific Homes":
                    return "";

                case "Palmetto Custom Construction":
                    return "";

                case "Paradime Construction":
                    return "";

                case "Paragon Homes":
                    return "";

                case "Patterson Residential":
                    return "";

                case "Peachtree Residential Builders":
                    return "";

                case "Pender Brothers Construction":
                    return "";

                case "Peterson Homes Inc":
                    return "";

                case "PGI Group Inc":
                    return "";

                case "Pingry Homes Inc":
                    return "";

                case "Pinnacle Builders":
                    return "";

                case "Pioneer Homes":
                    return "";

                case "Plantation Housing Corp":
                    return "";

                case "Plattner Custom Builders":
                    return "";

                case "Plymel Homes Inc":
                    return "";

                case "Poinsett Homes":
                    return "";

                case "Portrait":
                    return "";

                case "Poulin Design & Building":
                    return "";

                case "Powell Brothers":
                    return "";

                case "Premier Construction & Development":
                    return "";

                case "Premier Homes Inc":
                    return "";

                case "Princeton Homes":
                    return "";

                case "Pringle Development":
                    return "";

                case "Providence Homes":
                    return "";

                case "Pulte Homes":
                    return "";

                case "Quinn & Satterfield Builders":
                    return "";

                case "Randy Jeffcoast Builders":
                    return "";

                case "Randy Walker Homes":
                    return "";

                case "Reardon Brothers":
                    return "";

                case "Reavis-Comer Development":
                    return "";

                case "Reed Homes":
                    return "";

                case "Residential Development Corp":
                    return "";

                case "Richmond American Homes":
                    return "";

                case "Rick Strawbridge Homes":
                    return "";

                case "Robinshore Inc":
                    return "";

                case "Robuck Homes":
                    return "";

                case "Roumilant Builders":
                    return "";

                case "Round Hill Development":
                    return "";

                case "Royal Oaks Homes":
                    return "";

                case "Ryan Homes":
                    return "";

                case "Ryland Homes":
                    return "";

                case "Ryman Construction":
                    return "";

                case "S & H Enterprises":
                    return "";

                case "S E Smith Construction":
                    return "";

                case "Saltt Custom Homes":
                    return "";

                case "Samuel Taylor Homes":
                    return "";

                case "Saussy Burbank":
                    return "";

                case "Scenic Homes":
                    return "";

                case "Schmidt Brothers Homes Inc":
                    return "";

                case "Schumaker Homes":
                    return "";

                case "SeaGate Homes":
                    return "";

                case "Sextion-Griffith Builders":
                    return "";

                case "Shea Homes":
                    return "";

                case "Sid Higginbotham Builder, Inc":
                    return "";

                case "Simonini Builders":
                    return "";

                case "Sintra Homes":
                    return "";

                case "Socia Homes":
                    return "";

                case "Southeast Custom Homes":
                    return "";

                case "Southern Cottage Builders":
                    return "";

                case "Southern Homes":
                    return "";

                case "Spain & Cooper Construction":
                    return "";

                case "Sparks Builders":
                    return "";

                case "Spartan Construction Homes":
                    return "";

                case "SPO Construction":
                    return "";

                case "Standard Pacific Homes":
                    return "";

                case "Stanley Homes, Inc":
                    return "";

                case "Stone Construction":
                    return "";

                case "Stonemill Builders Carolina, Inc":
                    return "";

                case "Sunbelt Homes":
                    return "";

                case "Sweetwater Homes of Citrus Inc":
                    return "";

                case "Taylor Morrison Homes":
                    return "";

                case "Terramor Homes":
                    return "";

                case "Terry Pothress Homes":
                    return "";

                case "The Home Group":
                    return "";

                case "The Johnson Group":
                    return "";

                case "The Villages of Lake Sumter":
                    return "";

                case "Thomas Moore Homes":
                    return "";

                case "Thomas W. Hunt":
                    return "";

                case "TLC Construction":
                    return "";

                case "Toll Brothers":
                    return "";

                case "Tom Palmber Homes":
                    return "";

                case "Tommy Waters Custom Homes Inc":
                    return "";

                case "Tommy Williams Homes":
                    return "";

                case "Tower Homes":
                    return "";

                case "Transeastern Homes":
                    return "";

                case "Traton Homes":
                    return "";

                case "Treasury of Homes Builders":
                    return "";

                case "Trophy Homes":
                    return "";

                case "Tropical Homes":
                    return "";

                case "True Homes USA":
                    return "";

                case "Trusst Builder Group":
                    return "";

                case "Tucker Building":
                    return "";

                case "Tyler Homes of Polk County":
                    return "";

                case "US Homes":
                    return "";

                case "Vestor":
                    return "";

                case "Vintage Estate Homes":
                    return "";

                case "VSP Enterprise":
                    return "";

                case "Walker Homes Inc":
                    return "";

                case "Warren Norman & Company":
                    return "";

                case "Watson Construction":
                    return "";

                case "WCI":
                    return "";

                case "Windjammer Home Builders":
                    return "";

                case "Woodland Custom Homes":
                    return "";

                case "Woodside Home Builders":
                    return "";

                case "Woodside Homes of Southeast":
                    return "";

                case "Zurich":
                    return "";

                default:
                    return "";
            }//switch Submitted
        }//private String GetAccreditedBuilder(String Submitted)

        /// <summary>
        /// An empty distance and "Within 5 Miles" both give Under5Miles, as does any unlisted text;
        /// only "More than 5 Miles" gives Over5Miles.
        /// </summary>
        private String GetFireStation(String Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    return "Under5Miles";

                case "More than 5 Miles":
                    return "Over5Miles";

                default:
                    return "Under5Miles";
            }//switch Submitted
        }//private String GetFireStation(String Submitted)

        private String GetFireHydrant(String Submitted)
        {
            switch (Submitted)
            {

                case "":
                    return "";

                case "Within 1,000 Feet":
                    return "Under1000Feet";

                case "More than 1000 Feet":
                    return "Over1000Feet";

                default:
                    return "Under1000Feet";
            }//switch Submitted
        }//private String GetFireHydrant(String Submitted)

        /// <summary>
        /// Returns the gated-community answer and sets securityPatrol as a side effect. 24-hour
        /// security or a manned gate gives gated and patrolled; a passkey gate gives gated but not
        /// patrolled; a single entry gives patrolled but not gated; "No" gives neither. Any other
        /// answer returns "No" and leaves securityPatrol unchanged.
        /// </summary>
        private String GetGatedCommunity(String Submitted)
        {
            switch (Submitted)
            {
                case "24 hr Security":
                case "24 hr Manned Gate":
                    securityPatrol = "Yes";
                    return "Yes";

                case "No":
                    securityPatrol = "No";
                    return "No";

                case "Single Entry":
                    securityPatrol = "Yes";
                    return "No";

                case "Passkey Gate":
                    securityPatrol = "No";
                    return "Yes";

                default:
                    return "No";
            }//switch Submitted
        }//private String GetGatedCommunity(String Submitted)

        /// <summary>
        /// Maps the law and ordinance percentage to a decimal; unlisted values, including empty,
        /// give 0.25.
        /// </summary>
        private String GetAdditionalLawAndOrd(String Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "0.10";

                case "25%":
                    return "0.25";

                case "50%":
                    return "0.50";

                default:
                    return "0.25";
            }//switch Submitted
        }//private String GetAdditionalLawAndOrd(String Submitted)

        private String GetFungusMold(String Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "";

                case "$10,000":
                    return "10000";

                case "$25,000":
                    return "25000";

                case "$50,000":
                    return "50000";

                default:
                    return "";
            }//switch Submitted
        }//private String GetFungusMold(String Submitted)

        /// <summary>
        /// Rounds screened enclosure coverage up to the next site tier: $5,000 gives 10000, $15,000
        /// gives 20000 and $25,000 gives 30000. Unlisted amounts give None.
        /// </summary>
        private String GetScreenCoverage(String Submitted)
        {
            switch (Submitted)
            {

                case "$5,000":
                case "$10,000":
                    return "10000";

                case "$15,000":
                case "$20,000":
                    return "20000";

                case "$25,000":
                case "$30,000":
                    return "30000";

                case "$40,000":
                    return "40000";

                case "$50,000":
                    return "50000";

                default:
                    return "None";
            }//switch Submitted
        }//private String GetScreenCoverage(String Submitted)

        private String GetWaterBackup(Boolean Submitted)
        {
            if (Submitted) return "Yes"; else return "No";
        }

        private String GetMailingCountry(String Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";

                case "United States":
                    return "";

                case "Canada":
                    return "";

                case "Afghanistan":
                    return "";

                case "Albania":
                    return "";

                case "Algeria":
                    return "";

                case "American Samoa":
                    return "";

                case "Andorra":
                    return "";

                case "Angola":
                    return "";

                case "Anguilla":
                    return "";

                case "Antarctica":
                    return "";

                case "Antigua and Barbuda":
                    return "";

                case "Argentina":
                    return "";

                case "Armenia":
                    return "";

                case "Aruba":
                    return "";

                case "Australia":
                    return "";

                case "Austria":
                    return "";

                case "Azerbaijan":
                    return "";

                case "Bahamas":
                    return "";

                case "Bahrain":
                    return "";

                case "Bangladesh":
                    return "";

                case "Barbados":
                    return "";

                case "Belarus":
                    return "";

                case "Belgium":
                    return "";

                case "Belize":
                    return "";

                case "Benin":
                    return "";

                case "Bermuda":
                    return "";

                case "Bhutan":
                    return "";

                case "Bolivia":
                    return "";

                case "Bosnia and Herzegovina":
                    return "";

                case "Botswana":
                    return "";

                case "Bouvet Island (Bouvetoya)":
                    return "";

                case "Brazil":
                    return "";

                case "British Indian Ocean Territory (Chagos Archipelago)":
                    return "";

                case "British Virgin Islands":
                    return "";

                case "Brunei":
                    return "";

                case "Bulgaria":
                    return "";

                case "Burkina Faso":
                    return "";

                case "Burundi":
                    return "";

                case "Cambodia":
                    return "";

                case "Cameroon":
                    return "";

                case "Cape Verde":
                    return "";

                case "Cayman Islands":
                    return "";

                case "Central African Republic":
                    return "";

                case "Chad":
                    return "";

                case "Chile":
                    return "";

                case "China":
                    return "";

                case "Christmas Island":
                    return "";

                case "Cocos (Keeling) Islands":
                    return "";

                case "Colombia":
                    return "";

                case "Comoros":
                    return "";

                case "Congo - Brazzaville":
                    return "";

                case "Congo - Kinshasa":
                    return "";

                case "Cook Islands":
                    return "";

                case "Costa Rica":
                    return "";

                case "Croatia":
                    return "";

                case "Cuba":
                    return "";

                case "Cyprus":
                    return "";

                case "Czech Republic":
                    return "";

                case "Denmark":
                    return "";

                case "Djibouti":
                    return "";

                case "Dominica":
                    return "";

                case "Dominican Republic":
                    return "";

                case "Ecuador":
                    return "";

                case "Egypt":
                    return "";

                case "El Salvador":
                    return "";

                case "Equatorial Guinea":
                    return "";

                case "Eritrea":
                    return "";

                case "Estonia":
                    return "";

                case "Ethiopia":
                    return "";

                case "Falkland Islands (Malvinas)":
                    return "";

                case "Faroe Islands":
                    return "";

                case "Fiji, Republic of the Fiji Islands":
                    return "";

                case "Finland":
                    return "";

                case "France":
                    return "";

                case "French Guiana":
                    return "";

                case "French Polynesia":
                    return "";

                case "French Southern Territories":
                    return "";

                case "Gabon":
                    return "";

                case "Gambia":
                    return "";

                case "Georgia":
                    return "";

                case "Germany":
                    return "";

                case "Ghana":
                    return "";

                case "Gibraltar":
                    return "";

                case "Greece":
                    return "";

                case "Greenland":
                    return "";

                case "Grenada":
                    return "";

                case "Guadeloupe":
                    return "";

                case "Guam":
                    return "";

                case "Guatemala":
                    return "";

                case "Guinea":
                    return "";

                case "Guinea-Bissau":
                    return "";

                case "Guyana":
                    return "";

                case "Haiti":
                    return "";

                case "Heard and McDonald Islands":
                    return "";

                case "Honduras":
                    return "";

                case "Hong Kong SAR China":
                    return "";

                case "Hungary":
                    return "";

                case "Iceland":
                    return "";

                case "India":
                    return "";

                case "Indonesia":
                    return "";

                case "Iran":
                    return "";

                case "Iraq":
                    return "";

                case "Ireland":
                    return "";

                case "Israel":
                    return "";

                case "Italy":
                    return "";

                case "Ivory Coast":
                    return "";

                case "Jamaica":
                    return "";

                case "Japan":
                    return "";

                case "Jordan":
                    return "";

                case "Kazakhstan":
                    return "";

                case "Kenya":
                    return "";

                case "Kiribati":
                    return "";

                case "Korea, North":
                    return "";

                case "Korea, South":
                    return "";

                case "Kuwait":
                    return "";

                case "Kyrgyz Republic":
                    return "";

                case "Laos":
                    return "";

                case "Latvia":
                    return "";

                case "Lebanon":
                    return "";

                case "Lesotho":
                    return "";

                case "Liberia":
                    return "";

                case "Libya":
                    return "";

                case "Liechtenstein":
                    return "";

                case "Lithuania":
                    return "";

                case "Luxembourg":
                    return "";

                case "Macau SAR China":
                    return "";

                case "Macedonia":
                    return "";

                case "Madagascar":
                    return "";

                case "Malawi":
                    return "";

                case "Malaysia":
                    return "";

                case "Maldives":
                    return "";

                case "Mali":
                    return "";

                case "Malta":
                    return "";

                case "Marshall Islands":
                    return "";

                case "Martinique":
                    return "";

                case "Mauritania":
                    return "";

                case "Mauritius":
                    return "";

                case "Mayotte":
                    return "";

                case "Mexico":
                    return "";

                case "Micronesia, Federated States of":
                    return "";

                case "Moldova":
                    return "";

                case "Monaco":
                    return "";

                case "Mongolia":
                    return "";

                case "Montenegro":
                    return "";

                case "Montserrat":
                    return "";

                case "Morocco":
                    return "";

                case "Mozambique":
                    return "";

                case "Myanmar [Burma]":
                    return "";

                case "Namibia":
                    return "";

                case "Nauru":
                    return "";

                case "Nepal":
                    return "";

                case "Netherlands":
                    return "";

                case "Netherlands Antilles":
                    return "";

                case "New Caledonia":
                    return "";

                case "New Zealand":
                    return "";

                case "Nicaragua":
                    return "";

                case "Niger":
                    return "";

                case "Nigeria":
                    return "";

                case "Niue":
                    return "";

                case "Norfolk Island":
                    return "";

                case "Northern Mariana Islands":
                    return "";

                case "Norway":
                    return "";

                case "Oman":
                    return "";

                case "Pakistan":
                    return "";

                case "Palau":
                    return "";

                case "Palestinian Interim Self-Government Authority":
                    return "";

                case "Panama":
                    return "";

                case "Papua New Guinea":
                    return "";

                case "Paraguay":
                    return "";

                case "Peru":
                    return "";

                case "Philippines":
                    return "";

                case "Pitcairn Island":
                    return "";

                case "Poland":
                    return "";

                case "Portugal":
                    return "";

                case "Puerto Rico":
                    return "";

                case "Qatar":
                    return "";

                case "Reunion":
                    return "";

                case "Romania":
                    return "";

                case "Russia":
                    return "";

                case "Rwanda":
                    return "";

                case "Saint Barthelemy":
                    return "";

                case "Saint Martin":
                    return "";

                case "Samoa":
                    return "";

                case "San Marino":
                    return "";

                case "Sao Tome and Principe":
                    return "";

                case "Saudi Arabia":
                    return "";

                case "Senegal":
                    return "";

                case "Serbia":
                    return "";

                case "Seychelles":
                    return "";

                case "Sierra Leone":
                    return "";

                case "Singapore":
                    return "";

                case "Slovakia":
                    return "";

                case "Slovenia":
                    return "";

                case "Solomon Islands":
                    return "";

                case "Somalia":
                    return "";

                case "South Africa":
                    return "";

                case "South Georgia and the South Sandwich Islands":
                    return "";

                case "Spain":
                    return "";

                case "Sri Lanka":
                    return "";

                case "St. Helena":
                    return "";

                case "St. Kitts and Nevis":
                    return "";

                case "St. Lucia":
                    return "";

                case "St. Pierre and Miquelon":
                    return "";

                case "St. Vincent and the Grenadines":
                    return "";

                case "Sudan":
                    return "";

                case "Suriname":
                    return "";

                case "Svalbard and Jan Mayen Islands":
                    return "";

                case "Swaziland":
                    return "";

                case "Sweden":
                    return "";

                case "Switzerland":
                    return "";

                case "Syria":
                    return "";

                case "Taiwan":
                    return "";

                case "Tajikistan":
                    return "";

                case "Tanzania":
                    return "";

                case "Thailand":
                    return "";

                case "Timor-Leste":
                    return "";

                case "Togo":
                    return "";

                case "Tokelau (Tokelau Islands)":
                    return "";

                case "Tonga":
                    return "";

                case "Trinidad and Tobago":
                    return "";

                case "Tunisia":
                    return "";

                case "Turkey":
                    return "";

                case "Turkmenistan":
                    return "";

                case "Turks and Caicos Islands":
                    return "";

                case "Tuvalu":
                    return "";

                case "U.S. Minor Outlying Islands":
                    return "";

                case "U.S. Virgin Islands":
                    return "";

                case "Uganda":
                    return "";

                case "Ukraine":
                    return "";

                case "United Arab Emirates":
                    return "";

                case "United Kingdom":
                    return "";

                case "Uruguay":
                    return "";

                case "Uzbekistan":
                    return "";

                case "Vanuatu":
                    return "";

                case "Vatican City":
                    return "";

                case "Venezuela":
                    return "";

                case "Vietnam":
                    return "";

                case "Wallis and Futuna Islands":
                    return "";

                case "Western Sahara":
                    return "";

                case "Yemen":
                    return "";

                case "Zambia":
                    return "";

                case "Zimbabwe":
                    return "";

                default:
                    return Submitted;
            }//switch Submitted
        }//GetMailingCountry(String Submitted)
        #endregion getVyrdValues --- These get values sent to this site and find the corresponding answer for this site.

        /// <summary>
        /// Copies what the site actually rated into PQ, so the saved quote records the site's final
        /// limits and deductibles rather than the values sent, including any the site changed.
        /// Personal property replacement cost is only ever set to true here, when the site shows
        /// "Yes". The premium comes from wo, so PremiumPage updates wo before calling this.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_Dwelling");
            PQ.CoverageB = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_OtherStructures");
            PQ.CoverageC = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PersonalProperty");
            PQ.CoverageD = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_LossOfUse");
            PQ.CoverageE = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PersonalLiability");
            PQ.CoverageF = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_MedicalPayments");
            PQ.AllOtherPerils = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_AllOtherPerilsDeductible");
            PQ.HurricaneDeductible = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_HurricaneDeductible");
            PQ.HaveWindMit = ho.HaveWindMitForm;
            PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_OrdinanceLaw");
            String personalReplacement = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PersonalPropertyReplacementCost");
            if (personalReplacement == "Yes")
            {
                PQ.OptionalPersonalPropertyReplacementCost = true;
            }
            PQ.PolicyId = quoteID;
            PQ.PremiumText = wo;


            // Both deductibles are reformatted through DeductibleFormatter after being read, so PQ
            // holds them in that formatter's form rather than as the site's option text.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }//private void GetCurrentCoverages()
    }//public class Site_VYRD_Home : WebSitePropertyCarrier
}//namespace CyviRix
