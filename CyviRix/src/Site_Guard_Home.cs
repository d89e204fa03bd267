/*
 * Runs a homeowners quote on one carrier's quoting web site through browser automation.
 * CarrierSpecificTranslator and GetDefaults turn the lead (client, ho) and the user's saved
 * carrier defaults into site option values, which are kept in fields. ScanForPage is polled; it
 * works out which page is showing from elements found only on that page and returns the matching
 * handler. Each handler fills its page once, guarded by a visited flag, then clicks Next in
 * hands-free mode or prompts the user, and waits while the page's marker element remains, often
 * calling CheckForErrors. PremiumPage saves the premium and, in a hands-free package run, sends
 * the flow back for a second pass with the endorsement. Failures record a zero quote, clear valid
 * and close the browser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.DevTools;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.MFA;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Carrier class built on WebSitePropertyCarrier. Members such as browser, client, ho, PQ,
    /// handsFree, infoBox, pqMessages, addDesc, CreateQuote and CreateZeroQuote are not declared
    /// here and come from outside this class. Every page handler returns a string: "" on normal
    /// completion, and "Closed Unexpectedly" when a browser helper reported "NoPage" partway
    /// through filling.
    /// </summary>
    internal class Site_Guard_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Lets ScanForPage maximize and raise the browser window only once per run, so the user's
        /// later resizing is left alone.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// The *Visited flags make each page fill only on its first visit. Each flag is set before
        /// filling starts, so a return partway through still counts as visited. Later visits only
        /// repeat the Next click or prompt and the wait loop.
        /// </summary>
        private bool presubmissionVisited = false;
        private bool accountInfoVisited = false;
        private bool eligibilityQuestionsVisited = false;
        private bool policyInformationVisited = false;
        /// <summary>
        /// Flags declared without an initializer start at false, the same as the flags above that
        /// set false explicitly.
        /// </summary>
        private bool dwellingInformationPageVisited;
        private bool additionalConsiderationsPageVisited;
        private bool basicCoveragesPageVisited;
        private bool deductiblesPageVisited;
        private bool additionalCoveragesPageVisited;
        private bool lossHistoryInfoPageVisited;
        /// <summary>
        /// True when the lead reports exotic animals, farm animals or any dog breed.
        /// DwellingInformation writes it to the Pets select and fills the pet details only when it
        /// is true.
        /// </summary>
        private bool pets = false;
        private bool miscellaneousVisited = false;
        /// <summary>
        /// Set in CarrierSpecificTranslator when a fireplace or a wood stove is reported. It drives
        /// the SecondaryFuel select and the solid-fuel count and device boxes on the dwelling page.
        /// </summary>
        private bool secondaryFuelSource = false;
        private bool stateSpecificVisited = false;
        private bool additionalQuestionsVisited;
        /// <summary>
        /// True while a hands-free run still owes a second premium with the Personal Property Plus
        /// endorsement. AdditionalConsiderationsPage clears it when the page has no package select
        /// or once the second pass sets the endorsement.
        /// </summary>
        private bool runPackage = false;
        /// <summary>
        /// Comes from the GuardHFPackageOnly default. bool.TryParse leaves it false when the
        /// default is missing or does not parse. When true, hands-free runs quote one package only.
        /// </summary>
        private bool onePackageOnly = false;

        /// <summary>
        /// The first non-blank of the client's main, alternate and cell numbers. It stays null when
        /// all three are blank, and PreSubmission then skips the phone boxes.
        /// </summary>
        private string phoneNumber;
        private string ownershipType;
        /// <summary>
        /// Held as an MM/dd/yyyy string. The translator may push it to tomorrow, and PreSubmission
        /// may move it again to fit the range named in the site's inception-date error.
        /// </summary>
        private string policyEffectiveDate;
        /// <summary>
        /// producer and csr come from saved defaults. When these are blank, a manual run prompts
        /// the user and a hands-free run takes the first real entry of the site's list.
        /// </summary>
        private string producer;
        private string csr;
        private string numberOfFamilies;
        private string occupancy;
        /// <summary>
        /// From here on, most string fields hold values already in the site's own wording or option
        /// values, produced by the Get* mappers. The page handlers write them as they are into
        /// selects and text boxes.
        /// </summary>
        private string formCode;
        private string dwellingType;
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string coverageF;
        private string distanceToStation;
        private string distanceToHyrant;
        private string protectionClass;
        private string wallConstruction;
        private string roofShape;
        private string primaryRoofCover;
        private string roofCoveringResistance;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklers;
        private string primaryHeat;
        private string electricalBox;
        private string swimmingPool;
        private string personalPropertyPlusEndorsement;
        private string inflationGuard;
        private string lossSettlementCost;
        private string roofLossSettlement;
        private string additionalLawOrdinance;
        private string aopDeductible;
        private string windHailDeductible;
        private string lossAssessment;
        private string waterSumpOverflow;
        private string fungiCoverage;
        private string earthquake;
        private string foundationType;
        /// <summary>
        /// The three claim counts are filled by GetClaimsInfo and typed into the Loss History page
        /// as plain integers.
        /// </summary>
        private int liabilityClaims;
        private int propertyClaims;
        private int claimsLast3YearsOver500;
        /// <summary>
        /// The dog fields stay null unless dog breeds were given. DwellingInformation writes
        /// numberOfDogs into the Dogs box whenever pets is true.
        /// </summary>
        private string numberOfDogs;
        private string pitBullRottWolf;
        private string exoticPets;
        private string historyOfBiting;
        private string eqLossAssessment;
        /// <summary>
        /// Marks that the valuation frame was handled once. A later visit that finds the frame with
        /// no Next button is treated as a failed valuation.
        /// </summary>
        private bool RCEAlreadyVisited = false;
        /// <summary>
        /// The option texts of the ProducerId and CSRID selects as PreSubmission read them, with
        /// index 0 blanked. The save-error handling in PreSubmission reuses index 1 of each as its
        /// fallback.
        /// </summary>
        private List<string> producers;
        private List<string> csrList;
        private bool WinterStormPageVisited;
        /// <summary>
        /// The mailing address typed on the Pre-Submission page. It is the property address for
        /// international clients and the client's own address otherwise. mailCity can be respelled
        /// on the Prospect Information page.
        /// </summary>
        private string mailAddress;
        private string mailAddress2;
        private string mailCity;
        private string mailZip;
        private string mailState;
        /// <summary>
        /// Start time of the 15-second window in BasicCoveragesPage's wait loop. It is reset each
        /// time the general error check runs.
        /// </summary>
        private DateTime dtNow;
        private string purchasePrice;
        private string plumbingUpdateYear;
        private string wiringUpdateYear;
        /// <summary>
        /// Read from the GuardMFADeliveryMethod default. It is only used in the text of the manual
        /// MFA prompt and falls back to "Email" when blank.
        /// </summary>
        private string mfaDeliveryMethod;
        private bool MultiFactorAuthenticationPageVisited;

        /// <summary>
        /// This name shows in prompts and dialog titles and is passed to the credential check.
        /// </summary>
        public override string CarrierName => "Guard";

        /// <summary>
        /// The expression body builds a new Guid from the same text on every read, so the value is
        /// the same each time. It keys the MFA pass-through and the saved carrier defaults.
        /// </summary>
        public override Guid Carrier_Id => new Guid("15a9d8a7-07ca-11eb-a127-000d3a7ae61a");

        /// <summary>
        /// Breeds that answer "Yes" to the restricted-dog question. Breeds from the lead must match
        /// one of these exactly.
        /// </summary>
        private List<string> underwritingDogs = new List<string>() { "Pit Bull", "Rottweiler", "Wolf" };
        /// <summary>
        /// Counts the protection-class retries made by CheckForErrors. It is never reset, so the
        /// limit covers the whole run.
        /// </summary>
        private int protectionClassSetCount = 0;

        /// <summary>
        /// Passes every argument to the base constructor unchanged. By default the run is manual,
        /// with no tree node, in Chrome.
        /// </summary>
        public Site_Guard_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Fills every translated field from client and ho and always returns true. The statements
        /// depend on order: coverageA is assigned before the mappers that use it, and aopDeductible
        /// is set before GetWindHailDeductible reads it. onePackageOnly is only filled by
        /// GetDefaults, so the package test here sees the default only when GetDefaults has already
        /// run.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            // Packages are the only option
            if (handsFree && !onePackageOnly)
            {
                // Clearing the endorsement makes the first pass quote without it:
                // AdditionalConsiderationsPage turns a blank value into "No" in hands-free mode.
                // PremiumPage then sets "Yes" for the second pass.
                personalPropertyPlusEndorsement = "";
                runPackage = true;
            }

            // Tried in the order main, alternate, cell. Example: a blank main number and a filled
            // cell number use the cell number.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) phoneNumber = client.PhoneNumberAlt;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) phoneNumber = client.PhoneCell;

            // The site takes no international mailing address, so the property address is used
            // instead.
            if (client.International)
            {
                // The note goes into the quote messages followed by a blank line, so that later
                // notes start on a new paragraph.
                pqMessages += "Carrier doesn't accept International Mailing addresses on site. Mailing address set to property address." + Environment.NewLine + Environment.NewLine;
                mailAddress = ho.Address;
                mailAddress2 = ho.Address2;
                mailCity = ho.City;
                mailZip = ho.Zip;
                mailState = ho.State;
            }
            else
            {
                mailAddress = client.Address;
                mailAddress2 = client.Address2;
                mailCity = client.City;
                mailZip = client.Zip;
                mailState = client.State;
            }
            
            // Taken as entered, then checked against today on the next statement.
            policyEffectiveDate = ho.PolicyEffectiveDate;

            // An effective date of today or earlier moves to tomorrow, because the site takes the
            // inception date as given.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) < 1) policyEffectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");

            // Each Get* mapper below has a default branch, so unknown or blank lead values still
            // produce a valid site option.
            ownershipType = GetOwnershipType(client.EntityType);
            numberOfFamilies = GetNumberOfFamilies(ho.Families);
            occupancy = GetOccupancy(ho.UsageType);
            formCode = GetFormCode(ho.FormType);
            dwellingType = GetDwellingType(ho.UsageType);
            coverageA = ho.CoverageA;
            coverageB = ho.CoverageB;
            coverageC = ho.CoverageC;
            coverageD = ho.CoverageD;
            // Coverages A to D are copied as entered, while E and F go through mappers that snap
            // them to the site's liability and medical limits.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Only the digits of the purchase price are kept, so "$250,000" becomes "250000". That
            // is the form the eligibility page's purchase price box gets.
            purchasePrice = CF.GetNumbersOnly(ho.PurchasePrice);
            // If no purchase price was given, the digits of Coverage A stand in for it.
            if (purchasePrice == "0") purchasePrice = CF.GetNumbersOnly(coverageA);
            distanceToStation = GetDistanceToStation(ho.FireStation);
            distanceToHyrant = GetDistanceToHydrant(ho.FireHydrant);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            wallConstruction = GetWallConstruction(ho.ConstructionType);
            roofShape = GetRoofShape(ho.RoofShape);
            foundationType = GetFoundationType(ho.FoundationType);
            primaryRoofCover = GetRoofCover(ho.RoofMaterial);
            roofCoveringResistance = GetRoofCoverResistance(ho.ImpactResistantRoof);
            primaryHeat = GetPrimaryHeat(ho.PrimaryHeatSource);
            electricalBox = GetElectricalBox(ho.ElectricalType);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Example: Fireplaces "1" with no stove gives true, and Fireplaces "None" with a stove
            // also gives true. A blank or "None" fireplace value with no stove gives false.
            secondaryFuelSource = (!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None") || (ho.WoodBurningStove);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            swimmingPool = GetSwimmingPool(ho.Pool, ho.PoolFence);

            //Pets
            pets = ((ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals) || !string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds));
            // The dog fields stay null when pets are only exotic or farm animals.
            if (pets)
            {
                if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                {
                    // Dog breeds arrive '*'-separated. The count is the number of pieces, and a
                    // breed only counts as restricted on an exact, case-sensitive match against
                    // underwritingDogs.
                    var dogs = ho.underwriting.DogBreeds.Split(new[] { '*' });
                    // Example: "Labrador*Poodle" gives "2". Every piece, empty ones included, adds
                    // to the count.
                    numberOfDogs = dogs.Count().ToString();
                    pitBullRottWolf = dogs.Any(d => underwritingDogs.Any(u => u == d)) ? "Yes" : "No";
                }
                // These hold the select texts "Yes" and "No" that DwellingInformation chooses by
                // selection, not by value.
                exoticPets = (ho.underwriting.ExoticAnimals ? "Yes" : "No");
                historyOfBiting = (ho.underwriting.DogWithBiteHistory ? "Yes" : "No");
            }

            //Additional Coverages
            lossSettlementCost = ho.OptionalPersonalPropertyReplacementCost ? "Replacement Cost" : "Actual Cash Value";
            // The site calls actual cash value for roofs "Limited Loss Settlement". Any other
            // value, including blank, means replacement cost.
            roofLossSettlement = ho.RoofLossSettlement == "Actual Cash Value" ? "Limited Loss Settlement" : "Replacement Cost";
            additionalLawOrdinance = GetAdditionalLawOrOrdinance(ho.AdditionalLawOrdinance);
            // The All Perils deductible, mold limit and earthquake loss assessment computed here
            // use the Coverage A entered in the lead. RCE360ValuationReportPage may change
            // coverageA later, but it does not call these mappers again.
            aopDeductible = GetAllOtherPeril(ho.AllOtherPerilsDeductible);
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            eqLossAssessment = GetEarthquakeLossAssessment(ho.EarthquakeDeductible);
            waterSumpOverflow = GetWaterSumpOverflow(ho.WaterBackupAmount);
            fungiCoverage = GetFungiMoldCoverage(ho.FungusMold);
            // GetEarthquakeDeductible gives "None" for "No Coverage" and for unknown values.
            // AdditionalCoveragesPage adds earthquake only when this is not "None".
            earthquake = GetEarthquakeDeductible(ho.EarthquakeDeductible);

            //Loss History Info
            GetClaimsInfo(ho.Claims);

            // When no update year is given, the year built stands in, since the dwelling page
            // always fills these boxes.
            plumbingUpdateYear = string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) ? ho.YearBuilt : ho.UpdatePlumbingYear;
            wiringUpdateYear = string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) ? ho.YearBuilt : ho.UpdateElectricalYear;

            // No branch above fails the translation, so the result is always true.
            return true;
        }

        /// <summary>
        /// Types the stored username and password and clicks Login. Any helper reporting "NoPage"
        /// ends the method at once. About two seconds later, in Chrome only, it looks for the
        /// invalid-credentials message and either ends the quote (hands-free) or asks for new
        /// credentials and logs in again.
        /// </summary>
        protected override void FillLogin()
        {
            try
            {
                // Waits up to 10 seconds for the page to settle. Any failure is swallowed so that
                // login is still tried on a slow page.
                browser.WaitForComplete(10);
            }
            catch { }

            // Records who logged in, on which PC and when. The carrier username goes into the log
            // entry.
            QRFrontDoorClient.WriteToErrorLog("BelmeRo Guard, Agency " + QRGlobals.agency.AgencyName, "Guard Username: " + CLI.Username, $"Logging into Guard on PC: {QRGlobals.PCName} at {DateTime.Now} by {QRGlobals.User.Name}");

            bool handledInvalidLogin = false;

            //User Name
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            // "NoPage" from a helper means the page is gone, and the method returns without
            // setting any result.
            if (browser.TextBoxByNameSetValue("Username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            //Password
            if (browser.TextBoxByNameSetValue("Password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
            // A half-tick pause between typing the password and clicking, so the page can take the
            // password value first.
            CF.WaitUsingTicks(.5);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByTextClick("Login", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;

            // Two ticks for the login response to render before the error elements are read.
            CF.WaitUsingTicks(2);

            // Check for invalid login and update credentials if needed
            if (browser is AutomateChrome chrome)
            {
                // Only the invalid-credentials message is handled. Other error elements are
                // ignored here.
                if (chrome._driver.FindElements(By.ClassName("error")).Count > 0)
                {
                    // The error elements are queried again to get the collection that is walked.
                    // The count check above only decides whether to look at all.
                    ReadOnlyCollection<IWebElement> errorList = chrome._driver.FindElements(By.ClassName("error"));
                    handledInvalidLogin = false;
                    for (int i = 0; i < errorList.Count; i++)
                    {
                        // The text is lower-cased before matching, so the message is found
                        // whatever its capitalization on the page.
                        if (errorList[i].Text.ToString().ToLower().Contains("invalid username/password combination"))
                        {
                            // Hands-free runs cannot ask for credentials, so the quote ends with
                            // "Invalid Logins" and the browser is closed. The loop still goes
                            // through any remaining error elements.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                                chrome.HighlightElement(errorList[i]);
                                CreateZeroQuote("Invalid Username/Password combination was detected. Please Update your credentials before running another quote.");
                                result = "Invalid Logins";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                // The credential prompt appears once per call. Login is only
                                // retried when the user actually changed the username or password,
                                // so unchanged credentials do not start the login again.
                                if (!handledInvalidLogin)
                                {
                                    handledInvalidLogin = true;
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    var originalLogin = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                    GetQuotingLogins();
                                    bool newLogin = false;
                                    if (originalLogin.Username != CLI.Username || originalLogin.Password != CLI.Password) newLogin = true;
                                    // The recursive call runs the whole login again, with the log
                                    // entry and this error check, and it has its own
                                    // handledInvalidLogin.
                                    if (newLogin) FillLogin();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the coverage amounts the site now shows back into PQ, using element ids that
        /// depend on the form: condo, renters or home. Condo and renters have no A or B boxes, and
        /// renters has no ordinance select. Numeric fields keep their digits only.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            //This information is on every page
            string quoteType;

            // Condo is tested before Renters. Any other form type, Home Owners and DP-3 included,
            // reads the home ids.
            if (ho.FormType.Contains("Condo"))
            {
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_condo_limit_3"));
                PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_condo_limit_4"));
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_1"));
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_2"));
                PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("ho_limits_condo_ordlaw");
                quoteType = "condo";
            }
            else if (ho.FormType.Contains("Renters"))
            {
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_rent_limit_3"));
                PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_rent_limit_4"));
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_1"));
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_2"));
                quoteType = "rent";
            }
            else
            {
                // On the home form, A and B are read from divs, where the site shows them as text,
                // while C and D are read from input boxes.
                PQ.CoverageA = CF.GetNumbersOnly(browser.DivByIdGetText("ho_limits_home_limit_1_div"));
                PQ.CoverageB = CF.GetNumbersOnly(browser.DivByIdGetText("ho_limits_home_limit_2_div"));
                PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_home_limit_3"));
                PQ.CoverageD = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ho_limits_home_limit_4"));
                PQ.CoverageE = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_1"));
                PQ.CoverageF = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("holia_limit_2"));
                PQ.AdditionalLawOrdinance = browser.SelectListByIdGetSelection("ho_limits_home_ordlaw");
                quoteType = "home";
            }
            // If the Coverage D input reads 0, the amount is read as the element's text instead.
            if (PQ.CoverageD == "0")
            {
                if (browser is AutomateChrome chrome)
                {
                    // quoteType builds the same id as the branch above, so the element's text is
                    // read from the box that gave "0".
                    ReadOnlyCollection<IWebElement> discElements = chrome._driver.FindElements(By.Id("ho_limits_" + quoteType + "_limit_4"));
                    if (discElements.Count > 0)
                    {
                        PQ.CoverageD = CF.GetNumbersOnly(discElements[0].Text);
                    }
                }
            }
            // These two come from the lead and the translated date, not from the page.
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.EffectiveDate = policyEffectiveDate;

        }

        /// <summary>
        /// Reads the All Perils and wind/hail selections into PQ, copying All Perils over a "Same
        /// as All Peril" wind/hail. It then passes PQ.AllOtherPerils and PQ.HurricaneDeductible
        /// through DeductibleFormatter.
        /// </summary>
        private void GetWindHailAndAOP()
        {
            PQ.AllOtherPerils = browser.SelectListByIdGetSelection("Deductible_all");
            PQ.WindHailDeductible = browser.SelectListByIdGetSelection("Deductible_wind");
            // The site may show wind/hail as following All Perils. The real amount is copied over
            // before both are formatted.
            if (PQ.WindHailDeductible == "Same as All Peril")
            {
                PQ.WindHailDeductible = PQ.AllOtherPerils;
            }

            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Loads the user's saved values by name. A missing default makes ?. give null, and the
        /// page handlers then prompt in a manual run or use their hands-free fallback.
        /// </summary>
        protected override void GetDefaults()
        {
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Producer")?.DefaultValue;
            csr = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CSR")?.DefaultValue;
            personalPropertyPlusEndorsement = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GuardPropertyPlusEndorsement")?.DefaultValue;
            inflationGuard = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "InflationGuard")?.DefaultValue;
            // "true" or "True" enables single-package runs. A missing or other value leaves
            // onePackageOnly false.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GuardHFPackageOnly")?.DefaultValue, out onePackageOnly);
            mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GuardMFADeliveryMethod")?.DefaultValue;
        }

        // Pages
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // Login is filled on the first visit only. Later passes only wait while the username
            // box is still there.
            if (!LoginVisited) { LoginVisited = true; FillLogin(); }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // Local to this call, so the credential prompt is shown at most once for each time
            // this page handler runs.
            bool handledInvalidLogin = false;

            while (browser.TextBoxByNameExists("Username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // This matches a div with the exact message text, which is a different check from
                // the one in FillLogin.
                if (browser.DivByTextExists("ERROR: Invalid User Name/Password combination."))
                {
                    // Hands-free runs end the quote with "Invalid Logins" and close the browser,
                    // as FillLogin does.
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
                        if (!handledInvalidLogin)
                        {
                            handledInvalidLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            var originalLogin = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool newLogin = false;
                            if (originalLogin.Username != CLI.Username || originalLogin.Password != CLI.Password) newLogin = true;
                            if (newLogin) FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // An empty string tells the caller the page was handled without a fatal browser loss.
            return "";
        }

        /// <summary>
        /// Opens Personal Lines, waits 3 ticks, types the policy id into the search box and clicks
        /// Search Policies. A "NoPage" result stops the steps, and the empty block after the click
        /// means its result is ignored.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), "Clicking Personal Lines", LogFileName, false);
            if (browser.LinkByNameClick("PersonalLines_lnk", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(3);

            if (browser.TextBoxByIdSetValue("searchText", PolicyID, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;

            if (browser.ImageByTitleClick("Search Policies", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
            {
            }
        }

        /// <summary>
        /// Returns the handler for the page now showing. It returns CreateSite on a first run with
        /// no browser, and null with pageFound false once the browser has gone after the first run.
        /// It returns null with pageFound true when the browser is open but no known page matched.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;

            // Attaches to the browser window whose URL holds the site's host, waiting up to
            // AttachToPageTimeoutLength.
            browser.AttachToPageByURL("gigezrate.guard.com", AttachToPageTimeoutLength);



            // On the first scan, a session left open is closed in hands-free mode. In manual mode
            // the user decides whether to keep it.
            if (firstRun && browser.Exists) //Check if site is already open
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    // It logs out first so the server session ends, then closes the window only if
                    // logging out left it open.
                    browser.LinkByTextClick("Log Out");
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Do you want to use open session?", LogFileName, true);
                    // The owner form is TopMost, so the question shows above the browser. Yes
                    // keeps the open session. No logs out and closes, and the missing-browser
                    // branch below then starts a new site.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open. " + Environment.NewLine + Environment.NewLine
                        + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session", CarrierName + " Already Open", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.LinkByTextClick("Log Out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // With no browser, a new site is created only on the first scan. After that, a missing
            // browser means the run has ended.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    // firstRun is cleared here and in the branch below, so CreateSite can only be
                    // returned once per run.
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
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    // Maximize and focus failures are ignored, since they do not stop the quote.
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
                // Need to allow for site load before scanning in case of slow loading.
                browser.WaitForComplete(10);

                // The checks run in order and the first match wins, so more specific pages must
                // come before pages that share their elements.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
                // The terms page is checked before login, so an acceptance screen is caught before
                // the username box is looked for.
                if (browser.ButtonByIdExists("ACCEPT_BTN")) return TermsAndConditionsPage;
                if (browser.TextBoxByNameExists("Username")) return LoginPage;                              //Login
                // The MFA page is found by its visible heading text, matched literally.
                if (browser.ElementByTextExists("Verify it's you", new[] { "NoRegEx" })) return MultiFactorAuthenticationPage;
                if (browser.LinkByNameExists("CommercialLines_lnk")) return HomePage;                       //Home Page
                if (browser.SelectListByIdExists("BizType")) return PreSubmission;                          //Pre-Submission Page
                if (browser.DivByIdExists("div_xlinkHO")) return ProspectInformationPage;                    //Prospect Information Page
                if (browser.LinkByTextExists("edit policy inception")) return BrokerRecordPage;             //Broker of Record Record Page
                if (browser.TextBoxByIdExists("wclocnamItems_001P__Address1")) return AccountInformation;   //Account Information Page
                if (browser.ButtonByTextExists("revise address")) return CertifyAddressPage;                //Certify Address Page
                if (browser.RadioButtonByIdExists("eligibility_eligibility_2_radio_Y")) return EligibilityQuestions;   //Eligibility Questions Page
                if (browser.ButtonByIdExists("ClosePreSubmissionBtn")) return CloseQuote;                    //Close Quote Page
                // Either the form select or the dwelling type select marks the Policy Information
                // page, because the page can show only one of them.
                if (browser.SelectListByIdExists("subproductid") || browser.SelectListByIdExists("dwellingtype")) return PolicyInformation;            //Policy Information Page
                try
                {
                    if (browser is AutomateChrome chrome)
                    {
                        // The valuation page is found by its iframe. A failed lookup falls through
                        // to the later checks.
                        var valuationFrame = chrome._driver.FindElements(By.Id("valuation_iframe"));
                        if (valuationFrame.Count > 0) return RCE360ValuationReportPage;
                    }
                }
                catch { }
                // The deductibles page also has a YearBuilt box, so Deductible_all is what tells
                // the two pages apart.
                if (browser.TextBoxByIdExists("YearBuilt") && !browser.SelectListByIdExists("Deductible_all")) return DwellingInformation;                 //Dwelling Information Page
                if (browser.RadioButtonByIdExists("tx_specific_wpi8_certified_radio_Y") || browser.SelectListByIdExists("tx_specific_winter_storm_uri_1")) return StateSpecific;            //State Specific Page
                if (browser.SelectListByIdExists("specialinsdiscount_commercial_policy")) return AdditionalConsiderationsPage; //Additional Considerations Page
                if (browser.RadioButtonByIdExists("additional_flood_insurance_radio_Y")) return AdditionalQuestionsPage;           //Additional Questions Page
                // Any one of these four elements marks Basic Coverages, covering the home, renters
                // and condo layouts.
                if (browser.SelectListByIdExists("ho_limits_home_inflationguard") || browser.SelectListByIdExists("ho_limits_rent_settlementoption_c") || browser.SelectListByIdExists("ho_limits_condo_settlementoption_c") || browser.TextBoxByIdExists("ho_limits_home_limit_3")) return BasicCoveragesPage; //Basic Coverages Page
                if (browser.SelectListByIdExists("Deductible_all")) return DeductiblesPage;                 //Deductibles Page
                if (browser.SelectListByIdExists("ppbus_limit_1") || browser.SelectListByIdExists("ppother_limit_1")) return AdditionalCoveragesPage;  //Additional Coverages Page
                if (browser.SelectListByIdExists("selfinspect_selfinspect")) return Miscellaneous;           //Miscellaneous Page
                if (browser.LinkByIdExists("addadditionalnamedinsured_lnk", new[] { "UseRegEx" })) return InsuredNamesPage;   //Insured Names Page
                if (browser.CheckBoxByIdExists("CoverageContainer_Coverages_JOINTOWNER_100__OnPolicy_checkbox")) return AdditionalInterestsPage; //Additional Interests Page
                if (browser.TextBoxByIdExists("losshistoryinfo_claims_liability")) return LossHistoryInfoPage;  //Loss History Info
                if (browser.LinkByIdExists("viewcoveragesummary_lnk")) return RatingDetailPage;         //Rating Detail Page
                if (browser.SelectListByIdExists("directDraftRequired")) return PayPlanPage;                 //Pay Plan Page
                if (browser.CheckBoxByIdExists("finalizeentry_acceptdisclaimer_checkbox")) return FinalizeEntryPage;//Finalize Entry Page
                if (browser.DivByTextExists("Security Check Failed")) return SecurityErrorPage;              //Security Error Page
                // The premium page is found by the "Agency Actions" header text, and the header
                // div is read twice for the check.
                if (!string.IsNullOrWhiteSpace(browser.DivByIdGetText("HeaderText_div")) && browser.DivByIdGetText("HeaderText_div").Contains("Agency Actions")) return PremiumPage; //Premium Page
                if (browser.TableCellByTextExists("This Homeowners account has already been submitted by your agency. Reference")) return BrokerOfRecordRefusedPage; //Broker of Record Refused

                // An open browser showing none of the known pages returns null with pageFound
                // still true.
                return null;
            }
        }


        #region Pages

        /// <summary>
        /// Handles the one-time code screen. Hands-free runs fetch the code through
        /// MultiFactorPassThrough and submit it. Manual runs tell the user where the code was sent
        /// and highlight the Token box. Both then wait for the remember-device label to disappear.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName, false);

            var mfaCode = string.Empty;
            // The code is handled once per run. Later passes only wait for the remember-device
            // prompt to go away.
            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;

                if (handsFree)
                {
                    // A pass-through code needs a phone number or email on the quoting user, so
                    // the run stops early without one.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName, false);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName, false);

                    // The pass-through is keyed by this carrier's id and the client's id, and it
                    // returns the code as a string, blank when none was obtained.
                    var mfaPassThrough = new MultiFactorPassThrough(LogFileName);
                    var carrierAuthCode = mfaPassThrough.StartPassThrough(Carrier_Id, client.Id);

                    // With no code, a zero quote is recorded and the site closed.
                    if (string.IsNullOrWhiteSpace(carrierAuthCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "MFA Not Supported";
                        browser.LinkByIdClick("lblLogOut");
                        valid = false;
                        browser.Close();
                    }
                    // The Token box and the Continue button are each used only when present on the
                    // page.
                    if (browser.TextBoxByNameExists("Token"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName, false);
                        browser.TextBoxByNameSetValue("Token", carrierAuthCode, new[] { "Highlight" });
                    }
                    if (browser.ButtonByTextExists("Continue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName, false);
                        browser.ButtonByTextClick("Continue", new[] { "Highlight" });
                    }
                }
                else
                {
                    // Only AutomateChrome runs get the manual prompt and highlight. With other
                    // browsers, the manual branch does nothing before the wait below.
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome chrome = (AutomateChrome)browser;
                        // The delivery method shown to the user defaults to Email.
                        if (string.IsNullOrEmpty(mfaDeliveryMethod)) mfaDeliveryMethod = "Email";
                        infoBox.Update(browser.SafehWnd(), "Authentication Code will be received via "+ mfaDeliveryMethod + ", please enter it and click Continue", LogFileName, true);

                        try
                        {
                            IWebElement elCode = null;
                            // The XPath finds the input whose id is exactly "Token". A missing box
                            // throws, and the catch skips the highlight.
                            elCode = chrome._driver.FindElement(By.XPath("//input[@id = \"Token\"]"));
                            chrome.HighlightElement(elCode);
                        }
                        catch { }

                    }
                }
                while (browser.LabelByTextExists("Remember this device for 5 days.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Checks the disclaimer box, then clicks Next in hands-free mode or prompts the user. It
        /// waits while the box is still on the page.
        /// </summary>
        private string FinalizeEntryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Finalize Entry Page", LogFileName, false);

            if (browser.CheckBoxByIdCheck("finalizeentry_acceptdisclaimer_checkbox", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Review information and click Next", LogFileName, true);
            }

            while (browser.CheckBoxByIdExists("finalizeentry_acceptdisclaimer_checkbox") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Hands-free runs pick the pay plan by its option value and click Next. Manual runs prompt
        /// the user. Both wait while the direct-draft select is shown.
        /// </summary>
        private string PayPlanPage()
        {
            infoBox.Update(browser.SafehWnd(), "Rating Detail Page", LogFileName, false);

            if (handsFree)
            {
                // The value is the site's option value, so it must match the pay plan list
                // exactly.
                if (browser.SelectListByIdSetByValue("fplanID", "2789", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly"; //14803 - to pay 2789 - monthly - emft
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("Next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Review information and click Next", LogFileName, true);
            }

            while (browser.SelectListByIdExists("directDraftRequired") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// No fields are filled here. Hands-free runs click Next, and both modes wait while the
        /// coverage summary link is shown.
        /// </summary>
        private string RatingDetailPage()
        {
            infoBox.Update(browser.SafehWnd(), "Rating Detail Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Review information and click Next", LogFileName, true);
            }

            while (browser.LinkByIdExists("viewcoveragesummary_lnk") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            return "";
        }

        /// <summary>
        /// Certifies a property address the site could not match. With the approval box present, it
        /// is checked and Certify is clicked. Without it, a hands-free run ends with a zero quote
        /// carrying the policy id, and a manual run asks the user to revise the address.
        /// </summary>
        private string CertifyAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Certify Address Page", LogFileName, false);

            if (browser.CheckBoxByIdExists("CertifiedApproval_checkbox"))
            {
                if (browser.CheckBoxByIdCheck("CertifiedApproval_checkbox", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                if (browser.ButtonByIdClick("Certify_btn", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                if (handsFree)
                {
                    // The policy id is read from the policy search link so the zero quote can
                    // refer to the site's submission.
                    string polID = browser.LinkByClassGetText("gttip policysearchlink");
                    CreateZeroQuote("Could not verify address.  Please correct address and retry quote", polID, "");
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Address could not be validated.  Click Revise Address and verify address to continue.", LogFileName, true);
                }
                
            }

            var dtWait = DateTime.Now;
            // The loop lasts while the revise-address button is present, so a successful certify
            // that leaves the page ends it.
            while (browser.ButtonByTextExists("revise address") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // After 20 seconds in hands-free mode, certification is retried on every pass. If
                // there is no approval box, the quote is ended.
                if (CF.ElapsedTime(dtWait) > 20 && handsFree)
                {
                    if (browser.CheckBoxByIdExists("CertifiedApproval_checkbox"))
                    {
                        if (browser.CheckBoxByIdCheck("CertifiedApproval_checkbox", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        if (browser.ButtonByIdClick("Certify_btn", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        string polID = browser.LinkByClassGetText("gttip policysearchlink");
                        CreateZeroQuote("Could not verify address.  Please correct address and retry quote", polID, "");
                        valid = false;
                        browser.Close();
                    }
                }
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit, answers the flood question Y when present and adds the note that
        /// maximum flood coverage is needed to bind. The same note goes to both addDesc and the
        /// quote messages.
        /// </summary>
        private string AdditionalQuestionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Questions Page", LogFileName, false);

            if (!additionalQuestionsVisited)
            {
                additionalQuestionsVisited = true;
                if (browser.RadioButtonByNameExists("additional_flood_insurance_radio"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("additional_flood_insurance_radio", "Y", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    // addDesc gets the text with no leading separator, so it runs straight on from
                    // any earlier note.
                    addDesc += "Maximum Flood Coverage required to bind.";
                    pqMessages = pqMessages + Environment.NewLine + "Maximum Flood Coverage required to bind." + Environment.NewLine;
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.RadioButtonByIdExists("additional_flood_insurance_radio_Y") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Waits 5 ticks and checks the text again before acting, so a message that clears in that
        /// time does not end the quote. A manual run only shows a prompt and returns without
        /// waiting.
        /// </summary>
        private string SecurityErrorPage()
        {
            CF.WaitUsingTicks(5);
            if (browser.DivByTextExists("Security Check Failed"))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Security Check Failed. Quote did not complete.");
                    result = "Security Check Failed";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Security Check Failed. Close site to continue to next quote.", LogFileName, true);
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the full refusal cell text, which holds the site's reference, for the zero quote.
        /// It falls back to a fixed sentence when the cell cannot be read. Every failure in here is
        /// swallowed, and the method still returns "".
        /// </summary>
        private string BrokerOfRecordRefusedPage()
        {
            try
            {
                string errorText = "";
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        // The search text is matched as a regular expression, so its "." matches
                        // any character.
                        var element = chrome.FindElementByText("td", "This Homeowners account has already been submitted by your agency. Reference", new[] { "UseRegEx" });
                        errorText = element.Text;
                    }
                    catch { }
                }

                if (string.IsNullOrWhiteSpace(errorText)) errorText = "This Homeowners account has already been submitted by your agency.";

                if (handsFree)
                {
                    CreateZeroQuote(errorText, browser.LinkByClassGetText("gttip policysearchlink"));
                    result = "Broker of Record Refused";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Broker of Record Refused. Close site to continue to next quote.", LogFileName, true);
                    while (browser.TableCellByTextExists("This Homeowners account has already been submitted by your agency. Reference") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }

            }
            catch { }
            return "";
        }

        /// <summary>
        /// Terms must be accepted by a person. A hands-free run ends with a zero quote and "Terms
        /// and Conditions", and a manual run waits for the accept button to go.
        /// </summary>
        private string TermsAndConditionsPage()
        {
            if (handsFree)
            {
                CreateZeroQuote("Guard requires terms and conditions to be accepted before quoting, please log in manually and accept.");
                result = "Terms and Conditions";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Accept Terms and Conditions to continue quote.", LogFileName, true);
            }

            while (browser.ButtonByIdExists("ACCEPT_BTN") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// On the first visit, answers the WPI-8 certification No and the winter storm question No,
        /// each only when its control exists. The wait loop lasts while either control is on the
        /// page.
        /// </summary>
        private string StateSpecific()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Information Page", LogFileName, false);

            if (!stateSpecificVisited)
            {
                stateSpecificVisited = true;
                if (browser.RadioButtonByIdExists("tx_specific_wpi8_certified_radio_N"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting WPI-8 certified", LogFileName, false);
                    if (browser.RadioButtonByIdClick("tx_specific_wpi8_certified_radio_N", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("tx_specific_winter_storm_uri_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting TX Winter Storm question to 'No'", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("tx_specific_winter_storm_uri_1", "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while ((browser.RadioButtonByIdExists("tx_specific_wpi8_certified_radio_Y") || browser.SelectListByIdExists("tx_specific_winter_storm_uri_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Sets the self-inspection select once by its option value "0", then clicks Next or
        /// prompts, and waits while the select is present.
        /// </summary>
        private string Miscellaneous()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Information Page", LogFileName, false);

            if (!miscellaneousVisited)
            {
                miscellaneousVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Self-Inspection", LogFileName, false);
                if (browser.SelectListByIdSetByValue("selfinspect_selfinspect", "0", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entry and Click Next.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("selfinspect_selfinspect") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Handles the site's decline page. It collects each list item of the decline form, one per
        /// line. A hands-free run records them as a zero quote, clicks Close Pre-Submission and
        /// closes the browser. A manual run only records a zero quote when the text says new
        /// business is not being taken.
        /// </summary>
        private string CloseQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Close Quote Page", LogFileName, false);

            string errorText = "";

            //Get Errors
            if (handsFree)
            {

                if (browser is AutomateChrome chrome)
                {
                    // Without AutomateChrome or the decline form, errorText stays empty, and a
                    // hands-free zero quote is then recorded with empty text.
                    ReadOnlyCollection<IWebElement> errorListForm = chrome._driver.FindElements(By.Id("AutoDecline_frm"));
                    if (errorListForm.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> errorList = errorListForm[0].FindElements(By.TagName("li"));
                        foreach (var error in errorList)
                        {
                            errorText = errorText + error.Text + Environment.NewLine;
                        }
                    }
                }
                CreateZeroQuote(errorText);
                valid = false;
                infoBox.Update(browser.SafehWnd(), "Clicking close pre-submission", LogFileName, false);
                browser.ButtonByIdClick("ClosePreSubmissionBtn");
                CF.WaitUsingTicks(1);
                browser.Close();
            }
            else
            {

                if (browser is AutomateChrome chrome)
                {
                    ReadOnlyCollection<IWebElement> errorListForm = chrome._driver.FindElements(By.Id("AutoDecline_frm"));
                    if (errorListForm.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> errorList = errorListForm[0].FindElements(By.TagName("li"));
                        foreach (var error in errorList)
                        {
                            errorText = errorText + error.Text + Environment.NewLine;
                        }
                        if (errorText.Contains("temporarily not accepting new business"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Not Accepting New Business in this Area. Click Close Pre Submission and close site to continue with next quote.", LogFileName, true);
                            CreateZeroQuote(errorText);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Return to previous page and resolve errors, or close site to continue with next quote.", LogFileName, true);
                        }
                    }
                }


            }
            // In every mode, the handler returns only after the close button is gone or the user
            // skips or cancels.
            while (browser.ButtonByIdExists("ClosePreSubmissionBtn") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Saves the premium shown after rating, or records the underwriting decline as a zero
        /// quote. Everything runs inside a try, so any failure is swallowed and the page simply
        /// returns "".
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium...", LogFileName, false);
            try
            {
                // The quote number is read before either path, because both the saved quote and
                // the zero quote carry it.
                var quoteNumber = browser.LinkByClassGetText("gttip policysearchlink");

                // The decline text and the premium appear on the same header page, so the decline
                // text decides which path runs.
                if (!browser.DivByTextExists("Sorry, this account does not meet our underwriting criteria for the following reason(s):", new[] { "UseRegEx" }))
                {
                    // Digits and the decimal point are kept from the cost div, so "$1,234.00"
                    // becomes "1234.00". The "0" test relies on this helper returning "0" when
                    // nothing numeric is found.
                    string premiumResult = CF.GetNumbersAndDecimalOnly(browser.DivByIdGetText("LobAndCost_div"));
                    // wo holds the last premium saved. The scan loop returns to this page
                    // repeatedly, and without this check the same premium would be saved again on
                    // each pass.
                    if (premiumResult != "0" && premiumResult != wo)
                    {
                        wo = premiumResult;
                        infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);

                        PQ.EffectiveDate = policyEffectiveDate;
                        PQ.PolicyId = quoteNumber;
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(premiumResult);

                        if (handsFree)
                        {
                            // CreateQuote is called after PQ's effective date, policy id and
                            // premium are set.
                            CreateQuote();

                            if (runPackage)
                            {
                                // Clearing wo lets the endorsement pass save its premium even if
                                // it equals the first one.
                                wo = "";

                                infoBox.Update(browser.SafehWnd(), "Adding Personal Property Plus Endorsement", LogFileName, false);
                                // The second pass goes back through the modifiers link.
                                // AdditionalConsiderationsPage then sees runPackage with "Yes" and
                                // sets the endorsement.
                                personalPropertyPlusEndorsement = "Yes";
                                browser.LinkByNameClick("HO_MODIFIERS_lnk", new[] { "Highlight" });
                                CF.WaitUsingTicks(2);

                                // Returning without logging out keeps the session open for the
                                // second pass.
                                return "";
                            }

                            // Logs out so the server session ends before the window closes.
                            browser.LinkByTextClick("Log Out");
                            browser.Close();
                            // Clears the status box now that the browser is closed.
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Logout and Close GUARD to continue with the next quote", LogFileName, false);
                            CreateQuote();
                            // Holds until the user leaves the premium page, so the same quote is
                            // not picked up again.
                            while (browser.DivByTextExists("Agency Actions"))
                            {
                                CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                else
                {
                    string underwritingError = "";
                    if (browser is AutomateChrome chrome)
                    {
                        // The XPath finds divs whose own text contains the decline heading. Only
                        // the first one is used.
                        ReadOnlyCollection<IWebElement> underwritingReasonDivs = chrome.FindElementsByXPath("//div[contains(text(), \"Sorry, this account does not meet our underwriting criteria for the following reason(s):\")]");
                        if (underwritingReasonDivs.Count > 0)
                        {
                            // The decline reason sits in the element just after the heading div.
                            var errorElement = chrome.NextSibling(underwritingReasonDivs[0]);
                            underwritingError = errorElement.Text;
                        }
                    }

                    // A generic reason is used when the sibling text cannot be read, so the zero
                    // quote is never blank.
                    if (string.IsNullOrWhiteSpace(underwritingError)) underwritingError = "Underwriting error, please review quote for details.";
                    CreateZeroQuote(underwritingError, quoteNumber);
                    
                    if (handsFree)
                    {
                        // A hands-free decline logs out, waits 2 ticks and closes. A manual run
                        // leaves the site open for the user to review.
                        browser.LinkByTextClick("Log Out");
                        CF.WaitUsingTicks(2);
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Underwriting error. Close site to continue quoting.", LogFileName, true);
                    }
                }

            }
            catch { }

            return "";
        }

        /// <summary>
        /// Types the three claim counts into the loss history boxes on the first visit, then clicks
        /// Next or prompts. It waits while the liability box is shown, checking for errors each
        /// tick.
        /// </summary>
        private string LossHistoryInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Loss History Page", LogFileName, false);

            if (!lossHistoryInfoPageVisited)
            {
                lossHistoryInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting # of Liability Claims in last 3 years", LogFileName, false);
                // The counts come from GetClaimsInfo in CarrierSpecificTranslator and are zero
                // when no claims qualify.
                if (browser.TextBoxByIdSetValue("losshistoryinfo_claims_liability", liabilityClaims.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting # of Property Claims in last 3 years", LogFileName, false);
                if (browser.TextBoxByIdSetValue("losshistoryinfo_claims_property", propertyClaims.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting # of Claims in last 3 years over $500", LogFileName, false);
                if (browser.TextBoxByIdSetValue("losshistoryinfo_claims_over500", claimsLast3YearsOver500.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.TextBoxByIdExists("losshistoryinfo_claims_liability") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Adds no interests itself. Hands-free runs click Next, and the loop waits while the
        /// joint-owner checkbox is shown, checking for errors.
        /// </summary>
        private string AdditionalInterestsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Interests Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Add any desired additional interests and Click Next.", LogFileName, true);
            }

            DateTime dtWait = DateTime.Now;
            while (browser.CheckBoxByIdExists("CoverageContainer_Coverages_JOINTOWNER_100__OnPolicy_checkbox") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                // Once 20 seconds have passed, Next is clicked again on every pass until the page
                // leaves.
                if(handsFree && CF.ElapsedTime(dtWait) > 20)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking next again", LogFileName, false);
                    browser.ButtonByIdClick("next_btn");
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Adds no names. It clicks Next in hands-free mode and waits while the add-insured link
        /// exists. The link id is matched as a regular expression.
        /// </summary>
        private string InsuredNamesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Names Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Add any desired additional insured names and Click Next.", LogFileName, true);
            }

            while (browser.LinkByIdExists("addadditionalnamedinsured_lnk", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Finds the first checkbox whose id contains the fragment and only clicks it when its
        /// state differs from the wanted value. With no match, nothing is changed.
        /// </summary>
        private string SetCheckboxByPartialId(string partialId, bool qrValue)
        {
            string id = "";
            bool isUIChecked = false;
            if (browser is AutomateChrome chrome)
            {
                try
                {
                    // The partial id is placed inside the XPath contains() test, and the type must
                    // be the literal text 'CHECKBOX'. Only the first match counts.
                    string XPath = "//input[contains(@id, \"" + partialId + "\")][@type='CHECKBOX']";
                    ReadOnlyCollection<IWebElement> idList = chrome._driver.FindElements(By.XPath(XPath));
                    if (idList.Count > 0)
                    {
                        id = idList[0].GetAttribute("id");
                        // Selenium's GetAttribute gives "true" for a checked box and null
                        // otherwise, so any other result reads as unchecked.
                        isUIChecked = idList[0].GetAttribute("checked") == "true";
                    }
                    else
                    {
                        id = "";
                        isUIChecked = false;
                    }
                }
                catch (Exception) { }
            }
            if (!string.IsNullOrEmpty(id))
            {
                if (qrValue != isUIChecked)
                {
                    // The box is only touched when the page disagrees with the wanted value.
                    // Example: wanted false and shown checked leads to an uncheck.
                    if (isUIChecked)
                    {
                        if (browser.CheckBoxByIdUnCheck(id, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.CheckBoxByIdCheck(id, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// On the first visit, sets the optional coverages: each checkbox is found by a fragment of
        /// its id, and the limit selects appear after their boxes are on. It then clicks Next or
        /// prompts, and waits while either property limit select is shown.
        /// </summary>
        private string AdditionalCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Coverages Page", LogFileName, false);

            if (!additionalCoveragesPageVisited)
            {
                additionalCoveragesPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Home Systems Protection Coverage", LogFileName, false);
                if (SetCheckboxByPartialId("BRKDWN", ho.EquipmentBreakdown) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName, false);
                if (SetCheckboxByPartialId("SERVICELINE", ho.ServiceLine) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName, false);
                // Loss assessment is set by option value from the translated limit, for example
                // "5000".
                if (browser.SelectListByIdSetByValue("suplossassess_limit_1", lossAssessment, new[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Water Backup & Sump Overflow", LogFileName, false);
                if (SetCheckboxByPartialId("WATERBACK", ho.WaterBackup) == "NoPage") return "Closed Unexpectedly";

                // The water backup limit select only appears after the checkbox is on.
                if (ho.WaterBackup)
                {
                    if (browser.SelectListByIdSetByValue("waterback_limit_1", waterSumpOverflow, new[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Foundation Coverage", LogFileName, false);
                if (SetCheckboxByPartialId("DWELLINGFOUND", ho.WaterDamageFoundation) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Fungi or Microbes Coverage", LogFileName, false);
                // Any non-blank mold request turns the fungi box on. The limit itself is set after
                // the wait below.
                if (SetCheckboxByPartialId("MICROBES", !string.IsNullOrWhiteSpace(ho.FungusMold)) == "NoPage") return "Closed Unexpectedly";

                // Two ticks for the limit selects that appear once the checkboxes above change.
                CF.WaitUsingTicks(2);
                if (!string.IsNullOrWhiteSpace(ho.FungusMold))
                {
                    // The mold select id depends on the form: Home Owners uses the first limit,
                    // other forms the second.
                    string microbesPath = ho.FormType.Contains("Home Owners") ? "microbes_limit_1" : "microbes_limit_2";
                    if (browser.SelectListByIdSetByValue(microbesPath, fungiCoverage, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Water Damage Coverage", LogFileName, false);
                // The lead's flag is an exclusion, so it is inverted: an exclusion leaves the
                // water damage box off.
                if (SetCheckboxByPartialId("WATERDAMAGE", !ho.WaterDamageExclusion) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
                // Earthquake is only added when a deductible was requested and it maps to
                // something other than "None".
                if (!string.IsNullOrWhiteSpace(ho.EarthquakeDeductible) && earthquake != "None")
                {
                    string id = "";
                    try
                    {
                        if (browser is AutomateChrome chrome)
                        {
                            // The earthquake checkbox is found by the "HEQ" fragment in its id.
                            // Only the first match is used, and a failed lookup skips earthquake
                            // entirely.
                            string XPath = "//input[contains(@id, \"HEQ\")][@type='CHECKBOX']";
                            ReadOnlyCollection<IWebElement> idList = chrome._driver.FindElements(By.XPath(XPath));
                            if (idList.Count > 0)
                            {
                                id = idList[0].GetAttribute("id");
                            }
                        }
                    }
                    catch { }
                    if (!string.IsNullOrEmpty(id))
                    {
                        if (browser.CheckBoxByIdCheck(id, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        // The deductible goes in first, then the loss assessment. Both are set by
                        // option value from the translated fields.
                        if (browser.SelectListByIdSetByValue("heq_deductible_1", earthquake, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        if (browser.SelectListByIdSetByValue("heq_lossassessment", eqLossAssessment, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        if (browser is AutomateChrome chrome)
                        {
                            try
                            {
                                ReadOnlyCollection<IWebElement> unitLocations = chrome._driver.FindElements(By.XPath("//textarea[@id=\"heq_unitlocation\"]"));
                                if (unitLocations.Count > 0)
                                {
                                    var unitLocation = unitLocations[0];
                                    // The unit location box is cleared by script, typed into, then
                                    // focused, blurred and tabbed, so the page's change handlers
                                    // register the value.
                                    chrome.js.ExecuteScript("arguments[0].value = arguments[1]", unitLocation, "");
                                    unitLocation.SendKeys("Unknown");
                                    chrome.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", unitLocation);
                                    unitLocation.SendKeys(OpenQA.Selenium.Keys.Tab);
                                }
                            }
                            catch { }
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Identity Fraud Coverage", LogFileName, false);
                if (SetCheckboxByPartialId("IDFRAUD", ho.IdentityTheft) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Contents", LogFileName, false);
                if (SetCheckboxByPartialId("PPREFRIG", ho.RefrigeratedContents) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName, false);
                if (SetCheckboxByPartialId("SINKHOLE", ho.SinkholeCoverage) == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while ((browser.SelectListByIdExists("ppbus_limit_1") || browser.SelectListByIdExists("ppother_limit_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit, sets All Perils and, when offered, the wind/hail deductible. It
        /// reads the chosen values into PQ on every visit, then clicks Next or prompts. The wait
        /// loop reacts to the site's deductible errors by changing the values and clicking Next
        /// again.
        /// </summary>
        private string DeductiblesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Deductibles Page", LogFileName, false);
            if (!deductiblesPageVisited)
            {
                deductiblesPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName, false);
                // aopDeductible is a bare dollar amount such as "1000", set by option value.
                if (browser.SelectListByIdSetByValue("Deductible_all", aopDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("Deductible_wind"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm/Hail", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("Deductible_wind", windHailDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }

            // Read on every visit, not only the first, so PQ matches the page even after a manual
            // edit.
            GetWindHailAndAOP();

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("Deductible_all") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The error text is read again on every pass, so each branch below runs once per
                // second while its message stays on the page.
                string errorText = browser.DivByIdGetText("errorText_div");

                // The required wind/hail value is 2% when the site offers it, otherwise "NA".
                if (errorText == "ERROR: Due to the location of this dwelling, wind/hail deductible cannot be excluded." || errorText == "ERROR: Windstorm/Hail: is required.")
                {
                    if (handsFree)
                    {
                        // The options come back as one '*'-joined string, so this Contains is a
                        // text search across all of them.
                        string windHailSelectList = browser.SelectListByIdGetAllSelections("Deductible_wind");
                        if (windHailSelectList.Contains("2%"))
                        {
                            windHailDeductible = "2%";
                        }
                        else
                        {
                            windHailDeductible = "NA";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Windstorm/Hail to required value", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("Deductible_wind", windHailDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                        // The captured deductibles are re-read after the change so the saved quote
                        // shows what the site holds.
                        GetWindHailAndAOP();

                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Windstorm/Hail is required to continue", LogFileName, true);
                    }
                }
                // The site requires exclusion here, so the value "EXCLUDE" is set and noted in
                // addDesc. Next is clicked again in hands-free mode.
                if (errorText.Contains("Due to the location of this dwelling, wind/hail peril must be excluded"))
                {

                    windHailDeductible = "EXCLUDE";
                    addDesc = addDesc + "Wind Hail Excluded";
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm/Hail Again", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("Deductible_wind", windHailDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Wind/hail updated, verify and Click Next.", LogFileName, true);
                    }
                }
                if (errorText.Contains("Due to the location of this dwelling, wind/hail deductible must be greater than"))
                {


                    // Every digit in the error text is joined. Example: "must be greater than 2%"
                    // gives "2" and then "2%". A message holding other numbers would join them
                    // too.
                    string wOverhDhed = CF.GetNumbersOnly(errorText);
                    windHailDeductible = wOverhDhed + "%";
                    addDesc = addDesc + "Wind Hail increased to " + windHailDeductible;
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm/Hail Again", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("Deductible_wind", windHailDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Wind/hail updated, verify and Click Next.", LogFileName, true);
                    }
                }
                if (errorText == "ERROR: All Perils: is required.")
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "AOP not found. Getting closest value.", LogFileName, false);
                        // The option texts are listed, and each one's digits are compared with the
                        // requested amount. An empty option list makes First throw, and nothing
                        // here catches it.
                        var allOtherPerilsList = browser.SelectListByIdGetAllSelectionsReturnList("Deductible_all");
                        var matchAllPeril = CF.ConvertStringToInteger(aopDeductible);
                        // Picks the site option closest to the requested All Perils amount. On a
                        // tie, the earliest option in the list wins. Example: a request of 100
                        // with options 500 and 1000 picks 500.
                        var closestAllPeril = allOtherPerilsList.OrderBy(i => Math.Abs(matchAllPeril - CF.ConvertStringToInteger(CF.GetNumbersOnly(i)))).First();
                        if (browser.SelectListByIdSetBySelection("Deductible_all", closestAllPeril, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select an All Perils value.", LogFileName, true);
                    }
                }

                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the Basic Coverages page once, using ids built from a form prefix: condo, rent or
        /// home. Then it reads the resulting amounts into PQ. The wait loop fixes known Coverage C
        /// and D errors in hands-free mode, clicks Next again while a field refreshes, and runs the
        /// general error check every 15 seconds.
        /// </summary>
        private string BasicCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Basic Coverages Page", LogFileName, false);

            string prefix;

            // Condo wins over Rent. Any other form uses the home ids.
            if (ho.FormType.Contains("Condo"))
            {
                prefix = "condo";
            }
            else if (ho.FormType.Contains("Rent"))
            {
                prefix = "rent";
            }
            else
            {
                prefix = "home";
            }

            // The visited flags fill each page once. The scanner can land on a page again after an
            // error or a manual Back, and refilling would overwrite the user's corrections.
            if (!basicCoveragesPageVisited)
            {
                basicCoveragesPageVisited = true;

                // Due to the UI on showing this dropdown, only display if visible
                if (browser.SelectListByIdExists("ho_limits_home_inflationguard"))
                {
                    // Asked only when no default is saved. Choosing "always use" stores the answer
                    // as the user's carrier default.
                    if (!handsFree && string.IsNullOrWhiteSpace(inflationGuard))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Do you want to set an inflation guard value?", LogFileName, true);
                        // The combo box opens at the coordinates SetCoordinates prepared, and its
                        // choice is read after ShowDialog returns.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                        CB.txtMessage.Text = "Do you want to set an inflation guard value?";
                        CB.cboComboBox.DataSource = new List<string> { "", "2%", "4%", "6%", "None" };
                        CB.lblEntry.Text = "Inflation Guard";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        inflationGuard = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            // The saved record reuses the existing InflationGuard default's id, or
                            // 0 when there is none.
                            List<CarrierDefault> carrierDefaultList = new List<CarrierDefault>();
                            carrierDefaultList.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "InflationGuard",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "InflationGuard")?.Id ?? default(int)
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);
                        }
                        CB = null;
                    }
                    else if (handsFree && string.IsNullOrWhiteSpace(inflationGuard))
                    {
                        // Hands-free quoting without a saved default uses 2% and says so in the
                        // quote messages.
                        inflationGuard = "2%";
                        pqMessages = pqMessages + "Quoted with 2% Inflation Guard. To no longer quote with inflation guard, set it to 'No' in the Carrier Defaults." + Environment.NewLine;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Inflation Guard", LogFileName, false);
                    // The value is chosen by its visible text, so "2%", "4%", "6%" or "None" must
                    // match the site's option text.
                    if (browser.SelectListByIdSetBySelection("ho_limits_home_inflationguard", inflationGuard, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // A Coverage C box that exists but is hidden or disabled must not be typed into.
                bool visibleCoverageC = true;
                if (browser is AutomateChrome chrome)
                {
                    try
                    {
                        // Finding the Coverage C input throws when it is missing. The catch then
                        // leaves visibleCoverageC true, and the existence check below decides.
                        IWebElement elCovCbox = chrome.FindElementById("input", "ho_limits_" + prefix + "_limit_3");
                        if (!elCovCbox.Displayed) visibleCoverageC = false;

                    }
                    catch { }
                }

                if (visibleCoverageC && browser.TextBoxByIdExists("ho_limits_" + prefix + "_limit_3") && !browser.TextBoxByIdIsDisabled("ho_limits_" + prefix + "_limit_3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ho_limits_" + prefix + "_limit_3", coverageC, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Loss Settlement Options", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ho_limits_" + prefix + "_settlementoption_c", lossSettlementCost, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                // Coverage D is typed without the visibility test that Coverage C gets.
                if (browser.TextBoxByIdSetValue("ho_limits_" + prefix + "_limit_4", coverageD, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("ho_limits_home_ordlaw"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("ho_limits_home_ordlaw", additionalLawOrdinance, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // When the roof select is missing, the carrier has fixed the roof settlement, and
                // its text is only reported.
                if (browser.SelectListByIdExists("ho_limits_home_settlementoption_roof"))
                {
                    if (ho.RoofLossSettlement == "Actual Cash Value")
                    {
                        addDesc += " Roof Loss Settlement at Actual Cash Value. ";
                        pqMessages += "Roof Loss Settlement at Actual Cash Value." + Environment.NewLine;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Surfacing Windstorm or Hail Losses", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ho_limits_home_settlementoption_roof", roofLossSettlement, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // A missing div can give a null or empty text. The try keeps a failed Contains
                    // from stopping the page.
                    string textSett = browser.DivByIdGetText("ho_limits_home_settlementoption_roof_div");
                    try
                    {
                        if (textSett.Contains("Limited Loss Settlement"))
                        {
                            addDesc += " Roof Loss Settlement at Actual Cash Value by carrier. ";
                            pqMessages += "Roof Loss Settlement at Actual Cash Value by carrier.";
                        }
                    }
                    catch { }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName, false);
                // E and F are set by option value, such as "300000" and "1000", from the mappers
                // in the translator.
                if (browser.SelectListByIdSetByValue("holia_limit_1", coverageE, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName, false);
                if (browser.SelectListByIdSetByValue("holia_limit_2", coverageF, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

            }

            GetCurrentCoverages();

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            // Starts the 15-second clock for the error check below.
            dtNow = DateTime.Now;
            while ((browser.SelectListByIdExists("ho_limits_home_inflationguard") || browser.SelectListByIdExists("ho_limits_rent_settlementoption_c") || browser.SelectListByIdExists("ho_limits_condo_settlementoption_c")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                List<string> errors = new List<string>();

                if (browser is AutomateChrome chrome)
                {
                    string XPath = "//div[@class='GTsmallError GTerrorDivText']";
                    ReadOnlyCollection<IWebElement> elErrorGeneralTxt = chrome._driver.FindElements(By.XPath(XPath));
                    if (elErrorGeneralTxt.Count > 0)
                    {
                        // Each error block's text becomes one entry. A single block skips the
                        // specific fixes below and only reaches the refresh check.
                        errors = elErrorGeneralTxt.Select(e => e.Text).ToList();
                    }
                }

                // With more than one error block, the first is usually a summary. The detailed
                // block is split on "ERROR: " so each message can be matched by its start.
                if (errors.Any() && errors.Count > 1)
                {
                    if (!string.IsNullOrWhiteSpace(errors[0]) && !errors[0].Contains("Errors encountered")) errors = errors[0].Split(new[] { "ERROR: " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    else if (!string.IsNullOrWhiteSpace(errors[1])) errors = errors[1].Split(new[] { "ERROR: " }, StringSplitOptions.RemoveEmptyEntries).ToList();

                    if (handsFree && errors.Any(s => s.StartsWith("Coverage D - Loss of Use: must be greater than ")))
                    {
                        var discErrorMsg = errors.FirstOrDefault(i => i.StartsWith("Coverage D - Loss of Use: must be greater than "));
                        // The required Coverage D amount is the text inside the first pair of
                        // parentheses in the message.
                        string discNumber = Regex.Match(discErrorMsg, @"\(([^)]*)\)").Groups[1].Value;
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ho_limits_" + prefix + "_limit_4", discNumber, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        GetCurrentCoverages();
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }

                    if (handsFree && (errors.Any(s => s.StartsWith("This Coverage C must be at least")) || errors.Any(s => s.Contains("Coverage C - Personal Property: must be at least"))))
                    {
                        var covCErrorMessage = errors.FirstOrDefault(i => i.StartsWith("This Coverage C must be at least"));
                        if (string.IsNullOrWhiteSpace(covCErrorMessage))
                        {
                            covCErrorMessage = errors.FirstOrDefault(i => i.Contains("Coverage C - Personal Property: must be at least"));
                        }
                        // Every digit in the Coverage C message is joined to form the amount, so
                        // the message must hold only that one number.
                        string covCAmount = CF.GetNumbersOnly(covCErrorMessage);
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("ho_limits_" + prefix + "_limit_3", covCAmount, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        GetCurrentCoverages();
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }

                    if (handsFree && errors.Any(s => s.StartsWith("Section I - Property Coverages Coverage C - Personal Property is required.")))
                    {
                        int covA = CF.ConvertStringToInteger(coverageA);
                        // With no Coverage C on the page, it is set to 10% of Coverage A. Example:
                        // 250000 gives 25000.
                        double covC = covA * .10;

                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);


                        // The product goes in as a double's text. Example: 250000 gives "25000",
                        // while 123455 gives "12345.5".
                        if (browser.TextBoxByIdSetValue("ho_limits_" + prefix + "_limit_3", covC.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        GetCurrentCoverages();
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }

                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Resolve any issues and click Next", LogFileName, true);
                    }
                }


                // When the site is still refreshing a field, clicking Next again is enough.
                if (errors.Count > 0 && errors[0].Contains("A field is currently being refreshed"))
                {
                    browser.ButtonByIdClick("next_btn");
                }

                // Four extra ticks after each pass give the page time to react to a Next click
                // before errors are read again.
                CF.WaitUsingTicks(4);

                // The broader error check runs at most every 15 seconds, so the specific fixes
                // above get a chance first.
                if (CF.ElapsedTime(dtNow) > 15)
                {
                    CheckForErrors();
                    dtNow = DateTime.Now;
                }

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit, answers the package question when a package is offered and sets
        /// every listed discount to No. In hands-free mode, a later visit made for the second pass
        /// only changes the package select to Yes. Then it clicks Next or prompts, and waits while
        /// the commercial-policy select is present.
        /// </summary>
        private string AdditionalConsiderationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Considerations Page", LogFileName, false);

            if (!additionalConsiderationsPageVisited)
            {
                additionalConsiderationsPageVisited = true;

                // The package select only exists for packages, and its presence decides whether a
                // second endorsement pass can run.
                if (browser.SelectListByIdExists("specialinsdiscount_complete_package")) // Is a package
                {
                    if (!handsFree && string.IsNullOrWhiteSpace(personalPropertyPlusEndorsement))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Do you want to include Personal Property Plus Endorsement?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                        CB.txtMessage.Text = "Do you want to include Personal Property Plus?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Personal Property Plus Endorsement Package";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The text chosen in the box ("", "Yes" or "No") becomes the endorsement
                        // value, and a blank choice is then written to the select as is.
                        personalPropertyPlusEndorsement = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> carrierDefaultList = new List<CarrierDefault>();
                            carrierDefaultList.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "GuardPropertyPlusEndorsement",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GuardPropertyPlusEndorsement")?.Id ?? default(int)
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);
                        }
                        CB = null;
                    }
                    else if (handsFree && string.IsNullOrWhiteSpace(personalPropertyPlusEndorsement))
                    {
                        // Hands-free with no default means the first pass quotes without the
                        // endorsement.
                        personalPropertyPlusEndorsement = "No";
                    }

                    if (personalPropertyPlusEndorsement == "Yes")
                    {
                        // Prepending keeps the endorsement note at the start of the description.
                        addDesc = "Quote includes Personal Property Plus Endorsement. " + addDesc;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Plus Endorsement Package", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("specialinsdiscount_complete_package", personalPropertyPlusEndorsement, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // With no package select on the page, there is nothing to run a second pass
                    // for.
                    runPackage = false;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Commercial Insurance with GUARD Discount", LogFileName, false);
                // All four discounts are answered No, since the lead holds no data for them.
                if (browser.SelectListByIdSetBySelection("specialinsdiscount_commercial_policy", "No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting in-force Personal Auto Policy Discount", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("specialinsdiscount_inforce_personalauto", "No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting multiple homeowners policies discount", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("specialinsdiscount_multiple_homeowners", "No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Umbrella Policy with GUARD discount", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("specialinsdiscount_personal_umbrella", "No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                //Set State Specific Discounts
                if (browser.SelectListByIdExists("statespecific_surface_matching"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Remove matching exclusion clause", LogFileName, false);
                    // The matching-exclusion question only appears in some states, and it is
                    // answered No when present.
                    if (browser.SelectListByIdSetBySelection("statespecific_surface_matching", "No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }


            if (handsFree)
            {
                // This is the second-pass step: the page was already filled on the first visit, so
                // only the package select is changed. Clearing runPackage stops a third pass.
                if (runPackage && personalPropertyPlusEndorsement == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Plus Endorsement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("specialinsdiscount_complete_package", personalPropertyPlusEndorsement, new[] { LogFileName, "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    addDesc = "Quote includes Personal Property Plus Endorsement. " + addDesc;
                    runPackage = false;
                }


                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn", new[] { LogFileName });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("specialinsdiscount_commercial_policy") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the Dwelling Information page once: valuation, age and size, occupancy questions,
        /// fire protection, construction, roof, heating, electrical, plumbing, alarms, pools, pets
        /// and other hazards. Each select is written by its option value, mostly the translated
        /// codes or "True"/"False" from bool.ToString. Then it clicks Next or prompts, and waits
        /// while the YearBuilt box stays on the page.
        /// </summary>
        private string DwellingInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Info Page", LogFileName, false);
            if (!dwellingInformationPageVisited)
            {
                // Two seconds for the dwelling form's dependent fields to appear before filling
                // starts.
                CF.WaitUsingTicks(2);
                dwellingInformationPageVisited = true;

                //Not Visible on TX
                if (browser.TextBoxByIdExists("Valuation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Valuation", coverageA, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                // Year built and square feet are typed as entered in the lead.
                if (browser.TextBoxByIdSetValue("YearBuilt", ho.YearBuilt, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                if (browser.TextBoxByIdSetValue("SquareFootage", ho.SquareFeet, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("BuilderWarranty"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting structure coverage by a builders warranty", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("BuilderWarranty", "False", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("BuiltFoundationUp"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting dwelling built from the foundation up", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("BuiltFoundationUp", "True", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("underConstruction"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Under construction", LogFileName, false);
                    // bool.ToString gives "True" or "False", matching the option values of these
                    // yes/no selects.
                    if (browser.SelectListByIdSetByValue("underConstruction", ho.UnderConstruction.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // The days vacant text becomes an integer, and the same number drives both the
                // unoccupied answer and the months box below.
                int DaysVacant = CF.ConvertStringToInteger(ho.underwriting.DaysVacant);
                if (browser.SelectListByIdExists("dwellingUnoccupied"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting unoccupied for a total of 30 days or more", LogFileName, false);
                    // The site asks about 30 days or more, so exactly 30 days counts as
                    // unoccupied.
                    if (browser.SelectListByIdSetByValue("dwellingUnoccupied", (DaysVacant >= 30).ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (DaysVacant >= 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of months unoccupied", LogFileName, false);
                    // The value is months from days at 30.4 days a month, sent with its decimals.
                    // Example: 45 days gives about 1.48.
                    if (browser.TextBoxByIdSetValue("NumMonthsUnoccupied", (DaysVacant / 30.4).ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("PurchaseDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting purchased in last 6 months", LogFileName, false);
                    // The select gets "True" when GetMonthsDifferenceFromDate returns more than 6
                    // for the purchase date, and "False" otherwise.
                    int months = CF.GetMonthsDifferenceFromDate(ho.PurchaseDate);
                    if (browser.SelectListByIdSetByValue("PurchaseDate", (months > 6).ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("RowOrTownHome"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rowhome or Townhome", LogFileName, false);
                    // The site expects "True"/"False", which is what bool.ToString gives.
                    if (browser.SelectListByIdSetByValue("RowOrTownHome", (ho.StructureType.Contains("Townhouse") || ho.StructureType.Contains("Rowhouse")).ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.StructureType.Contains("Townhouse") || ho.StructureType.Contains("Rowhouse"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting number of families", LogFileName, false);
                    // Only townhouses and rowhouses get the dwellings-in-fire-division box, filled
                    // with the lead's families count as entered.
                    if (browser.TextBoxByIdSetValue("NumDwellingsInFireDivision", ho.Families, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting used in home-sharing activities", LogFileName, false);
                if (browser.SelectListByIdSetByValue("HomeSharing", "False", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting road miles from fire station", LogFileName, false);
                // The distance answers are the "Y", "N" or "U" codes from the mappers, where "U"
                // covers an unknown distance.
                if (browser.SelectListByIdSetByValue("FireStation", distanceToStation, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting road miles from fire hydrant", LogFileName, false);
                if (browser.SelectListByIdSetByValue("WaterSource", distanceToHyrant, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // Texas
                if (browser.SelectListByIdExists("Territory"))
                {
                    string territory = ho.Territory;
                    // The territory options come back as one '*'-joined string and are split into
                    // an array.
                    string[] territoryList = browser.SelectListByIdGetAllSelections("Territory").Split(new[] { '*' });
                    // Index 0 is blanked so the prompt opens empty. Hands-free mode without a
                    // matching territory uses index 1, the first real entry.
                    territoryList[0] = ""; //Focus on empty item
                    if (!handsFree && string.IsNullOrWhiteSpace(ho.Territory))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Please select territory", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);

                        CB.txtMessage.Text = "Please select territory.";
                        CB.cboComboBox.DataSource = territoryList;
                        CB.lblEntry.Text = "Territory:";

                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        territory = CB.cboComboBox.Text;
                        CB = null;
                    }
                    else
                    {
                        // With only the placeholder, no territory is picked automatically.
                        if (territoryList.Length > 1)
                        {
                            bool isValidMatch = false;
                            if (!string.IsNullOrWhiteSpace(territory))
                            {
                                // Walks every option looking for the lead's territory text. Only
                                // an exact match keeps it.
                                for (int y = 0; y < territoryList.Length; y++)
                                {
                                    if (!string.IsNullOrWhiteSpace(territoryList[1]) && territoryList[y] == territory)
                                    {
                                        isValidMatch = true;
                                        break;
                                    }
                                }
                            }
                            if (!isValidMatch)
                            {
                                territory = territoryList[1];
                                pqMessages = pqMessages + "Territory set to " + territory + ".\r\n";
                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                    // Set by visible text. A manual user who picks the blank entry sends an empty
                    // territory.
                    if (browser.SelectListByIdSetBySelection("Territory", territory, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(3);

                // Protection class is only set while the site shows the placeholder, so a value
                // the site filled from the address is kept.
                if (browser.SelectListByIdExists("ProtectionClass") && (browser.SelectListByIdGetSelection("ProtectionClass").Trim() == "- Please Choose -"))
                {
                    // The protection class prompt lists the site's options, and a value already in
                    // protectionClass is used without asking.
                    List<string> protectionClassList = browser.SelectListByIdGetAllSelectionsReturnList("ProtectionClass");
                    if (protectionClassList.Count > 0)
                    {
                        if (string.IsNullOrWhiteSpace(protectionClass))
                        {
                            if (handsFree)
                            {
                                // Hands-free mode with no class given uses "04".
                                protectionClass = "04";
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Please select protection class", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);

                                CB.txtMessage.Text = "Please select protection class.";
                                CB.cboComboBox.DataSource = protectionClassList;
                                CB.lblEntry.Text = "Protection Class:";

                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                protectionClass = CB.cboComboBox.Text;
                                CB = null;


                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    // A translated class such as "04" must match the option text exactly, since it
                    // is set by selection.
                    if (browser.SelectListByIdSetBySelection("ProtectionClass", protectionClass, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting construction", LogFileName, false);
                if (browser.SelectListByIdSetByValue("Construction", wallConstruction, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting log home", LogFileName, false);
                // Only the construction type "Logs" answers the log home question true.
                if (browser.SelectListByIdSetByValue("LogHome", (ho.ConstructionType == "Logs").ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // The frame-share question only appears for mixed construction. Only a "Frame 50%"
                // type answers true.
                if (wallConstruction == "Mixed (Masonry/Frame)")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting walls more than 33% frame", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("ExteriorWallsGreaterThan", ho.ConstructionType.Contains("Frame 50%").ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Roof Update Year", LogFileName, false);
                // The roof update year is typed as entered, even when blank.
                if (browser.TextBoxByIdSetValue("YearRoofingUpgrade", ho.UpdateRoofYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                if (browser.SelectListByIdSetByValue("foundationType", foundationType, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                // The finished-basement select appears only for basements, and only 100% finished
                // counts as finished.
                if (foundationType == "B")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is Basement Finished", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("finishedBasement", (ho.BasementPercentFinished == "100%").ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("RoofPitch"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("RoofPitch", roofShape, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("RoofType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("RoofType", primaryRoofCover, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roof Covering Resistance Class", LogFileName, false);
                // "Class 1" to "Class 4", "Not Rated" or "Unknown" from GetRoofCoverResistance.
                if (browser.SelectListByIdSetByValue("RoofImpactRatingClass", roofCoveringResistance, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Update Year", LogFileName, false);
                    // The heating year is skipped when blank, unlike the wiring and plumbing
                    // years, which fall back to the year built.
                    if (browser.TextBoxByIdSetValue("YearHeatingUpgrade", ho.UpdateHeatingYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Type", LogFileName, false);
                if (browser.SelectListByIdSetByValue("HeatType", primaryHeat, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat devices/appliances", LogFileName, false);
                // The same flag later decides whether the solid fuel details are filled.
                if (browser.SelectListByIdSetByValue("SecondaryFuel", secondaryFuelSource.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                // The fireplace and stove test repeats the one that set secondaryFuelSource.
                if (secondaryFuelSource)
                {
                    if ((!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None") || ho.WoodBurningStove)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Solid fuel", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("SolidFuel", "True", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                        int numberFireplaces = 0;
                        string fireplaceTypes = string.Empty;
                        if (!string.IsNullOrEmpty(ho.Fireplaces) && ho.Fireplaces != "None")
                        {
                            // The count is the fireplace number plus one for a stove. Example: "2"
                            // fireplaces and a stove give 3, with the types "Fireplace" and "Wood
                            // Burning Stove" on separate lines.
                            numberFireplaces = CF.ConvertStringToInteger(ho.Fireplaces);
                            fireplaceTypes = fireplaceTypes + "Fireplace" + Environment.NewLine;
                        }

                        if (ho.WoodBurningStove)
                        {
                            numberFireplaces++;
                            fireplaceTypes = fireplaceTypes + "Wood Burning Stove";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting How many Solid fuel device(s)", LogFileName, false);
                        // numberFireplaces comes from the lead's fireplace count plus one for a
                        // stove. A non-numeric count such as "Yes" relies on
                        // ConvertStringToInteger for its value.
                        if (browser.TextBoxByIdSetValue("SolidFuelCount", numberFireplaces.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting type of Solid fuel device(s)", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("SolidFuelDevices", fireplaceTypes, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Electric Update Year", LogFileName, false);
                if (browser.TextBoxByIdSetValue("YearWiringUpgrade", wiringUpdateYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Electrical Box Type", LogFileName, false);
                // "CIRCUIT" or "FUSE". Knob and tube is sent as "CIRCUIT" and answered separately
                // on the TubeWiring select.
                if (browser.SelectListByIdSetByValue("ElectricalService", electricalBox, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);

                // The breaker-brand question only applies to circuit breakers.
                if (electricalBox == "CIRCUIT" && browser.SelectListByIdExists("StabLok"))
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Setting by Stab-Lok or Federal Pacific or Zinsco", LogFileName, false);
                    // The breaker-type flag from underwriting is sent as "True" or "False".
                    if (browser.SelectListByIdSetByValue("StabLok", ho.underwriting.CircuitBreakerType.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("TubeWiring"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Knob and Tube wiring", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("TubeWiring", (ho.ElectricalType == "Knob and Tube").ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update Year", LogFileName, false);
                if (browser.TextBoxByIdSetValue("YearPlumbingUpgrade", plumbingUpdateYear, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Water Sensor Alarm", LogFileName, false);
                // Water sensor is always answered with the "none" option.
                if (browser.SelectListByIdSetByValue("WaterSensor", "none", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                if (browser.SelectListByIdSetByValue("BurglarAlarm", burglarAlarm, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                if (browser.SelectListByIdSetByValue("FireAlarm", fireAlarm, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                if (browser.SelectListByIdExists("Sprinklered"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Automatic Sprinklers", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("Sprinklered", sprinklers, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Pools"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    // "FENCED", "UNFENCED" or "N" from GetSwimmingPool.
                    if (browser.SelectListByIdSetByValue("Pools", swimmingPool, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);


                // Diving boards are only asked when there is a pool.
                if (swimmingPool != "N" && browser.SelectListByIdExists("DivingBoards"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting diving board", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("DivingBoards", ho.PoolDivingboardSlide.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("Trampoline"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName, false);
                    // A trampoline is always reported as fenced, and none as "N".
                    if (browser.SelectListByIdSetByValue("Trampoline", ho.underwriting.Trampoline ? "FENCED" : "N", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Pets", LogFileName, false);
                if (browser.SelectListByIdSetByValue("Pets", pets.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // Pet details are only filled when pets were flagged. The dog fields may be null
                // if there are no dogs.
                if (pets)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Dogs", LogFileName, false);
                    // With pets flagged but no dog breeds, numberOfDogs is still null when it is
                    // typed here.
                    if (browser.TextBoxByIdSetValue("Dogs", numberOfDogs, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    if (browser.SelectListByIdExists("DogType"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pit Bull, Rottweiler, or Wolf Hybrid", LogFileName, false);
                        // "Yes" or "No" by visible text, from the exact match on restricted
                        // breeds.
                        if (browser.SelectListByIdSetBySelection("DogType", pitBullRottWolf, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Exotic Pets", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ExoticPets", exoticPets, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    if (exoticPets == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Exotic Pets Details", LogFileName, false);
                        // The free-text animal description is typed only when exotic pets were
                        // answered Yes.
                        if (browser.TextBoxByIdSetValue("OtherExoticPets", ho.underwriting.ExoticAnimalDesc, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting History of Biting", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BitingPets", historyOfBiting, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Drones", LogFileName, false);
                if (browser.SelectListByIdSetByValue("Drones", "False", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting residents smoke", LogFileName, false);
                if (browser.SelectListByIdSetByValue("Smokers", ho.Smokers.ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Underground oil tanks", LogFileName, false);
                if (browser.SelectListByIdSetByValue("OilTanks", primaryHeat.Contains("Oil tank").ToString(), new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            // Waits until the dwelling page is gone. Errors found meanwhile are handled or
            // reported through CheckForErrors.
            while (browser.TextBoxByIdExists("YearBuilt") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Runs the replacement cost valuation inside the site's frame, using Site_360Value_RCE on
        /// the same browser. It then replaces coverageA with the rounded valuation and works out
        /// coverageC and coverageD again from the new Coverage A. The valuation object is disposed
        /// when the using block ends.
        /// </summary>
        private string RCE360ValuationReportPage()
        {
            // Coming back to the valuation frame with no Next button means the valuation did not
            // complete on the earlier visit.
            if (RCEAlreadyVisited && !browser.ButtonByIdExists("next_btn"))
            {
                if (handsFree)
                {
                    string polID = browser.LinkByClassGetText("gttip policysearchlink");
                    CreateZeroQuote("Error on the RCE page, not able to continue quote.", polID, "");
                    browser.LinkByTextClick("Log Out");
                    valid = false;
                    browser.Close();
                    return "";

                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Error on RCE page, please continue quote manually if possible.", LogFileName, true);
                    while (browser.CheckFrameExistsById("valuation_iframe") && !browser.ButtonByIdExists("next_btn") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
            }
            else
            {
                // This marks the first visit, so a later visit with the frame still present is
                // treated as an error.
                RCEAlreadyVisited = true;
            }

            // The valuation runs in the same browser. Its failures are only logged, so the quote
            // goes on with the values below.
            using (Site_360Value_RCE RCE = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true))
            {
                try
                {
                    // Exceptions from the valuation are written to both the main log and the
                    // valuation's own log, and the page goes on to the coverage math.
                    RCE.StartRCE();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "BelmeRo");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, RCE.LogFileName);
                }
            }

            // A blank RCE value means the valuation did not finish, and the entered Coverage A is
            // kept. Otherwise the RCE value is rounded up to the next 100 and replaces Coverage A.
            if (string.IsNullOrEmpty(QRGlobals.RCEValue)) pqMessages = pqMessages + "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
            else coverageA = CF.RoundUp(QRGlobals.RCEValue, 100);



            //Calculate Coverage C
            if (ho.CoverageCPercent == "Custom")
            {
                // The custom case turns the lead's Coverage C into a percent of the current
                // coverageA, then back into an amount against coverageA.
                string percent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                coverageC = CF.GetCoverageCByPercent(coverageA, percent);
            }
            else
            {
                coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
            }

            //Calculate Coverage D
            if (ho.CoverageDPercent == "Custom")
            {
                // Coverage D follows the same pattern as C: a custom percent is worked out from
                // the lead's D, and a named percent is applied directly.
                string percent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
                coverageD = CF.GetCoverageDFromPercent(coverageA, percent);
            }
            else
            {
                coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
            }

            return "";
        }

        /// <summary>
        /// Sets the form code and dwelling type selects on the first visit, each by option value
        /// and only if present, then clicks Next or prompts.
        /// </summary>
        private string PolicyInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Information Page", LogFileName, false);

            if (!policyInformationVisited)
            {
                policyInformationVisited = true;
                if (browser.SelectListByIdExists("subproductid"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Form Code", LogFileName, false);
                    // formCode is "81" or "82" from GetFormCode, and dwellingType is "PRIMARY" or
                    // "SECONDARY".
                    if (browser.SelectListByIdSetByValue("subproductid", formCode, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("dwellingtype"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Type", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("dwellingtype", dwellingType, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            // The loop waits on the policy-begin box, which only shows on this page.
            while (browser.TextBoxByIdExists("pobegin") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }

            // Ten seconds for the next page to load before the scanner looks again.
            browser.WaitForComplete(10);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Answers the eligibility questions once. Most radios are clicked by script through
        /// document.getElementById, using ids built from the question number plus _Y or _N. Selects
        /// and text boxes use the usual helpers. The wait loop sets an Unknown expiring carrier
        /// when the site requires one, and checks errors.
        /// </summary>
        private string EligibilityQuestions()
        {
            infoBox.Update(browser.SafehWnd(), "Eligibility Questions Page", LogFileName, false);

            string js = null;

            if (!eligibilityQuestionsVisited)
            {
                eligibilityQuestionsVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting primarily used for residential purposes", LogFileName, false);
                js = "eligibility_eligibility_2_radio_Y";
                // The residential-purpose question is always answered Y.
                browser.RunScript("document.getElementById(\"" + js + "\").click();");

                infoBox.Update(browser.SafehWnd(), "Setting seasonal/secondary", LogFileName, false);
                // Only Secondary or Seasonal usage answers Y.
                string s = (ho.UsageType == "Secondary" || ho.UsageType == "Seasonal" ? "Y" : "N");
                js = "eligibility_eligibility_5c_radio_" + s;
                browser.RunScript("document.getElementById(\"" + js + "\").click();");
                CF.WaitUsingTicks(2);

                // The type-of-dwelling question only exists for these forms.
                if (ho.FormType.Contains("Home Owners") || ho.FormType.Contains("Condo") || ho.FormType.Contains("DP-3"))
                {
                    if (browser.SelectListByIdExists("eligibility_eligibility_7"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Type of dwelling", LogFileName, false);
                        // numberOfFamilies is "1" to "5" from GetNumberOfFamilies and is set by
                        // option value.
                        if (browser.SelectListByIdSetByValue("eligibility_eligibility_7", numberOfFamilies, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                s = (ho.StructureType == "Mobile Home" ? "Y" : "N");
                if (browser.RadioButtonByIdExists("eligibility_eligibility_9_radio_" + s))
                {
                    js = "eligibility_eligibility_9_radio_" + s;
                    infoBox.Update(browser.SafehWnd(), "Setting mobile home, trailer home, or house trailer?", LogFileName, false);
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                }

                // Error messages here have no ids tied to the radios, so the id's existence is
                // checked before clicking.
                s = (ho.underwriting.FarmAnimals ? "Y" : "N");

                //Error message doesn't have an ID linked to the radio buttons - using workaround
                if (browser.RadioButtonByIdExists("eligibility_eligibility_10_radio_" + s))
                {
                    js = "eligibility_eligibility_10_radio_" + s;
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                    infoBox.Update(browser.SafehWnd(), "Setting property a farm", LogFileName, false);
                }

                infoBox.Update(browser.SafehWnd(), "Setting is any business exposure present on the residence premise", LogFileName, false);
                // Business and Daycare are the only values that answer yes to business exposure.
                if (ho.BusinessOnPremises != "Business" && ho.BusinessOnPremises != "Daycare")
                {
                    browser.RunScript("document.getElementById(\"eligibility_eligibility_17_radio_N\").click();");
                }
                else
                {
                    browser.RunScript("document.getElementById(\"eligibility_eligibility_17_radio_Y\").click();");
                }


                infoBox.Update(browser.SafehWnd(), "Setting residence in foreclosure", LogFileName, false);
                s = (ho.underwriting.Foreclosure ? "Y" : "N");
                js = "eligibility_eligibility_12_radio_" + s;
                browser.RunScript("document.getElementById(\"" + js + "\").click();");

                infoBox.Update(browser.SafehWnd(), "Setting premises vacant", LogFileName, false);
                // Only the usage type "Vacant" answers the vacancy question Y. A select for
                // occupancy may appear afterwards, hence the 2-tick wait.
                s = (ho.UsageType == "Vacant" ? "Y" : "N");
                js = "eligibility_eligibility_13_radio_" + s;
                browser.RunScript("document.getElementById(\"" + js + "\").click();");
                CF.WaitUsingTicks(2);
                if (browser.SelectListByIdExists("eligibility_eligibility_13a"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting occupancy of this residence", LogFileName, false);
                    // occupancy is "OWN" or "RENT" from GetOccupancy.
                    if (browser.SelectListByIdSetByValue("eligibility_eligibility_13a", occupancy, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // With UseRegEx, the id is matched as a pattern, so either the _Y or the _N radio
                // shows the question is present.
                if (browser.RadioButtonByIdExists("eligibility_eligibility_13b_radio", new[] { "UseRegEx" }))
                {
                    js = "eligibility_eligibility_13b_radio_N";
                    infoBox.Update(browser.SafehWnd(), "Setting Are there any eviction notices to any tenant on the premises?", LogFileName, false);
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                }

                if (browser.RadioButtonByIdExists("eligibility_eligibility_13c_radio", new[] { "UseRegEx" }))
                {
                    js = "eligibility_eligibility_13c_radio_N";
                    infoBox.Update(browser.SafehWnd(), "Setting Is there intention to start eviction procedures in the next 90 days?", LogFileName, false);
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                }


                // The question only shows for some properties, and its Y radio shows whether it is
                // present.
                if (browser.RadioButtonByIdExists("eligibility_eligibility_5d_radio_Y"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting primary residence insured currently with GUARD?", LogFileName, false);
                    s = (ho.CurrentCarrier.ToLower() == "guard" ? "Y" : "N");
                    js = "eligibility_eligibility_5d_radio_" + s;
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                }


                infoBox.Update(browser.SafehWnd(), "Setting new purchase", LogFileName, false);
                // Only the exact value "Yes" counts as a new purchase.
                s = ((ho.NewPurchase == "Yes") ? "Y" : "N");
                js = "eligibility_eligibility_14_radio_" + s;
                browser.RunScript("document.getElementById(\"" + js + "\").click();");
                // The purchase price box appears only after a new purchase is answered yes.
                if (browser.TextBoxByIdExists("eligibility_eligibility_14a"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName, false);
                    // purchasePrice is the digits of the lead's price, or of Coverage A when no
                    // price was given.
                    if (browser.TextBoxByIdSetValue("eligibility_eligibility_14a", purchasePrice, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting for sale", LogFileName, false);
                s = (ho.underwriting.ForSale ? "Y" : "N");
                js = "eligibility_eligibility_15_radio_" + s;
                browser.RunScript("document.getElementById(\"" + js + "\").click();");
                infoBox.Update(browser.SafehWnd(), "Setting No for home inspection or seller disclosed any pre-existing issues or concerns with the electrical,", LogFileName, false);
                // The inspection-issues question is always answered N.
                js = "eligibility_eligibility_14b_radio_N";
                browser.RunScript("document.getElementById(\"" + js + "\").click();");

                //Error message doesn't have an ID linked to the radio buttons - using workaround
                if (browser.RadioButtonByIdExists("eligibility_eligibility_16_radio_" + s))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting open foundation, over water, or supported by stilts", LogFileName, false);
                    // Open foundations, piers and homes over water answer Y.
                    s = ((ho.FoundationType == "Open Foundation" || ho.underwriting.OverWater || ho.FoundationType == "Piers (elevated)") ? "Y" : "N");
                    js = "eligibility_eligibility_16_radio_" + s;
                    browser.RunScript("document.getElementById(\"" + js + "\").click();");
                }

                if (browser.SelectListByIdExists("eligibility_eligibility_11"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Expiring Carrier", LogFileName, false);
                    if (string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                    {
                        if (browser.SelectListByIdSetBySelection("eligibility_eligibility_11", "No prior/consecutive coverage.", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        // The carrier name from the lead must match the select's option text,
                        // since it is chosen by selection.
                        if (browser.SelectListByIdSetBySelection("eligibility_eligibility_11", ho.CurrentCarrier, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";

                        CF.WaitUsingTicks(2);

                        // "Other" needs the carrier name box filled too.
                        if (ho.CurrentCarrier == "Other")
                        {
                            if (browser.TextBoxByIdSetValue("eligibility_eligibility_11a", "Unknown", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
            }


            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.RadioButtonByIdExists("eligibility_eligibility_2_radio_Y") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string errorText = browser.DivByIdGetText("errorText_div");
                if (handsFree && !string.IsNullOrEmpty(errorText) && errorText.Contains("ERROR: Expiring Carrier: is required"))
                {
                    //Unknown in dropdown but Current Carrier may not be populating page
                    browser.SelectListByIdSetBySelection("eligibility_eligibility_11", "Unknown", new[] { "Highlight", "NoRegEx" });
                    browser.ButtonByIdClick("next_btn");
                    CF.WaitUsingTicks(5);
                }
                CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit, verifies the mailing address, accepts a recommended match, and fills
        /// and verifies a separate residence address when the property differs from the mailing
        /// address. Then it clicks Next or prompts. The wait loop keeps accepting recommendations
        /// and handles the refresh and no-match address errors.
        /// </summary>
        private string AccountInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Account Information Page", LogFileName, false);

            if (!accountInfoVisited)
            {
                accountInfoVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking mailing address verify", LogFileName, false);
                // Verifies the mailing address the Pre-Submission page entered, under the id
                // suffix 001L, while the residence fields use 001P.
                if (browser.ButtonByIdClick("wclocnamItems_001L__verify_Btn", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                // Waits up to 60 seconds while the verify panel is still shown as a block.
                var waitTime = DateTime.Now;
                while (CF.ElapsedTime(waitTime) < 60 && browser.ElementByIdGetAttributeValue("wclocnamItems_001L__verify_Btn_div", "style").ToString().Contains("block") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                if (browser.DivByTextExists("Address Verification Results"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking recommended address for validation", LogFileName, false);
                        // With no recommended address, the no-match certify link is clicked
                        // instead.
                        if (browser.LinkByIdExists("pickmerecommended_lnk")) browser.LinkByIdClick("pickmerecommended_lnk");
                        else browser.LinkByIdClick("certifynoUSPSmatchfound_lnk");
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select the correct address to complete mailing address validation", LogFileName, true);
                        // Manual runs wait here until the user has picked an address and the
                        // results panel is gone.
                        while (browser.DivByTextExists("Address Verification Results"))
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                if (browser.LinkByTextExists("pick me (recommended)"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked recommended address", LogFileName, false);
                    if (browser.LinkByTextClick("pick me (recommended)", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                // Same property and mailing address, or an international client whose mailing
                // address was replaced, means no separate residence address, so the box must end
                // unchecked.
                if (client.Address.ToLower() == ho.Address.ToLower() || client.International)
                {
                    // The checkbox is only unchecked if it is currently checked, so a second click
                    // cannot turn it back on.
                    if (browser.CheckBoxByIdChecked("differentPhysicalAddress_checkbox"))
                    {
                        browser.CheckBoxByIdUnCheck("differentPhysicalAddress_checkbox");
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting mailing address same as residence", LogFileName, false);
                    // The checkbox shows the residence fields, and it is checked only when it is
                    // not already checked, before they are typed.
                    if (!browser.CheckBoxByIdChecked("differentPhysicalAddress_checkbox")) browser.CheckBoxByIdCheck("differentPhysicalAddress_checkbox");

                    infoBox.Update(browser.SafehWnd(), "Setting Residence Address", LogFileName, false);
                    // The residence fields are typed from the lead's property address, and
                    // Address2 only when it is not empty.
                    if (browser.TextBoxByIdSetValue("wclocnamItems_001P__Address1", ho.Address, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (!string.IsNullOrEmpty(ho.Address2))
                    {
                        if (browser.TextBoxByIdSetValue("wclocnamItems_001P__Address2", ho.Address2, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("wclocnamItems_001P__ZipCode", ho.Zip, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("wclocnamItems_001P__State", ho.State, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("wclocnamItems_001P__City", ho.City, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    //Click residence address verify
                    infoBox.Update(browser.SafehWnd(), "Clicking residence address verify", LogFileName, false);
                    // Two ticks after clicking verify, so the results panel can appear before the
                    // checks below.
                    if (browser.ButtonByIdClick("wclocnamItems_001P__verify_Btn", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                }
            }

            if (handsFree)
            {
                // In hands-free mode a recommendation is accepted again here in case verification
                // results appeared after the first pass.
                if (browser.DivByTextExists("Address Verification Results"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking recommended address for validation", LogFileName, false);
                    browser.LinkByIdClick("pickmerecommended_lnk");
                    CF.WaitUsingTicks(1);
                }

                if (browser.LinkByTextExists("pick me (recommended)"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked recommended address", LogFileName, false);
                    if (browser.LinkByTextClick("pick me (recommended)", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName, false);
                browser.ButtonByIdClick("next_btn");
            }
            else
            {
                if (browser.DivByTextExists("Address Verification Results"))
                {
                    infoBox.Update(browser.SafehWnd(), "Select the correct address to complete address validation", LogFileName, true);
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
                }
            }

            // Loops while the residence address box is on the page, since that box only exists on
            // this page.
            while (browser.TextBoxByIdExists("wclocnamItems_001P__Address1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.LinkByTextExists("pick me (recommended)"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked recommended address", LogFileName, false);
                    if (browser.LinkByTextClick("pick me (recommended)", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking next again", LogFileName, false);
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Address Recommendation and Click Next.", LogFileName, true);
                    }
                }

                CF.WaitUsingTicks(1);
                CheckForErrors();
                if (browser.DivByIdExists("errorText_div"))
                {
                    string errorText = browser.DivByIdGetText("errorText_div");
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        // Only hands-free runs retry after a field refresh: three ticks, then Next
                        // again.
                        if (handsFree && errorText.Contains("A field is currently being refreshed due to the change in another field."))
                        {
                            CF.WaitUsingTicks(3);
                            browser.ButtonByIdClick("next_btn", new[] { "Highlight" });
                        }
                        else if (browser.DivByTextExists("Address Verification Results"))
                        {
                            // The no-match link is only used when no recommendation is offered.
                            if (!browser.LinkByIdExists("pickmerecommended_lnk"))
                            {
                                browser.LinkByIdClick("certifynoUSPSmatchfound_lnk");
                                CF.WaitUsingTicks(3);
                                browser.ButtonByIdClick("next_btn", new[] { "Highlight" });
                                // The note is added with no line break, so it joins onto whatever
                                // the messages end with.
                                pqMessages += "Address could not be verified with USPS";
                            }
                        }
                        else if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Resolve errors and click Save to continue.", LogFileName, true);
                        }
                    }
                }

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clicks continue in hands-free mode or prompts. While the page stays, every 3 ticks it
        /// looks for notice cells saying the account has already been issued or submitted, and
        /// records those as zero quotes. After leaving, it handles an invalid city error from the
        /// site.
        /// </summary>
        private string ProspectInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Prospect Information Page", LogFileName, false);
            CF.WaitUsingTicks(2);
            if (handsFree)
            {
                browser.LinkByTextClick("continue", new[] { "Highlight" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify information is correct and Click Continue.", LogFileName, true);
            }

            while (browser.DivByIdExists("div_xlinkHO") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(3);

                if (browser.TableCellByClassExists("GTRSMALL GTNOTICE"))
                {
                    // Only the first notice cell is read.
                    string errorMessage = browser.TableCellByClassAndByIndexGetText("GTRSMALL GTNOTICE", 0);
                    // Both messages mean the account already exists with the carrier, so
                    // hands-free and manual runs both record a zero quote.
                    if (!string.IsNullOrEmpty(errorMessage) && (errorMessage.Contains("This Homeowners policy has already been issued and is past the inception date") || errorMessage.Contains("We already have a Homeowners submission for this account.")))
                    {
                        CreateZeroQuote(errorMessage);
                        valid = false;
                        browser.Close();
                    }
                }
            }



            CF.WaitUsingTicks(2);
            if (browser.DivByClassExists("GTsmallError"))
            {
                string AllErrors = browser.DivByClassGetText("GTsmallError");
                if (handsFree && AllErrors.Contains("ERROR: Invalid City"))
                {
                    // The site rejects "CORP CHRISTI". The city is respelled and the effective
                    // date entered again before saving. Any other invalid city ends the quote.
                    if (mailCity.ToUpper() == "CORP CHRISTI")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName, false);
                        // The effective date is typed again before the city, and the page is
                        // saved, so the corrected city is submitted with a valid date.
                        if (browser.TextBoxByIdSetValue("POBEGIN", policyEffectiveDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        mailCity = "CORPUS CHRISTI";
                        infoBox.Update(browser.SafehWnd(), "Setting City Again", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("CITY", mailCity, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        browser.ButtonByIdClick("SAVEBTN", new[] { "Highlight" });
                    }
                    else
                    {
                        // Any other invalid city in a hands-free run ends the quote with all error
                        // texts.
                        CreateZeroQuote(AllErrors);
                        valid = false;
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The site wants a letter that the automation cannot give, so both modes record the zero
        /// quote. Only a hands-free run ends and closes. A manual run waits while the inception
        /// link remains, so the user can act.
        /// </summary>
        private string BrokerRecordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Prospect Information Page", LogFileName, false);
            if (handsFree)
            {
                CreateZeroQuote("Message from Site: In order for us to consider your submission, please submit a Broker of Record letter. The letter must be received prior to inception.");
                result = "Broker of Record required";
                valid = false;
                browser.Close();
            }
            else
            {
                CreateZeroQuote("Message from Site: In order for us to consider your submission, please submit a Broker of Record letter. The letter must be received prior to inception.");
                infoBox.Update(browser.SafehWnd(), "Resolve errors or close site to continue to next quote.", LogFileName, true);
            }


            while (browser.LinkByTextExists("edit policy inception") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(3);

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Creates the submission. On the first visit, it sets ownership, name, phone, mailing
        /// address (choosing the city from the ZIP suggestions), producer, CSR, effective date and
        /// line of business. Then it saves (hands-free) or prompts. The wait loop fixes inception
        /// date, producer, CSR and refresh errors in hands-free mode, and treats a missing ZIP as
        /// fatal there.
        /// </summary>
        private string PreSubmission()
        {
            infoBox.Update(browser.SafehWnd(), "Pre-Submission Page", LogFileName, false);

            if (!presubmissionVisited)
            {
                presubmissionVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Ownership Type", LogFileName, false);
                // ownershipType is a one-letter code from GetOwnershipType.
                if (browser.SelectListByIdSetByValue("BizType", ownershipType, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("FirstName", client.NameFirst, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("LastName", client.NameLast, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    // The parsed number is split into three parts that fill the prefix, suffix and
                    // last-four boxes in order.
                    string[] phone = CF.ParsePhoneNumber(phoneNumber);
                    if (browser.TextBoxByIdSetValue("ContactPhone_Prefix", phone[0], new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("ContactPhone_Suffix", phone[1], new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("ContactPhone_LastFour", phone[2], new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // The mailing fields are used, so an international client gets the property
                // address here.
                if (browser.TextBoxByIdSetValue("Address1", mailAddress, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(mailAddress2))
                {
                    if (browser.TextBoxByIdSetValue("Address2", mailAddress2, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                // No blur and no tab keeps the ZIP autocomplete popup open, so a city can be
                // picked from it.
                if (browser.TextBoxByIdSetValue("ZipCode", mailZip, new[] { "Highlight", "NoRegEx", "NoBlur", "NoTab" }) == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
                try
                {
                    if (browser is AutomateChrome chrome)
                    {
                        // The ZIP suggestion container is found after a 2-tick wait. If it is
                        // missing, the catch below skips the city pick.
                        IWebElement elCityPopUp = chrome.FindElementByXPath("//div[@id=\"ZipCode_autocompletecontainer\"]");
                        ReadOnlyCollection<IWebElement> citySuggestions = elCityPopUp.FindElements(By.XPath(".//li"));

                        IWebElement elCity = null;
                        foreach (var city in citySuggestions)
                        {
                            try
                            {
                                // The match ignores case and is a Contains, so "SPRING" would also
                                // match "SPRINGFIELD".
                                if (city.Text.ToUpper().Contains(mailCity.ToUpper()))
                                {
                                    elCity = city;
                                    break;
                                }
                            }
                            catch { }

                        }

                        // With no suggestion matching the mailing city, the first suggestion is
                        // used. Any failure here leaves the city to be typed below.
                        if (elCity == null) elCity = citySuggestions[0];

                        chrome.ClickElement(elCity);
                    }
                }
                catch { }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                // State is typed after the city pick, because picking a suggestion may change the
                // fields around it.
                if (browser.TextBoxByIdSetValue("State", mailState, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                // The city is only typed when the suggestion did not fill it.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("City")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("City", mailCity, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                //Producer
                producers = browser.SelectListByIdGetAllSelectionsReturnList("ProducerId");
                // With one entry or none there is nothing to choose, and the site's own value
                // stays.
                if (producers.Count > 1)
                {
                    // Index 0 is blanked so the prompt opens with no producer picked. Hands-free
                    // mode then uses index 1, the first real entry.
                    producers[0] = ""; //Focus on empty item
                    // A manual run prompts only when no producer default exists. The chosen text
                    // is set by selection and can be saved as the default.
                    if (!handsFree && string.IsNullOrWhiteSpace(producer))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select Producer", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                        CB.txtMessage.Text = "Please select Producer:";
                        CB.cboComboBox.DataSource = producers;
                        CB.lblEntry.Text = "Producer";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        producer = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> carrierDefaultList = new List<CarrierDefault>();
                            carrierDefaultList.Add(new CarrierDefault
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "Producer",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Producer")?.Id ?? default(int)
                            });
                            QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);
                        }
                        CB = null;
                    }
                    else if (handsFree && string.IsNullOrWhiteSpace(producer))
                    {
                        producer = producers[1];
                        addDesc = addDesc + " Producer used is " + producer + ". Run a quote in Execute to set the default Producer.";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ProducerId", producer, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                //CSR
                csrList = browser.SelectListByNameGetAllSelectionsReturnList("CSRID");
                // The CSR list is read by the select's name, CSRID, unlike the producer list,
                // which is read by id.
                if (csrList.Count > 1)
                {
                    csrList[0] = ""; //Focus on empty item
                    // A blank CSR may still be filling in, so it gets 2 seconds before the
                    // decision below.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("CSRID")) || browser.SelectListByNameGetSelection("CSRID") == "- Please Choose -") CF.WaitUsingTicks(2);
                    // A CSR is only set when the site has already put one in or a default exists.
                    // Otherwise the list is left alone.
                    if ((!string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("CSRID")) && browser.SelectListByNameGetSelection("CSRID") != "- Please Choose -") || !string.IsNullOrWhiteSpace(csr))
                    {
                        if (!handsFree && string.IsNullOrWhiteSpace(csr))
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select CSR", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);

                            CB.txtMessage.Text = "Please select CSR:";
                            CB.cboComboBox.DataSource = csrList;
                            CB.lblEntry.Text = "CSR";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            csr = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> carrierDefaultList = new List<CarrierDefault>();
                                carrierDefaultList.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CSR",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CSR")?.Id ?? default(int)
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);

                            }
                            CB = null;
                        }
                        else if (handsFree && string.IsNullOrWhiteSpace(csr))
                        {
                            csr = csrList[1];
                            addDesc = addDesc + "CSR used is " + csr + ". Run a quote in Execute to set the default CSR.";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting CSR", LogFileName, false);
                        // Set by name and visible text. A manual user's blank pick is written as
                        // blank.
                        if (browser.SelectListByNameSetBySelection("CSRID", csr, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //Policy Effective Date
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName, false);
                // The effective date goes in after a 2-tick wait, once the producer and CSR
                // changes have settled.
                if (browser.TextBoxByIdSetValue("POBegin", policyEffectiveDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
                //Line of Business
                infoBox.Update(browser.SafehWnd(), "Setting Line of Business", LogFileName, false);
                // DP-3 uses the same line-of-business box as Home Owners. Forms not named here
                // check no box.
                if (ho.FormType.Contains("Home Owners") || ho.FormType.Contains("DP-3"))
                {
                    if (browser.CheckBoxByIdCheck("LOBs_HO-21", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (ho.FormType.Contains("Condo"))
                {
                    if (browser.CheckBoxByIdCheck("LOBs_HO-23", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else if (ho.FormType.Contains("Renters"))
                {
                    if (browser.CheckBoxByIdCheck("LOBs_HO-22", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
            }

            CF.WaitUsingTicks(1);
            if (handsFree)
            {
                // This page saves with save_btn rather than Next.
                browser.ButtonByIdClick("save_btn", new[] { "Highlight" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("BizType") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();

                if (browser.DivByIdExists("errorText_div"))
                {
                    string errorText = browser.DivByIdGetText("errorText_div");
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        if (handsFree && errorText.Contains("The inception date must be between"))
                        {
                            try
                            {
                                // The first two dates in the message are the allowed lower and
                                // upper bounds. The date only moves when it falls outside them. If
                                // the text cannot be parsed, tomorrow is used.
                                Regex rx = new Regex(@"\d{2}/\d{2}/\d{4}");
                                MatchCollection matches = rx.Matches(errorText);
                                // The two dates the message names are parsed, and any parse or
                                // index failure goes to the catch.
                                DateTime firstDate = DateTime.Parse(matches[0].Value);
                                DateTime secondDate = DateTime.Parse(matches[1].Value);
                                DateTime quoteDate = DateTime.Parse(policyEffectiveDate);
                                //Adjust quote to use minimum date
                                if (quoteDate < firstDate)
                                {
                                    policyEffectiveDate = firstDate.ToString("MM/dd/yyyy");
                                }
                                else if (quoteDate > secondDate)
                                {
                                    policyEffectiveDate = secondDate.ToString("MM/dd/yyyy");
                                }

                            }
                            catch
                            {
                                // Tomorrow is written in the MM/dd/yyyy form that the date box
                                // takes.
                                policyEffectiveDate = DateTime.Today.AddDays(1).ToString("MM/dd/yyyy");
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("POBegin", policyEffectiveDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                            // After the date is corrected, the page is saved again.
                            browser.ButtonByIdClick("save_btn", new[] { "Highlight" });
                        }
                        else if (handsFree && errorText.Contains("A Producer is required to continue"))
                        {
                            // Falls back to the first real producer, since index 0 holds the blank
                            // placeholder.
                            producer = producers[1];
                            addDesc = addDesc + " Producer used is " + producer + ". Run a quote in Execute to set the default Producer.";
                            infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ProducerId", producer, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                            browser.ButtonByIdClick("save_btn", new[] { "Highlight" });
                        }
                        else if (handsFree && errorText.Contains("A CSR is required to continue"))
                        {
                            // As with producers, index 1 is the first real CSR.
                            csr = csrList[1];
                            addDesc = addDesc + " CSR used is " + csr + ". Run a quote in Execute to set the default CSR.";
                            infoBox.Update(browser.SafehWnd(), "Setting CSR", LogFileName, false);
                            // The fallback CSR is set through the id-based helper with the id
                            // "CSRID".
                            if (browser.SelectListByIdSetBySelection("CSRID", csr, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                            browser.ButtonByIdClick("save_btn", new[] { "Highlight" });
                        }
                        else if (handsFree && errorText.Contains("A field is currently being refreshed due to the change in another field."))
                        {
                            // A refreshing field only needs a short wait before saving again.
                            CF.WaitUsingTicks(3);
                            browser.ButtonByIdClick("save_btn", new[] { "Highlight" });
                        }
                        else if (errorText.Contains("Zipcode is required to continue"))
                        {
                            // A missing ZIP here means the mailing address did not go in, so
                            // hands-free quoting stops.
                            if (handsFree)
                            {
                                CreateZeroQuote("Error setting mailing address, please make sure mailing address has verified in BelmeRo.");
                                result = "Error";
                                valid = false;
                                browser.LinkByTextClick("Log Out");
                                CF.WaitUsingTicks(1);
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Error setting mailing address, resolve issue or close site to continue to next quote.", LogFileName, true);
                            }
                        }
                        else if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Resolve errors and click Save to continue.", LogFileName, true);
                        }
                    }
                }

                // Two ticks between error checks while the page is still showing.
                CF.WaitUsingTicks(2);

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Opens Personal Lines and clicks Get a Quote, then waits while the Commercial Lines link
        /// shows the home page is still up. A "NoPage" from either click returns "Closed
        /// Unexpectedly".
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);

            infoBox.Update(browser.SafehWnd(), "Clicking Personal Lines", LogFileName, false);
            if (browser.LinkByNameClick("PersonalLines_lnk", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(3);

            infoBox.Update(browser.SafehWnd(), "Clicking Get a Quote", LogFileName, false);
            if (browser.LinkByClassClick("quoteImage", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

            var startWait = DateTime.Now;
            int count = 0;
            while (browser.LinkByNameExists("CommercialLines_lnk") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // After 20 seconds, Get a Quote is clicked again on every pass until the home page
                // leaves.
                if (CF.ElapsedTime(startWait) > 20)
                {
                    // count goes up with each repeat click.
                    count++;
                    infoBox.Update(browser.SafehWnd(), "Clicking Get a Quote Again", LogFileName, false);
                    if (browser.LinkByClassClick("quoteImage", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        #endregion

        #region Errors

        /// <summary>
        /// Reacts to the site's general error div. Hands-free runs handle a refreshing field, a
        /// lost login, a save syntax error, the review-list notice and a missing protection class.
        /// Any other message ends the quote with the error text. Manual runs only prompt.
        /// </summary>
        private void CheckForErrors()
        {
            string AllErrors = browser.DivByIdGetText("errorText_div");
            if (!string.IsNullOrEmpty(AllErrors))
            {
                // Waits 5 seconds so a message that is only briefly shown can clear before it is
                // acted on.
                CF.WaitUsingTicks(5);
                // The branches test the text read before the wait. It is not read again.
                if (handsFree)
                {
                    if (AllErrors.Contains("A field is currently being refreshed"))
                    {
                        CF.WaitUsingTicks(3);
                        browser.ButtonByIdClick("next_btn");
                    }
                    else if (AllErrors.Contains("Not logged in"))
                    {
                        // A lost login cannot be recovered in hands-free mode, so the quote ends
                        // with a zero quote and the browser closes.
                        CreateZeroQuote("Website either timed out or was logged out by another user.");
                        valid = false;
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                    }
                    else if (AllErrors.Contains("ERROR: Unable to save form (Syntax"))
                    {
                        CreateZeroQuote("Quote logged out by another user.");
                        valid = false;
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                    }
                    else if (AllErrors.Contains("Please review list below"))
                    {
                        //DO Nothing
                    }
                    else if (AllErrors.Contains("Protection Class is required") && protectionClassSetCount < 3)
                    {
                        //if something goes wrong, try again 3 times
                        protectionClassSetCount = protectionClassSetCount + 1;
                        // The retry is capped by protectionClassSetCount, so a class the site
                        // keeps refusing ends in the general error branch after 3 tries.
                        if (browser.SelectListByIdExists("ProtectionClass") && (browser.SelectListByIdGetSelection("ProtectionClass").Trim() == "- Please Choose -"))
                        {
                            List<string> protectionClassList = browser.SelectListByIdGetAllSelectionsReturnList("ProtectionClass");
                            if (protectionClassList.Count > 0)
                            {
                                if (string.IsNullOrWhiteSpace(protectionClass))
                                {
                                    if (handsFree)
                                    {
                                        protectionClass = "04";
                                    }
                                    else
                                    {
                                        SetCoordinates();
                                        infoBox.Update(browser.SafehWnd(), "Please select protection class", LogFileName, true);
                                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);

                                        CB.txtMessage.Text = "Please select protection class.";
                                        CB.cboComboBox.DataSource = protectionClassList;
                                        CB.lblEntry.Text = "Protection Class:";

                                        CB.cboComboBox.SelectedItem = "";
                                        CB.TopMost = true;
                                        CB.ShowDialog();
                                        protectionClass = CB.cboComboBox.Text;
                                        CB = null;


                                    }
                                }
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                            // A "NoPage" result leaves the method without clicking Next.
                            if (browser.SelectListByIdSetBySelection("ProtectionClass", protectionClass, new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Clicking Next again", LogFileName, false);
                        // Next is clicked again whether or not the class was changed, so a class
                        // the site filled in is resubmitted as it stands.
                        browser.ButtonByIdClick("next_btn");
                    }
                    else
                    {
                        // Every error not named above ends a hands-free quote and includes the
                        // site's full text.
                        CreateZeroQuote("Could not complete quote due to unexpected error:" + Environment.NewLine + AllErrors);
                        valid = false;
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, true);
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Resolves Errors to continue.", LogFileName, true);
                }
            }
        }
        #endregion

        #region Value Parsing
        /// <summary>
        /// Turns the lead's entity type into the site's one-letter ownership code. "Entity",
        /// "Estate" and "INC" all use "O".
        /// </summary>
        private string GetOwnershipType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "I";
                case "Corporation":
                    return "C";
                case "LLC":
                    return "L";
                case "Trust":
                    // Trusts map to "H". Unknown entity types are treated as individuals.
                    return "H";
                case "Entity":
                case "Estate":
                case "INC":
                    return "O";
                default:
                    return "I";
            }
        }

        private string GetNumberOfFamilies(string Submitted)
        {
            // A blank family count is sent as 1. Five or more is capped at 5. Example: "7" becomes
            // "5". Other values pass through unchanged.
            if (string.IsNullOrWhiteSpace(Submitted)) return "1";
            int familyCount = CF.ConvertStringToInteger(Submitted);
            if (familyCount >= 5) return "5";
            return Submitted;
        }

        /// <summary>
        /// Only Rental is sent as renter-occupied.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return "OWN";
                case "Rental":
                    return "RENT";
                default:
                    return "OWN";
            }
        }
        /// <summary>
        /// Only HO-5 maps to "82". Every other form uses the HO-3 code.
        /// </summary>
        private string GetFormCode(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "81";
                case "HO-5: Comprehensive Home Owners Policy":
                    return "82";
                default:
                    return "81";
            }
        }

        /// <summary>
        /// Gives "Y" within 5 miles, "N" beyond, and "U" for blank or unknown.
        /// </summary>
        private string GetDistanceToStation(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles":
                    return "Y";
                case "More than 5 Miles":
                    return "N";
                default:
                    return "U";
            }
        }

        /// <summary>
        /// Gives "Y" within 1000 feet, "N" beyond, and "U" for blank or unknown.
        /// </summary>
        private string GetDistanceToHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 1000 Feet":
                    return "Y";
                case "More than 1000 Feet":
                    return "N";
                default:
                    return "U";
            }
        }

        /// <summary>
        /// A single digit is padded to two to match the site's options. Unknown values use "01".
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "01";
                case "2":
                    return "02";
                case "3":
                    return "03";
                case "4":
                    return "04";
                case "5":
                    return "05";
                case "6":
                    return "06";
                case "7":
                    return "07";
                case "8":
                    return "08";
                case "9":
                    return "09";
                case "10":
                    return "10";
                default:
                    return "01";
            }
        }

        /// <summary>
        /// "Mixed Masonry-Frame" becomes the select text "Mixed (Masonry/Frame)".
        /// DwellingInformation compares wallConstruction with that exact text before asking the
        /// frame-share question.
        /// </summary>
        private string GetWallConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    return "Masonry";
                case "Frame":
                    return "Frame";
                case "Mixed Masonry-Frame":
                    return "Mixed (Masonry/Frame)";
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// Every path returns a shape, and unknown values fall through to "Gable" after the switch.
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
                // "N/A" and any unknown value are sent as Gable.
                case "N/A":
                    return "Gable";
            }
            return "Gable";
        }


        /// <summary>
        /// Turns the lead's roof material into the site's roof type codes. All tile types except
        /// concrete use "TILECLAY", and unknown materials use "SHINGLEARCH".
        /// </summary>
        private string GetRoofCover(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "SHINGLE3";
                case "Superior Construction w/Poured Concrete":
                    return "OTHER";
                case "Wood Shingle":
                    return "WOODSHINGLE";
                case "Composite Shingle":
                case "Architectural Shingles":
                    return "SHINGLEARCH";
                case "Clay Tile":
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                    return "TILECLAY";
                case "Tile-Concrete":
                    return "TILECONC";
                case "Metal":
                    return "METALCOPPER";
                case "Tar and Gravel":
                    return "BUILTUPGRAV";
                // Poured concrete has no option of its own and goes to "OTHER", like the superior
                // construction case.
                case "Poured Concrete":
                    //should be the same as "Superior Construction w/Poured Concrete" but UI has it as an option
                    return "OTHER";
                case "Rolled Roofing":
                    return "ROLL";
                case "Rubber":
                    return "SYNTH";
                case "Other":
                    return "OTHER";
                default:
                    return "SHINGLEARCH";
            }


        }

        /// <summary>
        /// "None" becomes "Not Rated". Blank and unknown values become "Unknown".
        /// </summary>
        private string GetRoofCoverResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Class 1":
                    return "Class 1";
                case "Class 2":
                    return "Class 2";
                case "Class 3":
                    return "Class 3";
                case "Class 4":
                    return "Class 4";
                case "None":
                    return "Not Rated";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Unknown and blank values mean no alarm, as "none".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "none";
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Burglar Alarm":
                    return "Local";
                default:
                    return "none";
            }
        }

        /// <summary>
        /// A smoke alarm counts as a local fire alarm. Unknown values use "none".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "none";
                case "Smoke Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Fire Alarm":
                    return "Local";
                default:
                    return "none";
            }
        }

        /// <summary>
        /// Partial sprinklers use "MOSTLY", and unknown values use "N".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "N";
                case "Partial":
                    return "MOSTLY";
                case "Full":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// All three oil tank locations become "Oil". Unknown or blank heat becomes "None".
        /// </summary>
        private string GetPrimaryHeat(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Gas":
                    return "Natural Gas";
                case "Electric":
                    return "Electric";
                case "Propane":
                    return "Liquid Propane Gas";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                default:
                    return "None";
            }
        }

        private string GetElectricalBox(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breaker":
                    return "CIRCUIT";
                case "Fuses":
                    return "FUSE";
                // Knob and tube is sent as circuit here, and the wiring is reported separately on
                // the TubeWiring select.
                case "Knob and Tube":
                    return "CIRCUIT";
                default:
                    return "CIRCUIT";
            }
        }

        private string GetSwimmingPool(string pool, bool fenced)
        {
            // Blank or "None" means no pool. Otherwise the fence flag picks between the two pool
            // codes.
            if (!string.IsNullOrWhiteSpace(pool) && pool != "None")
            {
                if (fenced)
                {
                    return "FENCED";
                }
                else
                {
                    return "UNFENCED";
                }
            }
            else return "N";
        }

        private string GetAdditionalLawOrOrdinance(string Submitted)
        {
            switch (Submitted)
            {
                // 10% has no site option and is raised to 25. Unknown values use 25.
                case "10%":
                case "25%":
                    return "25";
                case "50%":
                    return "50";
                default:
                    return "25";
            }
        }

        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                // "$0" and unknown values use the lowest site limit, and $1,000,000 is held at the
                // highest, 500000.
                case "$0":
                case "$100,000":
                    return "100000";
                case "$200,000":
                    return "200000";
                case "$300,000":
                    return "300000";
                case "$400,000":
                    return "400000";
                case "$500,000":
                case "$1,000,000":
                    return "500000";
                default:
                    return "100000";
            }
        }

        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                // Limits outside the site's range are clamped: $0 goes to 1000 and $10,000 to
                // 5000.
                case "$0":
                case "$1,000":
                    return "1000";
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
            }
        }

        /// <summary>
        /// Turns the lead's All Perils choice into a bare dollar amount. The fixed dollar labels
        /// lose their symbols and commas, so "$1,000" becomes "1000". The two percentage choices
        /// are turned into dollar steps from coverageA.
        /// </summary>
        private string GetAllOtherPeril(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                    try
                    {
                        // Percentage deductibles are turned into the site's fixed dollar steps.
                        // This needs coverageA to be set already. Example: Coverage A 300000 at 1%
                        // is 3000, which is under 5000, so it returns "5000". Anything at 5000 or
                        // above also returns "5000".
                        double covA1 = CF.ConvertStringToDouble(coverageA);
                        double deduct1 = covA1 * .01;
                        if (deduct1 < 1000) return "1000";
                        if (deduct1 < 2500) return "2500";
                        if (deduct1 < 5000) return "5000";
                        return "5000";
                    }
                    catch
                    {
                        // If Coverage A cannot be converted, the lowest step, "1000", is used.
                        return "1000";
                    }

                case "2%":
                    try
                    {
                        // Example at 2%: Coverage A 300000 gives 6000, which is under 7500, so it
                        // returns "7500". Once 2% reaches 7500 or more, the result falls back to
                        // "5000".
                        double covA1 = CF.ConvertStringToDouble(coverageA);
                        double deduct1 = covA1 * .02;
                        if (deduct1 < 1000) return "1000";
                        if (deduct1 < 2500) return "2500";
                        if (deduct1 < 5000) return "5000";
                        if (deduct1 < 7500) return "7500";
                        return "5000";
                    }
                    catch { return "1000"; }
                // "Excluded" and any value not listed both return "100".
                case "Excluded":
                    return "100";
                case "$250":
                    return "250";
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "$2,500":
                    return "2500";
                case "5,000":
                    return "5000";

                default:
                    return "100";
            }
        }

        private string GetWindHailDeductible(string Submitted)
        {
            // The wind/hail choices depend on the All Perils step already chosen, so aopDeductible
            // must be set before this is called. Order in CarrierSpecificTranslator: All Perils
            // first, then wind/hail.
            if (CF.ConvertStringToInteger(aopDeductible) == 7500)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "EXCLUDE";
                    case "$500":
                    case "$1,000":
                    case "$2,000":
                    case "$2,500":
                    case "$5,000":
                        return "10000";
                    case "1%":
                    case "2%":
                    case "3%":
                        return "NA";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "NA";
                }
            }
            else if (CF.ConvertStringToInteger(aopDeductible) == 10000)
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "EXCLUDE";
                    case "$500":
                    case "$1,000":
                    case "$2,000":
                    case "$5,000":
                    case "1%":
                    case "2%":
                    case "3%":
                        return "NA";
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "NA";
                }
            }
            else //5000 deductible
            {
                switch (Submitted)
                {
                    case "Excluded":
                        return "EXCLUDE";
                    case "$500":
                    case "$1,000":
                    case "$2,000":
                    case "$5,000":
                        return "7500";
                    case "1%":
                    case "2%":
                        return "2%";
                    case "3%":
                    case "5%":
                        return "5%";
                    case "10%":
                        return "10%";
                    default:
                        return "2%";
                }
            }

        }

        /// <summary>
        /// Groups the lead's loss assessment limits into the site's option values. "$0" and unknown
        /// values use "1000", and $2,000 to $5,000 use "5000".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "1000";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "30000";
                case "$25,000":
                    return "25000";
                default:
                    return "1000";
            }
        }

        private string GetWaterSumpOverflow(string Submitted)
        {
            switch (Submitted)
            {
                // $2,000 is raised to 5000 and $30,000 to 50000. Unknown values use 5000.
                case "$2,000":
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                    return "25000";
                case "$30,000":
                case "$50,000":
                    return "50000";
                default:
                    return "5000";
            }
        }

        private string GetFungiMoldCoverage(string Submitted)
        {
            // An empty request returns an empty string, and the coverages page then leaves the
            // mold select alone.
            if (string.IsNullOrWhiteSpace(Submitted)) return "";

            // Home Owners forms take the percentages against Coverage A; other forms use Coverage
            // C. Both fields must be filled before this runs, which CarrierSpecificTranslator
            // ensures by computing them first.
            string coverage = ho.FormType.Contains("Home Owners") ? coverageA : coverageC;
            int quoteValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            int HO3CovA = CF.ConvertStringToInteger(coverage);
            List<int> QRMoldList = new List<int>()
            {
                5000,
                10000
            };
            // Integer division drops any remainder. Example: a base of 250002 gives 62500 and
            // 125001.
            QRMoldList.Add(HO3CovA / 4);
            QRMoldList.Add(HO3CovA / 2);
            QRMoldList.Add(HO3CovA);

            // The mold limit is chosen from five candidates: 5000, 10000, and a quarter, half and
            // all of the base coverage. Min on the (difference, value) tuple picks the smallest
            // gap and, on a tie, the smaller value. Example: base 200000 and a request of $50,000
            // give candidates 5000, 10000, 50000, 100000, 200000; the closest is 50000.
            int closestid = QRMoldList.Min(i => (Difference: Math.Abs(quoteValue - i), Value: i)).Value;
            // IndexOf returns the first match, so when a derived candidate equals a fixed one, the
            // fixed one wins. Example: a base of 20000 makes the quarter 5000, which maps to index
            // 0 and becomes "5000", not "25%". The switch below depends on this list keeping its
            // order.
            int index = QRMoldList.IndexOf(closestid);

            switch (index)
            {
                case 0:
                    return "5000";
                case 1:
                    return "10000";
                case 2:
                    return "25%";
                case 3:
                    return "50%";
                case 4:
                    return "100%";
            }
            return "";
        }

        /// <summary>
        /// The earthquake percentages pass through unchanged. "No Coverage", blank and unknown
        /// values give "None".
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "None";
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                case "25%":
                    return "25%";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Counts the lead's recent claims into three totals for the Loss History page. The counts
        /// are reset to zero first, so an empty or failed lookup leaves zeros.
        /// </summary>
        private void GetClaimsInfo(string Submitted)
        {
            liabilityClaims = 0;
            propertyClaims = 0;
            claimsLast3YearsOver500 = 0;

            // "0" or empty means no claims, so the three counts stay at zero.
            if (string.IsNullOrEmpty(Submitted) || Submitted == "0") return;

            List<string> liabilityClaimsList = new List<string>()
            {
                "Animal Bite - Bodily Injury",
                "Animal Related (non-bite) - Bodily Injury",
                "Fall on Ice and Snow - Bodily Injury",
                "Fall Inside Home - Bodily Injury",
                "Fall Outside Home - Bodily Injury",
                "Sports Related - Bodily Injury",
                "Other Bodily Injury",
                "Animal Related - Property Damage",
                "Sports Related - Property Damage",
                "Property Damage to Property of Others",
                "Residence Employee Liability",
                "Additional Dwelling Rented to Others Liability",
                "Additional Dwelling Maintained by Insured Liability",
                "Business Pursuits Liability",
                "Incidental Office Occupancy Liability",
                "Day Care Liability",
                "All Terrain Vehicle Liability",
                "Snowmobile Liability",
                "Watercraft Liability"
            };

            List<string> propertyClaimsList = new List<string>()
            {
                "Credit Card",
                "Money",
                "Securities",
                "Computer",
                "Refrigerator Contents",
                "SPP Physical Damage",
                "Watercraft Physical Damage",
                "Other Personal Property",
            };

            try
            {
                // Only claims dated within 3 years count. If the lookup fails, the counts keep
                // their zero starting values.
                List<Claim> claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id).Where(c => CF.GetYearsDifferenceFromDate(c.Date) <= 3).ToList();
                // Liability and property counts only include claims whose detail text exactly
                // matches an entry in the lists above. Other details add to neither count.
                liabilityClaims = claimsList.Where(c => liabilityClaimsList.Contains(c.ClaimDetail)).Count();
                propertyClaims = claimsList.Where(c => propertyClaimsList.Contains(c.ClaimDetail)).Count();
                // The over-$500 count covers every claim in the 3-year window whatever its
                // category. A claim of exactly 500 counts.
                claimsLast3YearsOver500 = claimsList.Where(c => CF.ConvertStringToDouble(c.Amount) >= 500).Count();
            }
            catch { }
        }

        /// <summary>
        /// Only "Secondary" becomes "SECONDARY". Seasonal, rental and unknown usage all use
        /// "PRIMARY".
        /// </summary>
        private string GetDwellingType(string Submitted)
        {

            switch (Submitted)
            {
                case "Primary":
                    return "PRIMARY";
                case "Secondary":
                    return "SECONDARY";
                default:
                    return "PRIMARY";
            }
        }

        /// <summary>
        /// Every crawl space percentage uses "CR". Unknown values are sent as slab.
        /// </summary>
        private string GetFoundationType(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "CS";
                case "Open Foundation":
                    return "E";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "CR";
                case "Piers (elevated)":
                    return "P";
                case "Basement":
                    return "B";
                default:
                    return "CS";
            }
        }

        private string GetEarthquakeLossAssessment(string Submitted)
        {
            // No earthquake request means "NONE", which is the value written to
            // heq_lossassessment.
            if (string.IsNullOrWhiteSpace(Submitted) || Submitted == "No Coverage") return "NONE";

            // The earthquake percentage is applied to Coverage A through the shared percent
            // helper, then rounded down to a 5000 step. Example: Coverage A 300000 at 10% is
            // 30000, which returns "30000". Anything under 5000 returns "NONE", and anything over
            // 50000 is held at "50000".
            int quoteValue = CF.ConvertStringToInteger(CF.GetCoverageBFromPercent(coverageA, Submitted));

            // Each threshold rounds down to its step. Example: 27000 gives "25000", and 4999 gives
            // "NONE".
            if (quoteValue >= 50000) return "50000";
            else if (quoteValue >= 45000) return "45000";
            else if (quoteValue >= 40000) return "40000";
            else if (quoteValue >= 35000) return "35000";
            else if (quoteValue >= 30000) return "30000";
            else if (quoteValue >= 25000) return "25000";
            else if (quoteValue >= 20000) return "20000";
            else if (quoteValue >= 15000) return "15000";
            else if (quoteValue >= 10000) return "10000";
            else if (quoteValue >= 5000) return "5000";
            else return "NONE";
        }

        /// <summary>
        /// Index 0 is blanked to give the list an empty first choice.
        /// </summary>
        private List<string> GetProducerList()
        {
            // An empty option list makes the index assignment throw.
            List<string> outPut = browser.SelectListByIdGetAllSelectionsReturnList("ProducerId");
            outPut[0] = "";
            return outPut;
        }

        /// <summary>
        /// Index 0 is blanked to give the list an empty first choice.
        /// </summary>
        private List<string> GetCSRList()
        {
            // An empty option list makes the index assignment throw, as in GetProducerList.
            List<string> outPut = browser.SelectListByNameGetAllSelectionsReturnList("CSRID");
            outPut[0] = "";
            return outPut;
        }

        #endregion
    }
}
