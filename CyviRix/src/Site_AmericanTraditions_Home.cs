/*
 * Drives one insurance carrier's web quoting site for homeowner, dwelling, condo/renter and mobile
 * home quotes. CarrierSpecificTranslator first turns the client and HO records into the site's
 * field values, held in private fields for the page handlers to type in. ScanForPage is polled
 * repeatedly: it attaches to the carrier's browser window, works out which page is showing from
 * the controls on it, and returns a PageCallback to that page's handler. Each handler uses a
 * visited flag so it acts once, then waits until its page goes away. CheckForErrors reads the
 * site's error list and then corrects a field and resubmits, records a zero quote and closes the
 * browser, or hands control to the user.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web.Services.Description;
using System.Windows.Automation;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    public sealed partial class Site_AmericanTraditions_Home : WebSitePropertyCarrier
    {
        #region Variables

        private List<String> mhParkList;
        /// <summary>
        /// Mobile home record looked up in CarrierSpecificTranslator only when the structure type
        /// is exactly "Mobile Home". It stays null for other homes, or when the lookup returns
        /// nothing.
        /// </summary>
        private MobileHome mh;

        #region Address Validation 

        /// <summary>
        /// Street line sent to the site. A second address line is folded in, so "12 Main St" with
        /// Address2 "4" becomes "12 Main St Unit 4".
        /// </summary>
        private string address;
        private string county;
        private string isCorpLLC;
        /// <summary>
        /// Form label from GetFormType. Later tests match it against "DP3", "MDP",
        /// "Unit-Owner/Condo HO6" and "Renters HO4", so those exact labels decide several branches.
        /// </summary>
        private String formType;

        #endregion

        #region Mobile Home Specific

        /// <summary>
        /// Set only by CarrierSpecificTranslator. It selects coverage L/M over E/F, the 15000
        /// coverage A floor, the fixed mobile home deductible text and the plan choice.
        /// </summary>
        private bool mobileHome = false;
        private string mhPark;
        /// <summary>
        /// Park or private-property location from the mobile home record. It feeds the radio button
        /// id and GetPlanID.
        /// </summary>
        private string mhLocation;

        #endregion

        #region Rating Page 1

        /// <summary>
        /// Effective date as formatted by CF, capped at 50 days after today.
        /// </summary>
        private string policyEffectiveDate;
        private string homeConstruction;
        /// <summary>
        /// Digits of the requested dwelling amount passed through CF.RoundUp with a step of 1000.
        /// For mobile homes it may be raised to 15000.
        /// </summary>
        private string coverageA;
        private string coverageBPct;
        private string coverageB;
        private string coverageCPct;
        /// <summary>
        /// Set by GetCoverageEMH for mobile homes that have a record, otherwise by GetCoverageE
        /// when the form is not DP3.
        /// </summary>
        private string coverageE;
        private string coverageF;
        /// <summary>
        /// Filled instead of coverages E and F when the form is DP3 or the home is a mobile home.
        /// </summary>
        private string coverageLM;
        private string coverageC;
        private string gatedCommunity;
        private string roofMaterial;
        private string roofCovering;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string openingProtection;
        private string secondaryWaterResistance;
        private string fireAlarm;
        private string sprinklers;
        private string burglarAlarm;
        private string accreditedBuilderName;
        private string roofShape;
        private bool hasFlatRoof;
        private bool hasFlatTileRoof;
        private bool hasCoveredPorch;
        private string allOtherPerils;
        private string hurricaneDeductible;
        /// <summary>
        /// Combined deductible label: the AOP amount, " / ", then the wind amount. Mobile homes may
        /// rewrite it.
        /// </summary>
        private string aopHurricane;
        private string frc;
        private string lossAssessment;
        private string ordinanceLaw;
        private string fungusMold;
        private bool sinkholeCoverage;
        private string terrain;
        private string windDesign;
        private string windSpeed;
        private string WBDR;
        private string occupied;
        private string dwellingType;
        private string townRowUnits;
        private string screenCoverage;
        private string protectionClass;
        /// <summary>
        /// Note text set when HandsFree replaces a missing or placeholder protection class with 4.
        /// </summary>
        private string pcAddDesc;
        private bool longTermRental;
        private string centralStationReporting;
        private bool limitedWaterDamage;
        private string unattachedStructureDescription;
        /// <summary>
        /// Plan chosen on rating page 1. A value already here or in QRGlobals wins over GetPlanID.
        /// </summary>
        private string planID;
        private string excludeWindRadioButtonId;
        private string priPropertyOrParkRadioButtonId;
        /// <summary>
        /// True when the applicant, or failing that the co-applicant, is 50 or more years old by
        /// CF's year difference.
        /// </summary>
        private bool isEligibleOver50YearsOld;
        private bool limitedTheftCoverage;
        /// <summary>
        /// "Yes" when an alarm is reported with contents coverage present, and "No" when there is
        /// no contents coverage.
        /// </summary>
        private string proofOfInstallationBurglarOrFire;

        #endregion

        #region Visited Page Variables

        /// <summary>
        /// One flag per page handler. A handler acts only while its flag is false and then sets it,
        /// so repeated ScanForPage polls on the same page don't click again.
        /// </summary>
        private bool HomeVisited = false;
        /// <summary>
        /// Makes the window maximize and come to the front only on the first poll that finds the
        /// browser.
        /// </summary>
        private bool siteMaxed = false;
        private bool PolicyRatingPage1Visited = false;
        private bool AddressValidationVisited = false;
        private bool RatingPage2Visited = false;
        private bool RatingPage2MHVisited = false;
        private bool RatingPage2HO6Visited = false;
        private bool PolicyLookupVisited = false;
        private bool RatingPage2MDPVisited = false;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Passes every argument to the base carrier class, then sets the base flag NoAddons to
        /// true.
        /// </summary>
        public Site_AmericanTraditions_Home(FormBelmeRo belmeRo, Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            NoAddons = true;
        }

        #endregion

        #region Carrier Information 

        public override string CarrierName
        {
            get { return "American Traditions"; }
        }

        /// <summary>
        /// Parsed from the same literal on each read, so every call returns an equal Guid.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return new Guid("a0febf09-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        #endregion

        #region Carrier Specific

        /// <summary>
        /// Only the Chrome wrapper gets these timeouts. The as-cast yields null for any other
        /// browser type, and that browser is left unchanged.
        /// </summary>
        protected override void SetBrowserSettings()
        {
            AutomateChrome chrome = (browser as AutomateChrome);
            if (chrome != null)
            {
                chrome.PageLoadTimeout = TimeOutLength;
                chrome.ImplictWaitTimeout = .1;
            }
        }
        /// <summary>
        /// Opens an existing policy by search: Policy Administration, one tick wait, policy id,
        /// then Submit. A "NoPage" result from any step means the browser is gone, and the rest is
        /// skipped.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Policy Administration", LogFileName);
            if (browser.ButtonByNameClick("btnPolicyAdministration", "NoRegEx") == "NoPage")
                return;

            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Setting Policy Id", LogFileName);
            if (browser.TextBoxByIdSetValue("phContent_txtPolicyId", PolicyID) == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            // The search click passes "NoWait", so this returns without waiting for the results
            // page.
            if (browser.ButtonByIdClick("ctl00_phContent_btnSubmit", "NoRegEx", "NoWait") == "NoPage")
                return;
        }

        protected override void GetDefaults()
        {

        }

        /// <summary>
        /// Builds every site value from the ho and client records and always returns true. Order
        /// matters: coverageA must exist before the B and C percentages are derived, formType
        /// before the alarm and coverage lookups, hurricaneDeductible before the AOP choice,
        /// windAmt before the mobile home rewrite, terrain before windDesign and windSpeed, and
        /// mhLocation before planID.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            #region Address Validation

            if (!string.IsNullOrWhiteSpace(ho.Address2))
                address = ho.Address + " Unit " + ho.Address2;
            else
                address = ho.Address;

            county = NameCorrectionsForCountiesOnCarrierSite(ho.County);

            formType = GetFormType(ho.FormType);

            isCorpLLC = getEntityType(client.EntityType);


            #endregion

            #region Mobile Home Specific

            if (ho.StructureType == "Mobile Home")
            {
                mobileHome = true;
                // Keyed by the agency database and client id from QRGlobals, not by the ho record.
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());

                if (mh != null)
                {
                    this.mhPark = mh.ParkSubdivision;
                    this.mhLocation = mh.Location;

                    this.priPropertyOrParkRadioButtonId = GetPrivatePropertyOrPark(mhLocation);
                    // Mobile homes without a record leave coverageE unset here. The else branch
                    // below still fills coverageLM for them.
                    coverageE = GetCoverageEMH(ho.CoverageE, false);
                }
            }

            #endregion

            #region Rating Page 1

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // A date more than 50 days out, by CF's count, is replaced with today plus 50 days in
            // MM/dd/yyyy.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 50)
            {
                policyEffectiveDate = DateTime.Now.AddDays(50).ToString("MM/dd/yyyy");
            }

            homeConstruction = GetConstruction(ho.Construction);

            coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA),1000);

            // Tests the raw form type, so any label containing the digit 3 gets the increased
            // coverage A.
            if (ho.FormType.Contains("3"))
            {
                coverageA = GetIncreasedCoverageA(coverageA);
            }
            
            // A blank or "Custom" percentage is worked out from coverage A and the dollar coverage
            // B.
            var coverageBPercent = ho.CoverageBPercent;
            if (string.IsNullOrWhiteSpace(coverageBPercent) || ho.CoverageBPercent == "Custom")
                coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            coverageBPct = GetCoverageBPct(coverageBPercent, ho.FormType);
            
            // Dollar coverage B comes from the raw amount with a step of 100, separate from the
            // percentage above.
            coverageB = CF.RoundUp(ho.CoverageB, 100);

            var coverageCPercent = ho.CoverageCPercent;
            if (string.IsNullOrWhiteSpace(coverageCPercent) || ho.CoverageCPercent == "Custom")
                coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            coverageCPct = GetCoverageC(coverageCPercent);
            coverageC = GetHOCoverageC(ho.CoverageC, formType);

            // DP3 forms and mobile homes show coverages L/M in place of E/F.
            if (!formType.Contains("DP3") && !mobileHome)
            {
                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);
            }
            else
            {
                coverageLM = GetCoverageLM(ho.CoverageE);
            }

            gatedCommunity = GetGatedCommunity(ho.GatedCommunity, ho.FormType);

            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            roofCovering = GetRoofCovering(ho.RoofCovering);

            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);

            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);

            openingProtection = GetOpeningProtection(ho.OpeningProtection);

            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

            // Fire alarm and sprinkler lookups each take the other's raw value, because the two
            // answers depend on each other.
            fireAlarm = GetFireAlarm(ho.FireAlarm, formType, ho.Sprinklers);

            sprinklers = GetSprinklers(ho.Sprinklers, formType, ho.FireAlarm);

            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm, formType);

            // With no contents coverage, theft and alarm proof are turned off, and the burglar
            // alarm is forced to "None" after GetBurglarAlarm has run.
            if (string.IsNullOrEmpty(coverageC) || coverageC == "0")
            {
                limitedTheftCoverage = false;
                proofOfInstallationBurglarOrFire = "No";
                burglarAlarm = "None";
            }
            else if (burglarAlarm != "None" || fireAlarm != "None")
            {
                // Limited theft goes only to DP forms whose coverage C text is longer than three
                // characters. "5000" qualifies; "500" does not.
                if (ho.FormType.Contains("DP") && coverageC.Length > 3)
                {
                    limitedTheftCoverage = true;
                }

                proofOfInstallationBurglarOrFire = "Yes";
                if (!this.fireAlarm.Contains("Sprinkler System"))
                {
                    // The Contains checks keep each notice from being added twice when the
                    // translator runs again.
                    if (!this.pqMessages.Contains("Proof of Installation may be required before binding when Fire/Burglar Alarm is set to Report to Central Station or is a Local Alarm"))
                        this.pqMessages += "Proof of Installation may be required before binding when Fire/Burglar Alarm is set to Report to Central Station or is a Local Alarm" + "\r\n";
                }
                else if (this.fireAlarm.Contains("Sprinkler System"))
                {
                    if (!this.pqMessages.Contains("Proof of Installation may be required before binding when Fire Alarm is set to Complete Home Sprinkler System"))
                        this.pqMessages += "Proof of Installation may be required before binding when Fire Alarm is set to Complete Home Sprinkler System" + "\r\n";
                }
            }

            centralStationReporting = GetCentralStationReporting(ho, formType);
            
            accreditedBuilderName = GetAccreditedBuilderName(ho.AccreditedBuilderName);

            roofShape = GetRoofShape(ho.RoofShape);

            SetFlatRoof(ho.RoofMaterial, ho.RoofShape);

            hasCoveredPorch = GetHasCoveredPorch(ho.PorchDeckPatio);

            // Allowed AOP and hurricane deductibles depend on the translated form.
            // GetBestAOPWindCombo picks a pair from those lists given coverage A and the requested
            // amounts, with AOP in Item1 and wind in Item2.
            var aopOptions = GetAOPOptions(formType);
            var hurrOptions = GetHurricaneOptions(formType);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, hurricaneDeductible, formType);
            
            var combo = CF.GetBestAOPWindCombo(aopOptions, hurrOptions, coverageA, allOtherPerils, hurricaneDeductible);
            
            var windAmt = combo.Item2;
            var aopAmt = combo.Item1;

            // A value longer than two characters is taken as a dollar amount, anything shorter as
            // a percent. "2" becomes "2%", while "500" and "1000" are formatted as dollars.
            if (aopAmt.Length > 2)
                aopAmt = CF.GetFormattedDollarAmount(aopAmt);
            else
                aopAmt = aopAmt + "%";

            if (windAmt.Length > 2)
                windAmt = CF.GetFormattedDollarAmount(windAmt);
            else
                windAmt = windAmt + "%";

            aopHurricane = aopAmt + " / " + windAmt;

            frc = GetCredit(client.AssumedCreditScore);

            // cvA holds coverage A as parsed before the 15000 floor. The deductible checks below
            // use that original amount.
            if (mobileHome)
            {
                double cvA = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(coverageA));

                if (cvA < 15000.00)
                    coverageA = "15000";

                // Forms other than MDP get a fixed $1000 AOP and a " Hurricane Deductible" suffix.
                if (!formType.Contains("MDP"))  
                    aopHurricane = "$1000 / " + windAmt + " Hurricane Deductible";

                // Small dwellings move up a deductible step. With coverage A 30000 and a 2%
                // request, "$1000 / 2% Hurricane Deductible" becomes "$1000 / 5% Hurricane
                // Deductible". A 5% request moves to 10% only below 20000.
                if (hurricaneDeductible == "5%" && cvA < 20000.00)
                    aopHurricane = aopHurricane.Replace("5%","10%");
                else if (hurricaneDeductible == "2%" && cvA < 50000.00)
                    aopHurricane = aopHurricane.Replace("2%", "5%");
            }

            lossAssessment = GetLossAssessment(ho.LossAssessment);

            ordinanceLaw = GetIncreasedOrdinanceLawLimit(ho.AdditionalLawOrdinance, ho.FormType);

            fungusMold = GetFungusMold(ho.FungusMold, ho.FormType);

            // Terrain feeds windDesign, and windDesign feeds windSpeed, so these three lines must
            // stay in this order.
            terrain = GetTerrain(ho.Terrain, ho.MilesToCoast, county);

            windDesign = GetWindDesign(ho.WindSpeedDesign, terrain);

            windSpeed = GetWindSpeed(windDesign);

            WBDR = GetWBDR(ho.Terrain);

            protectionClass = ho.ProtectionClass;
            
            occupied = GetOccupied(ho.MonthsOwnerOccupied, ho.UsageType);

            excludeWindRadioButtonId = GetWindRadioButtonId(this.hurricaneDeductible);
            
            dwellingType = GetDwellingType(ho.StructureType);
            
            // Needs dwellingType from the line above.
            townRowUnits = GetUnits(ho.UnitsInFirewall, dwellingType);
            
            screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));

            longTermRental = GetIfLongTermRental(ho.underwriting.RentalTerm);
            
            SetWaterDamageAndExclusion(ho, limitedWaterDamage);

            // The co-applicant is checked only when the main applicant is under 50 and a
            // co-applicant birth date is present.
            isEligibleOver50YearsOld = CF.GetYearsDifferenceFromDate(client.DateOfBirth.ToString()) < 50 ? false : true;
            
            if (!isEligibleOver50YearsOld && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
            {
                isEligibleOver50YearsOld = CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth.ToString()) < 50 ? false : true;
            }
            
            // A plan id already held in the field is kept. The global value fills it only when it
            // is blank.
            if (!string.IsNullOrWhiteSpace(QRGlobals.planID) && string.IsNullOrWhiteSpace(planID))
                planID = QRGlobals.planID;

            if (string.IsNullOrWhiteSpace(this.planID))
            {
                if (!mobileHome)
                    this.planID = GetPlanID(ho.FormType, null);
                else
                    this.planID = GetPlanID(ho.FormType, this.mhLocation);
            }

            // A mobile home park plan with an applicant of 50 or more is switched to the senior
            // plan.
            if (mobileHome && (planID.Contains("Park") && isEligibleOver50YearsOld))
                planID = "Senior Standard HomeOwners (16 to 35 years) SSH";

            if (!string.IsNullOrWhiteSpace(QRGlobals.unattachedStructureDescription) && string.IsNullOrWhiteSpace(unattachedStructureDescription))
                unattachedStructureDescription = QRGlobals.unattachedStructureDescription;
            
            if (handsFree)
            {
                // True when the class is blank, "98" or "99". For example, "98" becomes "4" while
                // "10" is kept.
                if (
                    !(!string.IsNullOrWhiteSpace(protectionClass) && protectionClass != "98") ||
                    protectionClass == "99")
                {
                    protectionClass = "4";
                    this.pcAddDesc = " Protection Class set to 4 for HandsFree quote.";
                }
            }


            #endregion

            return true;
        }

        /// <summary>
        /// Checks the Chrome page for the site's "pageErrors" block and joins the text of at most
        /// the first three list items. Each known message is then tested in turn. Some branches fix
        /// the field and click Next; some record a zero quote, mark the result "Error" and close;
        /// others hand over to the user. A branch that does not return lets later checks run in the
        /// same call.
        /// </summary>
        private void CheckForErrors()
        {
            if (browser is AutomateChrome)
            {
                AutomateChrome chrome = (browser as AutomateChrome);
                if (chrome._driver.FindElements(By.ClassName("pageErrors")).Count > 0)
                {

                    List<string> pageErrors = new List<string>();
                    IWebElement pageElements = chrome._driver.FindElements(By.ClassName("pageErrors"))[0];
                    string txtPageErrors = string.Empty;
                    string passString = string.Empty;

                    if (pageElements.FindElements(By.TagName("li")).Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> errorList = pageElements.FindElements(By.TagName("li"));
                        for (int i = 0; i < errorList.Count; i++)
                        {
                            // Stops reading at the fourth item, so messages past the third are
                            // never matched.
                            if (i < 3)
                            {
                                string tempError = errorList[i].Text.ToString();
                                pageErrors.Add(tempError);
                                txtPageErrors += tempError + " ";
                            }
                            else
                            {
                                passString = "Multiple errors on page. Verify information.";
                                break;
                            }

                        }

                        if (txtPageErrors.Contains("Composition Shingle roofs older than ") || txtPageErrors.Contains("Composite Shingle roofs older than "))
                        {
                            infoBox.Update(browser.SafehWnd(), "Ineligible Risk: Due to current capacity restrictions, Composition Shingle roof over a certain age makes risk ineligible.", LogFileName);
                            CreateZeroQuote("Ineligible Risk: Due to current capacity restrictions, Composition Shingle roof over a certain age makes risk ineligible.");

                            // HandsFree closes the site at once. Otherwise the user is told, and
                            // the loop below holds until neither roof-age wording is on the page.
                            if (handsFree)
                            {
                                browser.Close();
                                return;
                            }
                           
                            infoBox.Update(browser.SafehWnd(), "Ineligible Risk: Due to current capacity restrictions, Composition Shingle roof over a certain age makes risk ineligible. Fix Error or Close Site to continue.", LogFileName, true);

                            while (chrome._driver.FindElements(By.XPath("//*[contains(text(), 'Composition Shingle roofs older than ')]")).Count > 0 ||
                                chrome._driver.FindElements(By.XPath("//*[contains(text(), 'Composite Shingle roofs older than ')]")).Count > 0
                                )
                                CF.WaitUsingTicks(1);
                        }

                        if (txtPageErrors.Contains("Roof Age changed. Contact Underwriting for assistance."))
                        {
                            infoBox.Update(browser.SafehWnd(), "Roof Age changed. Contact Underwriting for assistance.", LogFileName);

                            CreateZeroQuote("Roof Age changed. Contact Underwriting for assistance.");
                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }

                        if (txtPageErrors.Contains("Due to current capacity limits, please apply the Roof Payment Surfaces Schedule Endorsement to obtain a quote."))
                        {
                            infoBox.Update(browser.SafehWnd(), "Applied Roof Payment Surfaces Schedule Endorsement", LogFileName);

                            // Ticks the endorsement box, records the note and resubmits page 1.
                            if (browser.CheckBoxByIdCheck("ctl00_phContent_83") == "NoPage")
                                return;

                            pqMessages += "Roof Payment Surfaces Schedule Endorsement was Applied\r\n";
  
                            if (browser.ButtonByIdClick("ctl00_phContent_btnNext") == "NoPage")
                                return;
                        }

                        // Only acts when IncreaseCoverageA allows raising the dwelling amount. The
                        // digits taken from the full message become the new value.
                        if (txtPageErrors.Contains("Value of Home must be more") && IncreaseCoverageA)
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "Value of Home must be more");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);

                            string val = CF.GetNumbersOnly(txtError);

                            if (!string.IsNullOrWhiteSpace(val))
                            {
                                if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", val, "Highlight", "Change") == "NoPage")
                                    return;
                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext") == "NoPage")
                                    return;

                                return;
                            }
                        }

                        if (txtPageErrors.Contains("Value of Home cannot exceed"))
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "Value of Home cannot exceed");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);

                            string val = CF.GetNumbersOnly(txtError);

                            if (!string.IsNullOrWhiteSpace(val))
                            {
                                if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", val, "Highlight", "Change") == "NoPage")
                                    return;
                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext") == "NoPage")
                                    return;

                                return;
                            }
                        }

                        if (txtPageErrors.Contains("currently closed"))
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "currently closed");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);
                            CreateZeroQuote(txtError);

                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }

                        if (txtPageErrors.Contains("We are not currently accepting homes built prior to"))
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "We are not currently accepting homes built prior to");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);
                            CreateZeroQuote(txtError);

                            result = "Error";
                            valid = false;
                            browser.Close();
                            return;
                        }

                        if (txtPageErrors.Contains("Unattached Structures Description"))
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "Unattached Structures Description");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);

                            // The description is cleared only when both the raw coverage B amount
                            // and its percentage are zero. Otherwise the error is only shown.
                            if (CF.GetNumbersOnly(ho.CoverageB) == "0" && CF.GetNumbersOnly(ho.CoverageBPercent) == "0")
                            {
                                infoBox.Update(browser.SafehWnd(), "Clearing Unattached Structures Description due to error", LogFileName);

                                if (browser.TextBoxByIdSetValue("ctl00_phContent_OtherStructures", "") == "NoPage")
                                    return;
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                if (browser.ButtonByIdClick("ctl00_phContent_btnNext") == "NoPage")
                                    return;
                            }
                            
                        }

                        if (txtPageErrors.Contains("The Value of Home must be within"))
                        {
                            string txtError = GetFullErrorTextFromErrorList(pageErrors, "The Value of Home must be within");

                            infoBox.Update(browser.SafehWnd(), txtError, LogFileName);

                            if (handsFree)
                            {
                                // Reads the replacement cost the site shows. Every "N%" in the
                                // message is collected in order, and GetCovAFromRCE uses the first
                                // as the lower bound and the second as the upper bound.
                                string rce = browser.TextBoxByIdGetValue("ctl00_phContent_Custom_HomeReplacementCost");

                                List<int> percentages = new List<int>();
                                MatchCollection m1 = Regex.Matches(txtError, @"\d+%");
                                foreach (var match in m1)
                                {
                                    percentages.Add(int.Parse(CF.GetNumbersOnly(match.ToString())));
                                }

                                string newCovA = GetCovAFromRCE(rce, percentages);

                                // Without a replacement cost the page is left as is and nothing is
                                // resubmitted.
                                if (!string.IsNullOrWhiteSpace(rce))
                                {
                                    pqMessages += "Dwelling Coverage has been adjusted to $" + newCovA + " because the original amount did not fall within 80%-125% of the Replacement Cost Estimate of " + rce + "." + "\r\n";

                                    infoBox.Update(browser.SafehWnd(), "Setting Value of Home to $" + newCovA, LogFileName);

                                    if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", newCovA) == "NoPage")
                                        return;

                                    CF.WaitUsingTicks(1);

                                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext") == "NoPage")
                                        return;

                                    CF.WaitUsingTicks(1);

                                }
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), txtError + " Fix Error or Close Site to continue.", LogFileName, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a dwelling amount inside the site's band around the replacement cost estimate.
        /// Integer math drops remainders, and both results go to CF rounding with a step of 1000.
        /// </summary>
        public string GetCovAFromRCE(string rceValue, List<int> percentages)
        {
            // TryParse leaves the value at 0 when the text is empty, so a blank estimate falls
            // through to the else branch with a result of 0; cents are dropped.
            int rce = 0;
            double rceAmount = 0;
            double.TryParse(CF.GetNumbersAndDecimalOnly(rceValue), out rceAmount);
            rce = (int)rceAmount;
            int cov = 0;
            // A coverage A string with a decimal point fails Int32.TryParse and leaves cov at 0,
            // which also selects the else branch.
            Int32.TryParse(CF.GetNumbersAndDecimalOnly(coverageA), out cov);

            // Coverage above the estimate uses the upper percentage. With an estimate of 200000,
            // percentages 80 and 125 and coverage 300000, this gives 200000 * 125 / 100 = 250000.
            if (rce < cov)
            {
                return CF.RoundDown(((rce * percentages[1] / 100).ToString()), 1000);
            }
            else
            {
                // Coverage at or below the estimate uses the lower percentage. With an estimate of
                // 200000 and coverage 150000, this gives 200000 * 80 / 100 = 160000.
                return CF.RoundUp(((rce * percentages[0] / 100).ToString()), 1000);
            }
        }

        #endregion

        #region Scan for Page

        /// <summary>
        /// Polled to choose the next handler. pageFound tells the caller whether a carrier window
        /// was seen, and a null return means there is nothing to act on this poll. firstRun
        /// separates the initial launch from a window that has since closed.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            browser.AttachToPageByURL("jergermga.com", AttachToPageTimeoutLength);

            #region firstRun Existing Policy
            // An already open session on the first poll is closed for HandsFree after logging out.
            // Otherwise the user chooses whether to reuse it or close it and start fresh.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    if (browser.LinkByTextExists("Logout"))
                        browser.LinkByTextClick("Logout");
                    else if (browser.ButtonByValueExists("Logout"))
                        browser.ButtonByValueClick("Logout");

                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    if (MessageBox.Show(new Form() { TopMost = true },
                     $@"BelmeRo has detected that you already have {CarrierName} open.{Environment.NewLine + Environment.NewLine}" +
                     $@"If this is the same lead you are running now, would you like to fill the existing page?{Environment.NewLine}(No will close window and start a new session)",
                        $@"{CarrierName} Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), $@"Closing {CarrierName}", LogFileName);

                        if (browser.LinkByTextExists("Logout"))
                            browser.LinkByTextClick("Logout");
                        else if (browser.ButtonByValueExists("Logout"))
                            browser.ButtonByValueClick("Logout");

                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }
            #endregion

            // No window on the first poll means the site must be launched. On later polls the site
            // has been closed.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return new PageCallback(CreateSite);
                }
                else
                {
                    pageFound = false;
                    return null;
                }

            }
            else
            {
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    // Maximize and focus failures are ignored so detection can carry on.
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

                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return new PageCallback(DNSErrorPage);
                else if (browser.TextBoxByNameExists("txtUID"))
                {
                    return new PageCallback(LoginPage);
                }
                else
                {
                    // HandsFree must see the login form before quoting in a session it did not log
                    // in to. If logging out does not bring up the form, a zero quote is recorded
                    // and the site closed.
                    if (!LoginVisited && handsFree)
                    {
                        if (browser.LinkByTextExists("Logout"))
                            browser.LinkByTextClick("Logout");
                        else if (browser.ButtonByValueExists("Logout"))
                            browser.ButtonByValueClick("Logout");

                        CF.WaitUsingTicks(1);

                        if (!browser.TextBoxByNameExists("txtUID"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    // Order matters because pages share control ids. Rating page 1 is skipped
                    // while the address validator's update button is present. A select list "03"
                    // goes to page 2 before the page 2 variants are checked. "04" is told apart by
                    // control type and form. The family variant needs both the "03" and "04A" text
                    // boxes.
                    if (browser.TextBoxByNameExists("Password"))
                        return new PageCallback(PasswordExpiredPage);
                    else if (browser.TextBoxByIdExists("txtEmail"))
                        return new PageCallback(EmailValidationPage);
                    else if (browser.ButtonByNameExists("btnPolicyAdministration"))
                        return new PageCallback(Home);
                    else if (browser.ButtonByIdExists("ctl00_phContent_btnInsert"))
                        return new PageCallback(PolicyLookup);
                    else if (!browser.ButtonByIdExists("ctl00_phContent_wucAddressValidator_btnUpdateAddress") && (browser.SelectListByIdExists("ctl00_phContent_PlanID") || browser.TextBoxByIdExists("phContent_txtMHParks")))
                        return new PageCallback(PolicyRatingPage1);
                    else if (browser.SelectListByIdExists("ctl00_phContent_03"))
                        return new PageCallback(PolicyRatingPage2);
                    else if (browser.TextBoxByIdExists("ctl00_phContent_04") && ho.FormType.Contains("MH"))
                        return new PageCallback(PolicyRatingPage2MH);
                    else if (browser.SelectListByIdExists("ctl00_phContent_04") && ho.FormType.Contains("MDP"))
                        return new PageCallback(PolicyRatingPage2MDP);
                    else if (browser.TextBoxByIdExists("ctl00_phContent_03") && browser.TextBoxByIdExists("ctl00_phContent_04A") && (ho.FormType.Contains("MDP") || ho.FormType.Contains("MH")))
                        return new PageCallback(PolicyRatingPage2MHFamily);
                    else if (browser.TextBoxByIdExists("ctl00_phContent_04") && (formType == "Unit-Owner/Condo HO6" || formType == "Renters HO4"))
                        return new PageCallback(PolicyRatingPage2HO6HO4);
                    else if (browser.ButtonByIdExists("ctl00_phContent_wucAddressValidator_btnUpdateAddress"))
                        return new PageCallback(PolicyRatingAddressValidation);
                    else if (browser.SpanByTextExists("Address Validation - Page 2"))
                        return new PageCallback(AddressValidation2);
                    else if (browser.SpanByIdExists("ctl00_phContent_wucTotalsControl_lblTotalPremium"))
                        return new PageCallback(Premium);
                    else if (browser.SpanByIdExists("ctl00_phContent_exCustomerMsg"))
                        return new PageCallback(ErrorPage);
                    else
                        return null;
                }
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Fills credentials once, then polls while the login form stays up and quoting is not
        /// cancelled or skipped. Each pass looks for the site's incorrect-login message and the
        /// email confirmation box. It returns "Closed Unexpectedly" only when the continue click
        /// finds no page.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            bool loginFailed = false;

            while ((browser.TextBoxByNameExists("txtUID")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                try
                {

                    string labelError = "";
                    AutomateChrome chrome = (browser as AutomateChrome);
                    if (chrome != null)
                    {
                        // Indexing an empty result throws. The catch below absorbs that and the
                        // loop keeps polling.
                        labelError = chrome._driver.FindElements(By.XPath("//*[@id=\"waitTable\"]/center/table/tbody/tr[2]/td/table/tbody/tr[2]/td/center/b"))[0].Text;
                    }

                    if (
                        !string.IsNullOrWhiteSpace(labelError) &&
                        labelError.Contains("User ID or password is incorrect"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);

                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Invalid Logins";
                            valid = false;

                            browser.Close();
                        }
                        else
                        {
                            // In attended runs only the first failure refreshes credentials. The
                            // form is refilled only when the user name or password differs from
                            // before the refresh.
                            if (!loginFailed)
                            {
                                loginFailed = true;
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                                var x = CLI;

                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                GetQuotingLogins();

                                bool wasChanged = false;


                                if (x.Username != CLI.Username || x.Password != CLI.Password)
                                    wasChanged = true;

                                if (wasChanged)
                                    FillLogin();

                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                catch
                {

                }

                if (browser.TextBoxByIdExists("txtEmail"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);

                        if (browser.ButtonByNameClick("btnLogin") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Confirm Email and Clicked Continue", LogFileName, true);
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Each step stops at "NoPage", so a closed browser skips the rest. The login click result
        /// is not checked.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("txtUID", CLI.Username) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("txtPWD", CLI.Password, "Password") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            browser.ButtonByNameClick("btnLogin");
        }

        /// <summary>
        /// HandsFree ends with a zero quote and a "Password Expired" result. Otherwise it waits
        /// until the user's new password is accepted and the password box goes away.
        /// </summary>
        private string PasswordExpiredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Password Expired....", LogFileName);

            if (handsFree)
            {
                CreateZeroQuote("Password Expired. Unable to proceed with quote.");
                browser.Close();
                valid = false;
                result = "Password Expired";
                return "";
            }

            infoBox.Update(browser.SafehWnd(), "Enter new password to continue quote, or close site to continue....", LogFileName, true);
            while (browser.TextBoxByNameExists("Password") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// The email confirmation box shown after login: HandsFree continues on its own, otherwise
        /// the user confirms. Waits until the box goes away.
        /// </summary>
        private string EmailValidationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Email Validation Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByNameClick("btnLogin") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Confirm Email and Clicked Continue", LogFileName, true);
            }

            while (browser.TextBoxByIdExists("txtEmail") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Clicks Policy Administration once per run to get from the home page to policy lookup.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!HomeVisited)
            {
                HomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Policy Administration", LogFileName);
                if (browser.ButtonByNameClick("btnPolicyAdministration") == "NoPage") return "Closed Unexpectedly";
            }

            // Holds on the home page until the button goes away, so the same page is not handled
            // twice.
            while (browser.ButtonByNameExists("btnPolicyAdministration") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Starts a new quote from the policy lookup page with the insert (New Quote) button.
        /// </summary>
        private string PolicyLookup()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Lookup Page", LogFileName);
            if (!PolicyLookupVisited)
            {
                PolicyLookupVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
                if (browser.ButtonByIdClick("ctl00_phContent_btnInsert", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            // Waits until the new quote page replaces the lookup page or quoting stops.
            while (browser.ButtonByIdExists("ctl00_phContent_btnInsert") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        #endregion

    }
}
