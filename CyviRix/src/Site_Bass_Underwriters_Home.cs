/*
 * Fills and submits a property insurance quote on a web portal through Selenium, using the lead
 * data held by the base class. CarrierSpecificTranslator runs first and turns the lead's answers
 * into the exact option texts the portal lists, storing them in private fields and form flags that
 * the page methods read later. ScanForPage checks page markers in a fixed order and returns the
 * page method to run. Each page method fills its form only on its first call, guarded by a Visited
 * flag, then clicks on in HandsFree mode or prompts the user, and waits until its own marker
 * disappears. On the premiums page the carrier cards are read and each result is recorded through
 * CreateQuote or CreateZeroQuote. The helpers at the end locate Angular Material controls by
 * attribute, label or position, and turn browser-gone exceptions into the "NoPage" result that the
 * page methods treat as a closed window.
 */
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;
using static CyviRix.Automation.WebSiteCarrier;

namespace CyviRix
{

    /// <summary>
    /// All translated values and per-page Visited flags are instance fields, so they persist across
    /// page calls for the life of one object. Nothing here resets them.
    /// </summary>
    public sealed class Site_Bass_Underwriters_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Set the first time ScanForPage finds a window, so maximizing is tried at most once per
        /// object, even if that attempt throws.
        /// </summary>
        private bool siteMaxed;
        /// <summary>
        /// Each Visited flag is set on the first call of its page method. A later call for the same
        /// page skips the filling steps and only repeats the continue-or-prompt and wait part.
        /// </summary>
        private bool HomePageVisited = false;
        private bool BeginQuotePageVisited = false;
        private string primaryResidence;
        private string structureType;
        private string newPurchase;
        private string currentlyInsured;
        private bool coApplicant = false;
        private bool insuredIsOrganization = false;
        private bool separateMailingAddress = false;
        /// <summary>
        /// Passed as the input index to GetRadioButtonIdByDivText for the prior-losses question. No
        /// statement here changes it, so the first input under the question is clicked.
        /// </summary>
        private int anyLossesIn5Years = 0;
        private List<QRFrontDoor.Claim> claims;
        /// <summary>
        /// These five lists are parallel. GetClaims adds exactly one entry to each list per
        /// accepted claim, so index i names the same claim in all of them. PriorLossesPage relies
        /// on that when it reads them by a shared index.
        /// </summary>
        private List<string> claimDate = new List<string>();
        private List<string> claimType = new List<string>();
        private List<bool> claimPaid = new List<bool>();
        private List<string> claimAmount = new List<string>();
        private List<string> claimDescription = new List<string>();
        /// <summary>
        /// Filled from the carrier defaults in GetDefaults. When it stays null or empty, the
        /// Inflation Guard coverage is entered as "3%".
        /// </summary>
        private string inflationGuard;
        /// <summary>
        /// Street, city and state joined by commas, without ZIP or second line. It is typed into
        /// the location autocomplete in BeginQuotePage.
        /// </summary>
        private string fullAddress;
        private string fullMailAddress;

        private bool HomeInformationPageVisited;
        private string constructionType;
        private string stories;
        private string openingProtection;
        private string fireAlarm;
        /// <summary>
        /// Copied from the lead's update year. HomeInformationPage replaces a blank value with the
        /// year built, but only when that method fills Year Built itself.
        /// </summary>
        private string roofYear;
        private string electricalYear;
        private string plumbingYear;
        private string heatingYear;
        private string roofMaterial;
        private string roofAnchoring;
        private string roofShape;

        private bool CoveragesPageVisited = false;
        private string formType;
        private string units;
        /// <summary>
        /// Holds digits only after translation. CoveragesPage overwrites it with the page's own
        /// dwelling amount when ho.RCE is true.
        /// </summary>
        private string coverageA;
        private string coverageB;
        private string coverageC;
        private string coverageD;
        private string coverageE;
        private string coverageF;
        private string AOPDeductible;
        private string windDeductible;
        /// <summary>
        /// Set only by GetWindHailDeductible, when the hurricane deductible is "Excluded".
        /// CoveragesPage then ticks the exclude-wind box instead of choosing a deductible.
        /// </summary>
        private bool windExcluded;

        private bool AdditionalCoveragesPageVisited;
        private string lossAssessment;
        private string waterBackup;
        private string fungusMold;
        private string lawOrdinance;
        private string personalInjury;

        /// <summary>
        /// GetFormType sets at most one of these flags per call, and nothing sets them back to
        /// false. NewQuotePage, QuoteOptionDetailsPage and AdditionalCoveragesPage branch on them.
        /// </summary>
        private bool HO3 = false;
        private bool HO8 = false;
        private bool HO6 = false;
        private bool DP1 = false;
        private bool DP3 = false;
        private string occupancy;
        private string residenceUsageType;
        private string swimmingPool;
        private string electricType;
        private string plumbingType;
        private string heatSource;
        private string protectionClass;
        private string families;
        private string burglarAlarm;
        private string earthQuake;
        private string personalPropertyValuation;
        private string waterDamageSublimit;
        private string extendedReplacementCost;
        /// <summary>
        /// Set in QuoteOptionDetailsPage from the page's section name. It picks the premium card
        /// read in manual mode and the dwelling-fire branch of that page. It stays null until that
        /// page has been filled.
        /// </summary>
        private string selectedCarrier;

        private bool NewQuotePageVisited;
        private bool OfficeAndAgencyPageVisited;
        private bool LocationPageVisited;
        private bool PropertyPageVisited;
        private bool MortgageePageVisited;
        private bool AdditionalInterestsPageVisited;
        private bool PriorLossesPageVisited;
        private bool QuoteOptionsWithPremiumsPageVisited;
        private bool QuoteOptionsPageVisited;
        private bool QuoteOptionDetailsPageVisited;
        private bool CompleteQuestionsPageVisited;

        public override string CarrierName { get { return "Bass Underwriters"; } }
        /// <summary>
        /// A new Guid is built on every access, always from the same text, so the value compares
        /// equal each time.
        /// </summary>
        public override Guid Carrier_Id { get { return new Guid("2c7852c4-3fc2-4745-afa1-bd41275bdfde"); } }

        /// <summary>
        /// Adds no state of its own. Every argument goes to the base constructor, and every private
        /// field starts at its declared initial value.
        /// </summary>
        public Site_Bass_Underwriters_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Reopens an existing submission in several steps. It opens the Submissions list, searches
        /// for PolicyID, and opens the match when a card with that ID is shown. It then moves to
        /// the Quotes tab and the first quote entry. Any browser step that returns "NoPage" ends
        /// the method at that point.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            browser.WaitForComplete(10);
            WaitForSpinner();

            infoBox.Update(browser.SafehWnd(), "Clicking Submissions", LogFileName, false);
            if (browser.SpanByTextClick("Submissions", "Highlight", "NoRegEx") == "NoPage")
                return;
            WaitForSpinner();

            // Search Policy
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName, false);
            if (browser.TextBoxByAttributeSetValue("data-testid", "search-submissions-list", PolicyID, "Highlight", "NoRegEx") == "NoPage")
                return;
            WaitForSpinner();

            // Find policy
            if (browser.ElementByTagAndAttributeValueExists("div", "data-testid", "submission-" + PolicyID))
            {
                infoBox.Update(browser.SafehWnd(), "Opening Policy", LogFileName, false);
                if (browser.DivByTextClick("Submission Number", "Highlight") == "NoPage")
                    return;
            }
            WaitForSpinner();

            infoBox.Update(browser.SafehWnd(), "Clicking Quotes", LogFileName, false);
            if (browser.DivByTextClick("Quotes", "UseRegEx", "Highlight") == "NoPage")
                return;

            // The "Quotes-" pattern is used as a regex with index 0, so the first div whose
            // data-testid matches is clicked. A "NoPage" result here changes nothing, because the
            // if body is empty.
            if (browser.ElementByTagAndAttributeValueClick("div", "data-testid", "Quotes-", 0, "UseRegEx", "Highlight") == "NoPage")
            {

            }

        }

        /// <summary>
        /// Looks up the inflation guard default by its exact DefaultName. With no such entry, the
        /// null-conditional leaves inflationGuard null, and GetAdditionalCoverageValue then falls
        /// back to "3%".
        /// </summary>
        protected override void GetDefaults()
        {
            inflationGuard = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BassUnderwritersInflationGuard")?.DefaultValue;
        }

        /// <summary>
        /// Converts the lead's raw answers into portal option texts and stores them in fields. It
        /// must run before any page method, for two reasons. GetFormType sets the form flags that
        /// the page methods branch on. GetAOPDeductible and GetWindHailDeductible read coverageA,
        /// so coverageA has to be assigned before they are called. Every path shown returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Besides returning the form code, GetFormType sets one form flag. HO-4, HO-5,
            // mobile-home forms and any unlisted text return "" and set none. NewQuotePage then
            // clicks no product button before Start.
            formType = GetFormType(ho.FormType);

            // Example: address "1 Main St", city "Springfield" and state "IL" give "1 Main St,
            // Springfield, IL". Address2 and ZIP are not part of it.
            fullAddress = ho.Address + ", " + ho.City + ", " + ho.State;
            fullMailAddress = client.Address + ", " + client.City + ", " + client.State;

            // Only the exact text "Primary" gives "Yes". Any other usage type, including null,
            // gives "No".
            if (ho.UsageType == "Primary") primaryResidence = "Yes";
            else primaryResidence = "No";

            if (ho.StructureType.Contains("Condo")) structureType = "Condo";
            else structureType = "Home";

            // Only the exact structure type "Duplex" selects "Duplex" dwelling units. Every other
            // type, such as "Triplex", gives "Single".
            if (ho.StructureType == "Duplex") units = "Duplex";
            else units = "Single";

            // The residence type entered on PropertyPage is this mapping's result. For example,
            // "Quadplex" becomes "Fourplex" and an unlisted type becomes "Dwelling".
            structureType = GetStructureType(ho.StructureType);
            if (ho.NewPurchase == "Yes") newPurchase = "Yes";
            else newPurchase = "No";

            // A co-applicant counts only when both the first and last names are non-blank. A first
            // name alone leaves coApplicant false.
            if (!String.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !String.IsNullOrWhiteSpace(client.CoApplicantNameLast)) coApplicant = true;

            // A null EntityType also differs from "Individual", so a non-blank EntityName is
            // enough in that case to mark the insured as an organization.
            if (client.EntityType != "Individual" && !String.IsNullOrWhiteSpace(client.EntityName)) insuredIsOrganization = true;

            // Plain string equality is used, so addresses that differ only in case or spacing are
            // also treated as a separate mailing address.
            if (ho.Address != client.Address) separateMailingAddress = true;

            // The claims for the agency and client are fetched on every translation. They are
            // loaded into the claim lists only when ho.Claims is exactly "Yes".
            var leadClaims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            if (ho.Claims == "Yes")
            {
                GetClaims(leadClaims);
            }

            if (ho.CurrentlyInsured == "Yes") currentlyInsured = "Yes";
            else currentlyInsured = "No";

            // Each Get* mapper below turns a lead value into a listed portal option and has its
            // own fallback for values it doesn't list.
            constructionType = GetConstructionType(ho.ConstructionType);
            stories = GetStories(ho.Stories);
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // The four update years are copied unchanged and may be blank.
            roofYear = ho.UpdateRoofYear;
            electricalYear = ho.UpdateElectricalYear;
            plumbingYear = ho.UpdatePlumbingYear;
            heatingYear = ho.UpdateHeatingYear;
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofAnchoring = GetRoofWallConnection(ho.RoofWallConnection);
            roofShape = GetRoofShape(ho.RoofShape);
            occupancy = GetOccupancy(ho.UsageType);
            residenceUsageType = GetResidenceUsageType(ho.UsageType);
            swimmingPool = GetSwimmingPool(ho.Pool);
            electricType = GetElectricType(ho.ElectricalType);
            plumbingType = GetPlumbingType(ho.PlumbingType);
            heatSource = GetHeatSource(ho.PrimaryHeatSource);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            families = GetFamilies(ho.Families);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);


            // Coverages A to D are reduced to digits by CF.GetNumbersOnly before being typed into
            // the numeric boxes. E and F instead go through mappers, because the portal lists them
            // as choices.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageB = CF.GetNumbersOnly(ho.CoverageB);
            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            coverageD = CF.GetNumbersOnly(ho.CoverageD);
            // Examples: a "$0" liability limit becomes "$50,000", and a "$2,000" medical payment
            // becomes "$5,000".
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // With false, a "$500" deductible stays "$500". The water-damage lookup in
            // GetAdditionalCoverageValue calls the same mapper with true.
            AOPDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, false);
            // coverageA, already digits only, is the base for turning a dollar deductible into a
            // percentage. This call also sets windExcluded when the input is "Excluded".
            windDeductible = GetWindHailDeductible(ho.HurricaneDeductible, coverageA);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // When the lead has no water backup, the amount is ignored and "Excluded" is entered.
            waterBackup = ho.WaterBackup ? GetWaterBackupAmount(ho.WaterBackupAmount) : "Excluded";
            // An exclusion gives "Excluded". Otherwise the fixed "$10,000" sublimit is used,
            // whatever the lead's amount.
            waterDamageSublimit = ho.WaterDamageExclusion ? "Excluded" : "$10,000";
            personalPropertyValuation = ho.OptionalPersonalPropertyReplacementCost ? "Replacement Cost" : "Actual Cash Value";
            // Increased replacement cost is entered as the fixed "125%" whenever the lead asks for
            // it.
            extendedReplacementCost = ho.IncreaseReplacementCostOnDwelling ? "125%" : "Excluded";
            fungusMold = GetFungusMold(ho.FungusMold);
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            earthQuake = GetEarthquakeDeductible(ho.EarthquakeDeductible);
            personalInjury = ho.PersonalInjuryCoverage ? "Included" : "Excluded";
            if (handsFree)
            {
            }
            return true;
        }

        /// <summary>
        /// Works out which page the browser shows and returns the method to run for it. It returns
        /// null when nothing matches or the session has ended. On the first scan it also deals with
        /// a session that was already open: in HandsFree mode it logs out, and in manual mode it
        /// asks the user. pageFound is set false at the start and true on each path that returns a
        /// page method.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            // See if Chrome is still open or window closed.
            browser.AttachToPageByURL("bassuw.com", AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL("bassuw.com", AttachToPageTimeoutLength);
            // Only the first scan reacts to a window that was already attached before this object
            // opened one.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);

                    // The menu, Log Out and Close steps don't check their results. If logging out
                    // already closed the window, browser.Exists is false and Close is not called.
                    browser.ElementByTextClick("menu", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    browser.SpanByTextClick("Log Out",  "NoRegEx");
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // The dialog is owned by a new TopMost form, so it sits above the browser
                    // window. Yes keeps the open page and the scan goes on with it. No logs out
                    // and closes, and the check below then returns CreateSite.
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true }, $"QuoteRush has detected that you already have {CarrierName} open." + Environment.NewLine + Environment.NewLine +
                                                                                "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                                                                                "(No will close window and start a new session)",
                                                                                CarrierName + " Already Open", MessageBoxButtons.YesNo,
                                                                                MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName , LogFileName, false);

                        browser.ElementByTextClick("menu", "NoRegEx");
                        CF.WaitUsingTicks(1);
                        browser.SpanByTextClick("Log Out", "NoRegEx");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            // With no window, the first scan returns CreateSite to open one. Any later scan
            // returns null with pageFound false.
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

            // Maximize and bring-to-front are tried once. Exceptions are ignored and not retried,
            // because siteMaxed is already true.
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
            // Checks run in order: first a browser DNS error URL, then the login form by its
            // username-input box, then the portal pages.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
            else if (browser.TextBoxByIdExists("username-input")) return LoginPage;
            else
            {
                // In HandsFree mode, a page that is already past login before this object has
                // logged in is logged out first. If the username box does not appear afterwards, a
                // zero quote records the reason, the window is closed and null is returned.
                if (!LoginVisited && handsFree)
                {
                    browser.ElementByTextClick("menu", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    browser.SpanByTextClick("Log Out", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("username-input", LogFileName))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
                // Each marker is tested only after every marker above it has failed, so moving a
                // line changes which page wins. The Quote Options test excludes pages that show
                // proposal-card-header-button, so those reach the premiums check at the end.
                if (browser.DivByClassExists("main-container dashboard")) return HomePage;
                else if (browser.ButtonByTextExists("Homeowners", "UseRegEx")) return NewQuotePage;
                else if (browser.DivByTextExists("Office Info")) return OfficeAndAgencyPage;
                else if (browser.DivByTextExists("ADDRESS SEARCH", "UseRegEx")) return LocationPage;
                else if (browser.LabelByTextExists("Square Footage", "UseRegEx")) return PropertyPage;
                else if (browser.DivByTextExists("MORTGAGEES", "UseRegEx")) return MortageesPage;
                else if (browser.DivByTextExists("ADDITIONAL INTEREST", "UseRegEx")) return AdditionalInterestsPage;
                else if (browser.DivByTextExists("PRIOR LOSSES", "UseRegEx")) return PriorLossesPage;
                else if (browser.DivByTextExists("Quote Options", "UseRegEx") && !browser.DivByClassExists("proposal-card-header-button")) return QuoteOptionsPage;
                else if (browser.DivByTextExists("Quote Option Details", "UseRegEx")) return QuoteOptionDetailsPage;
                else if (browser.DivByClassExists("proposal-card-header-button")) return QuoteOptionsWithPremiumsPage;


                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Opens the indication dialog on the page and copies the limits and deductibles into the
        /// PQ fields. The first six spans containing "$" are taken as coverages A to F in page
        /// order. Each deductible is read from the third following sibling span of its label. Any
        /// failure is swallowed, and PQ keeps whatever was copied before it.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            // When selectedCarrier is null or no card title matches, card is null. The FindElement
            // call then throws, and the catch skips the whole read.
            var card = GetSelectedCarrierCard(selectedCarrier);
            if (browser is Automation.AutomateChrome ba)
            {
                try
                {
                    card.FindElement(By.XPath("//button[text()='VIEW INDICATION']")).Click();
                    WaitForSpinner();
                    CF.WaitUsingTicks(2);
                    // Indexes 0 to 5 map to A to F. If fewer than six such spans exist, the index
                    // throws and reading stops, leaving the later fields unchanged.
                    PQ.CoverageA = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[0].Text);
                    PQ.CoverageB = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[1].Text);
                    PQ.CoverageC = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[2].Text);
                    PQ.CoverageD = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[3].Text);
                    PQ.CoverageE = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[4].Text);
                    PQ.CoverageF = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[5].Text);
                    PQ.AllOtherPerils = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='AOP Deductible']//following-sibling::span[3]")).Text);
                    // For FL the wind value goes into HurricaneDeductible, and elsewhere into
                    // WindHailDeductible. The field that is not read keeps its earlier value.
                    if (ho.State == "FL") PQ.HurricaneDeductible = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='Wind Deductible']//following-sibling::span[3]")).Text);
                    else PQ.WindHailDeductible = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='Wind Deductible']//following-sibling::span[3]")).Text);
                    // Set to true whatever the dialog shows.
                    PQ.OptionalPersonalPropertyReplacementCost = true;

                    // All three deductibles go through DeductibleFormatter, including the wind
                    // field that was not read above.
                    PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                    PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                    PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
                    // Closing the dialog returns to the card list that callers read next.
                    ba._driver.FindElement(By.XPath("//mat-icon[text()='close']")).Click();
                    CF.WaitUsingTicks(2);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the login form once per object. It then loops while "PLEASE LOGIN" is shown, until
        /// NextSite or CancelQuoting is set. A disabled account, or a wrong password in HandsFree
        /// mode, records a zero quote, marks the run invalid and closes the window. In manual mode
        /// a wrong password leads to one credential check per call of this method, and the form is
        /// filled again only if the username or password changed.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            //Fill Login
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // Keeps the manual credential check to one time per call, even though the error text
            // stays on screen across loop passes.
            bool falseLoginNotified = false;
            while (browser.DivByTextExists("PLEASE LOGIN") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("Your account is disabled. Please contact your underwriter."))
                {
                    infoBox.Update(browser.SafehWnd(), "Your account is disabled. Please contact your underwriter", LogFileName, false);
                    CreateZeroQuote("Your account is disabled. Please contact your underwriter.");
                    result = "Disabled Account";
                    valid = false;
                    browser.Close();
                }
                if (browser.SpanByTextExists("Incorrect user name or password."))
                {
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
                        if (!falseLoginNotified)
                        {
                            falseLoginNotified = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // CurrentLogins holds the CLI value from before GetQuotingLogins runs.
                            // A difference in username or password afterwards is what triggers a
                            // second FillLogin.
                            var CurrentLogins = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool credsChanged = false;
                            if (CurrentLogins.Username != CLI.Username || CurrentLogins.Password != CLI.Password) credsChanged = true;
                            if (credsChanged)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The login has two steps: the username and Continue first, then the password box and Sign
        /// in. A "NoPage" result at any step ends the method. The result of the final click is not
        /// acted on.
        /// </summary>
        protected override void FillLogin()
        {
            // Username
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("username-input", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                return;

            // Continue
            infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
            if (browser.ButtonByTextClick("Continue", "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(1);

            // Password
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);

            // Sign In
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByTextClick("Sign in", "Highlight", "NoRegEx") == "NoPage")
            {
            }
        }

        /// <summary>
        /// On the first call only, it clicks the header logo. On every call it clicks New, then
        /// waits until the dashboard container is gone or the run is skipped or cancelled.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomePageVisited)
            {
                HomePageVisited = true;
                try
                {
                    // The logo click runs only when browser is an Automation.AutomateChrome. A
                    // missing logo throws, and the exception is ignored.
                    if (browser is Automation.AutomateChrome ba)
                    {
                        ba.ClickElement(ba.FindElementByXPath("//img[@class=\"logo\"]"));
                    }
                }
                catch
                {

                }
            }

            infoBox.Update(browser.SafehWnd(), "Clicking New", LogFileName, false);
            if (browser.SpanByTextClick("New", "NoRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            while (browser.DivByClassExists("main-container dashboard") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting)) CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the first application step once: product, Start, insured names, effective date,
        /// contact data, purchase and prior-coverage answers, risk state, inspection contact, and
        /// the mailing address entered by hand. Afterwards, on every call, HandsFree mode clicks
        /// Save &amp; Continue and manual mode asks the user to. Both then wait while the "Full
        /// Name" label is shown, calling CheckForError on each pass.
        /// </summary>
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            if (!NewQuotePageVisited)
            {
                NewQuotePageVisited = true;

                // Click Homeowners
                if (HO3 || HO8)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Homeowners", LogFileName, false);
                    if (browser.ButtonByTextClick("Homeowners", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (HO6)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Condo", LogFileName, false);
                    if (browser.ButtonByTextClick("Condo", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                }
                else if (DP1 || DP3)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Dwelling", LogFileName, false);
                    if (browser.ButtonByTextClick("Dwelling", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                }
                infoBox.Update(browser.SafehWnd(), "Clicking Start", LogFileName, false);
                if (browser.ButtonByTextClick("Start", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);

                // Entity Name
                if (client.EntityType != "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 0, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Doing Business as", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "insured-dba", client.EntityName ?? "", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    if (!string.IsNullOrEmpty(client.CoApplicantNameFirst))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Doing Business as", LogFileName, false);
                        if (browser.TextBoxByAttributeSetValue("data-testid", "insured-co-insured", client.CoApplicantNameFirst + " " + client.CoApplicantNameLast, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }


                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "insured-effective-date", ho.PolicyEffectiveDate ?? "", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Named Insured", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "submission-insured-named-insured", client.NameFirst + " " + client.NameLast, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // The main phone number is used first. The cell number is used only when the main
                // number is empty. With neither, the phone box is left untouched.
                if (!String.IsNullOrEmpty(client.PhoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Phone", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "insured-phone", client.PhoneNumber ?? "", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (String.IsNullOrEmpty(client.PhoneNumber) && !String.IsNullOrEmpty(client.PhoneCell))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Phone", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "insured-phone", client.PhoneCell ?? "", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrEmpty(client.EmailAddress))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Insured Email", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "insured-email", client.EmailAddress ?? "", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                }

                infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName, false);
                // Span index 1 belongs to the new-purchase question and index 2 to the
                // prior-coverage question. Prior coverage is answered only when the purchase is
                // not new.
                if (newPurchase == "No")
                {
                    if (browser.SpanByTextAndIndexClick("No", 1, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage", LogFileName, false);
                    if(currentlyInsured == "Yes")
                    {
                        if (browser.SpanByTextAndIndexClick("Yes", 2, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SpanByTextAndIndexClick("No", 2, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                }
                else
                {
                    if (browser.SpanByTextAndIndexClick("Yes", 1, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Primary Risk State", LogFileName, false);
                // ho.State is typed as-is into the risk state box found by its aria-autocomplete
                // attribute.
                if (browser.TextBoxByAttributeSetValue("aria-autocomplete", "list", ho.State) == "NoPage")
                    return "Closed Unexpectedly";

                // The inspection contact is entered only with a wind mitigation form and a
                // non-empty inspector name. If the portal flags it, CheckForError retypes it
                // keeping only letters, apostrophes and spaces.
                if(ho.HaveWindMitForm && !String.IsNullOrEmpty(ho.WindMitInspectorName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Contact Name", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "insured-inspection-contact-name", ho.WindMitInspectorName, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // The mailing address comes from client.Address and client.Zip. City and state are
                // not typed on this step.
                infoBox.Update(browser.SafehWnd(), "Clicking Manually Enter Address", LogFileName, false);
                if (browser.LinkByTextClick("Manually Enter Address", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Address", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "address-entry-street-address-1", client.Address, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting ZIP", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "address-entry-zip-code", client.Zip, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
            }
            // This part runs on every call, including calls where NewQuotePageVisited skipped the
            // filling block.
            if (handsFree)
            {
                CheckForError();
                infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save & Continue", LogFileName, true);
            }

            while (browser.LabelByTextExists("Full Name", "NoRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";

        }

        /// <summary>
        /// Fills an applicant form that has named fields, a location autocomplete, and checkbox-led
        /// sections for co-applicant, organization and separate mailing address. The address is
        /// typed into the autocomplete and the first suggestion is taken. If the portal then says
        /// the address could not be located, a manual form is filled field by field instead. As
        /// elsewhere, the filling runs once, and every call ends by advancing or prompting and
        /// waiting while "First Name" is shown.
        /// </summary>
        private string BeginQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Begin Quote Page", LogFileName, false);
            if (!BeginQuotePageVisited)
            {
                BeginQuotePageVisited = true;

                string tbId = "";
                // Named Insured
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("First Name", client.NameFirst, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("Last Name", client.NameLast, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                tbId = GetTextfieldIdByLabel("Location Street Address");
                infoBox.Update(browser.SafehWnd(), "Setting Location Street Address", LogFileName, false);
                if (browser.TextBoxByIdTypeUsingKeyboard(tbId, fullAddress, .1, "NoRegEx", "Highlight", "UseJavaScript", "NoTab", "ClickAgain") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchChange(tbId);
                browser.ElementByIdDispatchInput(tbId);
                browser.ElementByIdDispatchKeydown(tbId);
                browser.ElementByIdDispatchBlur(tbId);
                CF.WaitUsingTicks(2);

                // timeout marks the start of the suggestion poll. The poll stops once a mat-option
                // with "address" in its class appears or CF.ElapsedTime(timeout) reaches 10.
                DateTime timeout = DateTime.Now;

                try
                {
                    if (browser is Automation.AutomateChrome ba)
                    {
                        var options = ba.FindElementsByXPath("//mat-option[contains(@class,\"address\")]");
                        if (options.Count == 0)
                        {
                            while (options.Count == 0 && CF.ElapsedTime(timeout) < 10)
                                options = ba.FindElementsByXPath("//mat-option[contains(@class,\"address\")]");

                        }
                        // The first suggestion is clicked without comparing its text to the
                        // address.
                        if (options.Count > 0)
                        {
                            ba.ClickElement(options[0]);
                        }
                        else
                        {
                            // Second try: the address is typed again without the UseJavaScript and
                            // NoTab flags, one keydown is sent, and the poll restarts. If it still
                            // finds nothing, options[0] throws and the catch ends the attempt. The
                            // method then continues with the spinner wait and the not-located
                            // check.
                            infoBox.Update(browser.SafehWnd(), "Setting Location Street Address Again", LogFileName, false);
                            if (browser.TextBoxByIdTypeUsingKeyboard(tbId, fullAddress, .1, "NoRegEx", "Highlight", "ClickAgain") == "NoPage")
                                return "Closed Unexpectedly";
                            browser.ElementByIdDispatchKeydown(tbId);
                            CF.WaitUsingTicks(2);
                            timeout = DateTime.Now;
                            options = ba.FindElementsByXPath("//mat-option[contains(@class,\"address\")]");
                            if (options.Count == 0)
                            {
                                while (options.Count == 0 && CF.ElapsedTime(timeout) < 10)
                                    options = ba.FindElementsByXPath("//mat-option[contains(@class,\"address\")]");

                            }
                            ba.ClickElement(options[0]);
                        }
                    }
                }
                catch
                {
                }
                CF.WaitUsingTicks(2);

                WaitForSpinner();

                // Fallback when the portal reports the address can't be located: dismiss the
                // message with OK, open the manual address form, and fill street, the optional
                // second line, ZIP and city from ho.
                if (browser.SpanByTextExists("The Address could not be located, please enter it manually."))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
                    if (browser.SpanByTextClick("OK", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Clicked Can't find the address?", LogFileName, false);
                    if (browser.SpanByTextClick("find the address", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    // Both spellings of the label are tried. The second is used only when the
                    // first finds no field and returns "".
                    tbId = GetTextfieldIdByLabel("Street Adress 1");
                    if(String.IsNullOrWhiteSpace(tbId)) tbId = GetTextfieldIdByLabel("Street Address 1");
                    infoBox.Update(browser.SafehWnd(), "Setting Location Street Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(tbId, ho.Address, "NoRegEx", "Highlight", "UseJavaScript", "NoTab", "ClickAgain") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchChange(tbId);
                    browser.ElementByIdDispatchInput(tbId);
                    browser.ElementByIdDispatchKeydown(tbId);
                    browser.ElementByIdDispatchBlur(tbId);

                    if (!String.IsNullOrWhiteSpace(ho.Address2))
                    {
                        tbId = GetTextfieldIdByLabel("Street Adress 2");
                        if (String.IsNullOrWhiteSpace(tbId)) tbId = GetTextfieldIdByLabel("Street Address 2");
                        infoBox.Update(browser.SafehWnd(), "Setting Street Address 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(tbId, ho.Address2, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    tbId = GetTextfieldIdByLabel("Zip");
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(tbId, ho.Zip, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";


                    tbId = GetTextfieldIdByLabel("City");
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(tbId, ho.City, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    // When a suggestion was taken, a second address line can only be entered after
                    // unticking the "No Unit/Apt/Ste#" box.
                    if (!String.IsNullOrWhiteSpace(ho.Address2))
                    {
                        tbId = GetCheckBoxIdBySpan("No Unit/Apt/Ste#", 0);
                        infoBox.Update(browser.SafehWnd(), "Checking 'No Unit/Apt/Ste#'", LogFileName, false);
                        if (browser.CheckBoxByIdUnCheck(tbId, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("Unit Number", ho.Address2, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                }
                // Primary Residence
                infoBox.Update(browser.SafehWnd(), "Setting Primary Residence", LogFileName, false);
                // With NoRegEx, SelectListByNameSetBySelection matches mat-select by exact name,
                // so these names must equal the portal's name attributes character for character.
                if (SelectListByNameSetBySelection("isResidencePrimary", primaryResidence, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Dwelling Type
                infoBox.Update(browser.SafehWnd(), "Setting Home/Condo", LogFileName, false);
                if (SelectListByNameSetBySelection("Insurance Type", structureType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Prior Losses
                tbId = GetRadioButtonIdByDivText("Has there been any losses for this applicant or this property in the last 5 years?", anyLossesIn5Years);
                if (!String.IsNullOrWhiteSpace(tbId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has there been any losses for this applicant or this property in the last 5 years?", LogFileName, false);
                    if (browser.RadioButtonByIdClick(tbId, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                //New Purchase
                infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName, false);
                if (SelectListByNameSetBySelection("New Purchase", newPurchase, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Currently Insured
                if (newPurchase == "No")
                {
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage", LogFileName, false);
                    if (SelectListByNameSetBySelection("Prior Coverage", currentlyInsured, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Co-App Name
                if (coApplicant)
                {
                    // GetCheckBoxIdBySpan returns "" when the text is not found. The
                    // CheckBoxByIdCheck helper is then called with that empty id.
                    tbId = GetCheckBoxIdBySpan("Has Co-Applicant", 0);
                    infoBox.Update(browser.SafehWnd(), "Checking Has Co-Applicant", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(tbId, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Co App First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Co-Applicant First Name", client.CoApplicantNameFirst, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Co App Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Co-Applicant Last Name", client.CoApplicantNameLast, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                }

                // Entity Name
                if (insuredIsOrganization)
                {
                    tbId = GetCheckBoxIdBySpan("Insured is an organization", 0);
                    infoBox.Update(browser.SafehWnd(), "Checking Insured is an organization", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(tbId, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Organization Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Organization Name", client.EntityName, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Mailing Address
                if (separateMailingAddress)
                {
                    tbId = GetCheckBoxIdBySpan("Separate Mailing Address", 0);
                    infoBox.Update(browser.SafehWnd(), "Checking Separate Mailing Address", LogFileName, false);
                    if (browser.CheckBoxByIdCheck(tbId, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    tbId = GetTextfieldIdByLabel("Mailing Street Address");
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Street Address", LogFileName, false);
                    // The mailing address is typed as one line with ZIP and ", USA" appended, for
                    // example "1 Main St, Springfield, IL, 62701, USA". The first mat-option-text
                    // span is then clicked.
                    if (browser.TextBoxByIdTypeUsingKeyboard(tbId, client.Address + ", " + client.City + ", " + client.State + ", " + client.Zip + ", USA",.1, "NoRegEx", "Highlight", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                        return "Closed Unexpectedly";

                    if (browser.SpanByClassAndByIndexClick("mat-option-text", 0) == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(2);
                }
            }


            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.SpanByTextClick("Next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Leaving while the "First Name" box is still present would make the next scan run
            // this method again, now only as a wait.
            while (browser.TextBoxByNameExists("First Name") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Enters nothing. The first call clicks Save &amp; Continue, and every call waits while
        /// "Office Info" is shown, checking for errors on each pass.
        /// </summary>
        private string OfficeAndAgencyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Office and Agency Page", LogFileName, false);
            if (!OfficeAndAgencyPageVisited)
            {
                OfficeAndAgencyPageVisited = true;

                // Save & Continue
                infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.DivByTextExists("Office Info") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Enters the property address by hand, using street and ZIP from ho, saves it, and on the
        /// first call either saves again (HandsFree) or prompts. Every call, repeats included, then
        /// waits while "Physical Address" is shown, waits for a Save button, and clicks Save &amp;
        /// Continue. The return value depends only on whether that final click reports "NoPage".
        /// </summary>
        private string LocationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Location Page", LogFileName, false);
            if (!LocationPageVisited)
            {
                LocationPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Manually Enter Address", LogFileName, false);
                if (browser.LinkByTextClick("Manually Enter Address", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Address", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "address-entry-street-address-1", ho.Address, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting ZIP", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "address-entry-zip-code", ho.Zip, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Save", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForSpinner();
                // Waits for the save to finish. It keeps waiting until a Save button appears,
                // the browser closes, or the site is skipped or cancelled.
                while (!browser.ButtonByTextExists("Save", "UseRegEx") && browser.Exists && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                {
                    CF.WaitUsingTicks(1);
                }

                // In HandsFree mode Save is clicked a second time after the first save has
                // finished.
                if (handsFree)
                {

                    // Save & Continue
                    infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                    if (browser.ButtonByTextClick("Save", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save & Continue", LogFileName, true);
                }
            }
            while (browser.LabelByTextExists("Physical Address", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            WaitForSpinner();
            // Like the earlier wait, this also ends when the window closes, so the click below
            // then reports the closed page.
            while (!browser.ButtonByTextExists("Save", "UseRegEx") && browser.Exists && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
            if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage")
                return "Closed Unexpectedly";
            else
            {
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Most choices are aria-autocomplete inputs filled by position, and i counts them in page
        /// order. Adding, removing or reordering a step shifts every later index. Example:
        /// construction is 0, solar 1, roof cover 2, and so on up to opening protection at 8. With
        /// the pool question shown, the pool takes 9 and the theft alarm ends at 16. Without it,
        /// electric type takes 9 and the theft alarm takes 15.
        /// </summary>
        private string PropertyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName, false);
            if (!PropertyPageVisited)
            {
                PropertyPageVisited = true; int i = 0;

                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "square-footage-input", ho.SquareFeet, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, constructionType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "number-of-stories-input", stories, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Solar Panels", LogFileName, false);
                // Solar panels is always answered "Unknown".
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Unknown") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Cover Type", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, roofMaterial) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, roofShape) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Anchor", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, roofAnchoring) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, occupancy) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Residence Usage Type", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, residenceUsageType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, structureType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, openingProtection) == "NoPage")
                    return "Closed Unexpectedly";

                // The pool input exists only when its label is on the page. Testing for the label
                // first keeps i in line with the inputs actually present.
                if (browser.LabelByTextExists("Swimming Pool *", "UseRegEX"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, swimmingPool) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "year-built-input", ho.YearBuilt, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Water Heater Update", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "water-heater-year-input", ho.WaterHeaterYear, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Roof Update", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "roof-year-input", roofYear, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Wiring Update", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "wiring-year-input", electricalYear, "Highlight", "NoTab") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Electric Type", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, electricType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "plumbing-year-input", plumbingYear, "NoTab") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Plumbing Type", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, plumbingType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting HVAC Update", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "hvac-year-input", heatingYear, "Highlight", "NoTab") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Heat Source", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, heatSource) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, protectionClass) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, families) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, fireAlarm) == "NoPage")
                    return "Closed Unexpectedly";


                infoBox.Update(browser.SafehWnd(), "Setting Theft Alarm", LogFileName, false);
                // This is the last autocomplete filled here, so i is not incremented.
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i, burglarAlarm) == "NoPage")
                    return "Closed Unexpectedly";


                // A rental gets an extra question first. Its "No" at index 0 answers the
                // separate-structure question, and the flood "Yes" moves to index 1. A rental
                // without a flood policy gets no flood click. Other usages answer the flood
                // question at index 0.
                if(ho.UsageType == "Rental")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Separate Structure Rented Out", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("No", 0, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Policy", LogFileName, false);
                    if (ho.FloodPolicy)
                    {
                        if (browser.SpanByTextAndIndexClick("Yes", 1, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else if(ho.FloodPolicy)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Policy", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 0, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.SpanByTextAndIndexClick("No", 0, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                    if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save & Continue", LogFileName, true);
                }
            }
            // The Square Footage label is also the marker ScanForPage uses for this page, so
            // waiting on it prevents the same page from being scanned again.
            while (browser.LabelByTextExists("Square Footage", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Adds no mortgagees. The first call clicks Continue, and every call waits while the
        /// MORTGAGEES heading is shown.
        /// </summary>
        private string MortageesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Mortgagees Page", LogFileName, false);
            if (!MortgageePageVisited)
            {
                MortgageePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Continue", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.DivByTextExists("MORTGAGEES", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Adds no additional interests. It clicks Continue once, then waits while the heading is
        /// shown, checking for errors on each pass.
        /// </summary>
        private string AdditionalInterestsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Interests Page", LogFileName, false);
            if (!AdditionalInterestsPageVisited)
            {
                AdditionalInterestsPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                if (browser.ButtonByTextClick("Continue", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.DivByTextExists("ADDITIONAL INTEREST", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Adds one prior loss for each claim GetClaims kept, in list order, reading the same index
        /// from every parallel list. With no claims it just clicks Continue.
        /// </summary>
        private string PriorLossesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Prior Losses Page", LogFileName, false);
            if (!PriorLossesPageVisited)
            {
                PriorLossesPageVisited = true;
                if (claimDate.Count > 0)
                {
                    for (int i = 0; i < claimDate.Count(); i++)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Add Prior Loss", LogFileName, false);
                        if (browser.ButtonByTextClick("Add Prior Loss", "UseRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);

                        infoBox.Update(browser.SafehWnd(), "Setting Loss Date", LogFileName, false);
                        if (browser.TextBoxByAttributeSetValue("data-testid", "loss-date-input", claimDate[i], "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        // A paid claim is entered as Closed with its amount. An unpaid claim is
                        // entered as Open with "0" paid.
                        if (claimPaid[i])
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Status", LogFileName, false);
                            // The status autocomplete is taken as the first on the page and loss
                            // cause as the second, so each new loss form has to present them in
                            // that order.
                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", 0, "Closed") == "NoPage")
                                return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Setting Paid Amount", LogFileName, false);
                            if (browser.TextBoxByAttributeSetValue("data-testid", "paid-amount-input", claimAmount[i], "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Status", LogFileName, false);
                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", 0, "Open") == "NoPage")
                                return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Setting Paid Amount", LogFileName, false);
                            if (browser.TextBoxByAttributeSetValue("data-testid", "paid-amount-input", "0", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Cause", LogFileName, false);
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", 1, claimType[i]) == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Description", LogFileName, false);
                        if (browser.TextBoxByAttributeSetValue("data-testid", "claim-description-input", claimDescription[i], "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                        // Each loss is saved with Save & Continue before the next Add Prior Loss
                        // is clicked.
                        if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForSpinner();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                    if (browser.ButtonByTextClick("Continue", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // With claims in HandsFree mode, one more Save & Continue leaves the page. Every
                // other case shows the verify prompt, including HandsFree with no claims after
                // Continue was already clicked.
                if (handsFree && claimDate.Count > 0)
                {
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                    if (browser.ButtonByTextClick("Save & Continue", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                }
            }
            while (browser.DivByTextExists("PRIOR LOSSES", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Waits until a mat-menu-trigger div is visible. In HandsFree mode it then opens the edit
        /// menu on the card whose title matches the literal passed to GetSelectedCarrierCard. If
        /// that card is missing, card is null, the click throws, and the exception is ignored. The
        /// final wait ends when the trigger is hidden, premium cards appear, or the run is skipped
        /// or cancelled.
        /// </summary>
        private string QuoteOptionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Options Page", LogFileName, false);
            if (!QuoteOptionsPageVisited)
            {
                QuoteOptionsPageVisited = true;

                while (!(browser.DivByClassIsVisible("mat-menu-trigger", "UseRegEx")))
                {
                    CF.WaitUsingTicks(1);
                }
                if (handsFree)
                {
                    CF.WaitUsingTicks(3);
                    var card = GetSelectedCarrierCard("Vave");
                    infoBox.Update(browser.SafehWnd(), "Clicking Edit for VAVE", LogFileName, false);
                    if (browser is Automation.AutomateChrome ba)
                    {
                        try
                        {
                            card.FindElement(By.ClassName("mat-menu-trigger")).Click();
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Manual
                    infoBox.Update(browser.SafehWnd(), "Select Edit for desired carrier", LogFileName, true);
                }
            }
            while (browser.DivByClassIsVisible("mat-menu-trigger", "UseRegEx") && !browser.DivByClassExists("proposal-card-header-button") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the quote option details by position among the aria-autocomplete inputs, starting
        /// at index 1, with the limits typed into boxes matched by data-testid. selectedCarrier is
        /// taken from the page first. It chooses the dwelling-fire branch here and later picks the
        /// card read on the premiums page. After the filling, every call waits for "This Quote" and
        /// then for the Policy Form label to go.
        /// </summary>
        private string QuoteOptionDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Option Details Page", LogFileName, false);
            if (!QuoteOptionDetailsPageVisited)
            {
                QuoteOptionDetailsPageVisited = true;
                int i = 1;

                WaitForSpinner();
                // The fifth whitespace-separated word of the submission-section-name text is taken
                // as the carrier. GetTextByIndex throws when the text has fewer than five words,
                // and this method does not catch that.
                selectedCarrier = GetTextByIndex(browser.DivByClassGetText("submission-section-name"), 4);

                infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName, false);
                // Positions so far: form 1, liability 2, medical 3. Coverages A to D are matched
                // by data-testid and don't count.
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, formType) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "input-text-input-CoverageA", coverageA, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "input-text-input-CoverageB", coverageB, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "input-text-input-CoverageC", coverageC, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName, false);
                if (browser.TextBoxByAttributeSetValue("data-testid", "input-text-input-CoverageD", coverageD, "NoRegEx", "Highlight", "NoTab") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, coverageE) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Medical Payment", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, coverageF) == "NoPage")
                    return "Closed Unexpectedly";

                // Branches order the valuations differently. Condo forms set personal property
                // first and roof valuation second, while the other branches set the roof first. An
                // "Included" roof valuation uses two inputs (the flag, then the settlement type)
                // and "Excluded" uses one, so every later index moves by one.
                if (HO6)
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Valuation", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, personalPropertyValuation) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Valuation", LogFileName, false);
                    if (String.IsNullOrEmpty(ho.RoofLossSettlement))
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Excluded") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                    else
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Included") == "NoPage")
                            return "Closed Unexpectedly";

                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, ho.RoofLossSettlement) == "NoPage")
                            return "Closed Unexpectedly";

                    }
                }
                else if ((DP1 || DP3) && selectedCarrier == "GUARD")
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Valuation", LogFileName, false);
                    if (DP1)
                    {
                        pqMessages = pqMessages + "Roof Valuation has been set to Actual Cash Value." + Environment.NewLine;
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Included") == "NoPage")
                            return "Closed Unexpectedly";

                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Actual Cash Value") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(ho.RoofLossSettlement))
                        {
                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Excluded") == "NoPage")
                                return "Closed Unexpectedly";

                        }
                        else
                        {
                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Included") == "NoPage")
                                return "Closed Unexpectedly";

                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, ho.RoofLossSettlement) == "NoPage")
                                return "Closed Unexpectedly";

                        }
                    }
                    CF.WaitUsingTicks(1);

                    pqMessages = pqMessages + "Personal Property Valuation has been set to Actual Cash Value." + Environment.NewLine;
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Valuation", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Actual Cash Value") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Valuation", LogFileName, false);
                    if (String.IsNullOrEmpty(ho.RoofLossSettlement))
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Excluded") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                    else
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Included") == "NoPage")
                            return "Closed Unexpectedly";

                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, ho.RoofLossSettlement) == "NoPage")
                            return "Closed Unexpectedly";

                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property Valuation", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, personalPropertyValuation) == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, AOPDeductible) == "NoPage")
                    return "Closed Unexpectedly";

                // How far i advances depends on the deductible type. On an HO-3 with "$2,500", the
                // inputs are With Wind and Hail, Flat Dollar and the type, with the amount typed
                // into a select-or-input box that is not counted: three indexes. With "2%",
                // Percentage and the value take one index each: four indexes. Dwelling-fire forms
                // always take the percentage path with "2%".
                if (ho.HasWindHailDeductible)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Coverage", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "With Wind and Hail") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Wind Deductible", LogFileName, false);
                    // The "$" test is what chooses a flat dollar amount. Dwelling-fire forms skip
                    // it even when a dollar amount is given.
                    if (ho.WindHailDeductible.Contains("$") && !DP1 && !DP3)
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Flat Dollar") == "NoPage")
                            return "Closed Unexpectedly";

                        if (browser.TextBoxByAttributeSetValue("data-testid", "select-or-input-input", ho.WindHailDeductible, "NoRegEx", "Highlight", "NoTab") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                    else
                    {
                        if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "Percentage") == "NoPage")
                            return "Closed Unexpectedly";

                        CF.WaitUsingTicks(1);

                        if (DP1 || DP3)
                        {
                            pqMessages = pqMessages + "Wind Deductible has been set to 2%." + Environment.NewLine;

                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "2%") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, ho.WindHailDeductible) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Wind Deductible Type", LogFileName, false);
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, "With Wind and Hail") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Deductible Type", LogFileName, false);
                    // The excluded path writes one input at i and then moves forward by four. That
                    // is the same advance as the percentage path.
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i, "Excluded") == "NoPage")
                        return "Closed Unexpectedly";

                    i = i + 4;
                }

                // Coverage labels are read from the page in document order, and each is paired
                // with the next autocomplete index. A label that GetAdditionalCoverageValue
                // doesn't list gets "" typed, which still uses up its index.
                var addtlCoverages = GetAdditionalCoverages();

                foreach (var coverage in addtlCoverages)
                {
                    var value = GetAdditionalCoverageValue(coverage);
                    infoBox.Update(browser.SafehWnd(), "Setting " + coverage, LogFileName, false);
                    // NoRegEx makes the attribute match exact here, unlike the contains match used
                    // for the earlier inputs of this page.
                    if (TextBoxByAttributeAndIndexSetValue("aria-autocomplete", "list", i++, value, "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }



                // In HandsFree mode the form is rated and then All Quotes is clicked. In manual
                // mode the user saves and rates.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Save and Rate", LogFileName, false);
                    if (browser.SpanByTextClick("SAVE AND RATE", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicking All Quotes", LogFileName, false);
                    if (browser.ButtonByTextClick("All Quotes", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save and Rate", LogFileName, true);
                }

            }

            // This waits until the rated result offers "This Quote". These two loops also end on
            // NextSite or CancelQuoting.
            while (!browser.ButtonByTextExists("This Quote", "UseRegEx") && browser.Exists && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
            }

            // The prompt is shown in both modes. The next loop waits until the user or the page
            // removes the "This Quote" button.
            infoBox.Update(browser.SafehWnd(), "Select This Quote", LogFileName, true);

            while (browser.ButtonByTextExists("This Quote", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
            }

            // In manual mode, a visible RETURN TO OFFERS link prompts the user to click it. The
            // method then waits while the Policy Form label remains.
            if (!handsFree && browser.SpanByTextExists("RETURN TO OFFERS", "UseRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Click Return To Offers", LogFileName, true);
            }

            while (browser.LabelByTextExists("Policy Form", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Reads the premium cards once per object. In HandsFree mode it records a zero quote when
        /// the REQUIRES APPROVAL count is 4, which matches the four card titles
        /// GetAllQuotesAndDeclines checks. Otherwise it records every card through that method,
        /// then signs out and closes. In manual mode only the selectedCarrier card is handled, with
        /// any outstanding questions completed first. Every call ends with a wait that stops early
        /// when the selected premium changes.
        /// </summary>
        private string QuoteOptionsWithPremiumsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Options with Premiums Page", LogFileName, false);
            if (!QuoteOptionsWithPremiumsPageVisited)
            {

                QuoteOptionsWithPremiumsPageVisited = true;

                // Waits for a visible quote-premium div before any card is read.
                while (!(browser.DivByClassIsVisible("quote-premium", "UseRegEx")))
                {
                    CF.WaitUsingTicks(2);
                }
                CF.WaitUsingTicks(2);

                // The submission number read here becomes the PolicyId of every quote saved on
                // this visit.
                string policyId = browser.ElementByTagAndAttributeValueGetText("span", "data-testid", "submission-number");

                if (handsFree)
                {
                    if(GetNumberOfDeclines() == 4)
                    {
                        infoBox.Update(browser.SafehWnd(), "No Premiums Returned. All Underwriters Declined", LogFileName, false);
                        CreateZeroQuote("No Premiums Returned. All Underwriters Declined");
                        valid = false;
                        result = "Declined";
                    }
                    else
                    {
                        GetAllQuotesAndDeclines(policyId);
                    }
                    infoBox.Update(browser.SafehWnd(), "Logging Out", LogFileName, false);
                    if (browser is Automation.AutomateChrome ba)
                    {
                        try
                        {
                            ba._driver.FindElement(By.CssSelector(".mat-menu-trigger.toolbar__username")).Click();
                        }
                        catch
                        {
                        }
                    }
                    if (browser.ButtonByClassClick("toolbar-sign-out", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.Close();
                }
                else
                {
                    var premium = GetSelectedCarrierPremium(selectedCarrier);
                    var card = GetSelectedCarrierCard(selectedCarrier);
                    var status = GetCarrierQuoteStatus(selectedCarrier);

                    if (browser is Automation.AutomateChrome ba)
                    {
                        try
                        {
                            // This warning selector is the same button GetAllQuotesAndDeclines
                            // clicks for the COMPLETE QUESTIONS status. After the questions and a
                            // new premium wait, the premium is read again.
                            if(card.FindElements(By.CssSelector(".proposal-card-buttons-warning.ng-star-inserted")).Count > 0)
                            {
                                card.FindElement(By.CssSelector(".proposal-card-buttons-warning.ng-star-inserted")).Click();
                                WaitForSpinner();
                                CF.WaitUsingTicks(2);
                                CompleteQuestionsPage();
                                while (!(browser.DivByClassIsVisible("quote-premium", "UseRegEx")))
                                {
                                    CF.WaitUsingTicks(2);
                                }
                                premium = GetSelectedCarrierPremium(selectedCarrier);
                            }
                                // A premium is saved only when it is not "0" and differs from wo,
                                // and wo then takes this premium. A VIEW INDICATION status also
                                // copies coverages through GetCurrentCoverages. Any other status
                                // appends "Requires Approval -" and the decline text to the
                                // description.
                                if (premium != "0" && premium != wo)
                            {
                                wo = premium;
                                string addDesc = "Quoted as " + selectedCarrier + ". ";
                                status = GetCarrierQuoteStatus(selectedCarrier);
                                if (status == "VIEW INDICATION")
                                    GetCurrentCoverages();
                                else
                                    addDesc += "Requires Approval - " + GetDecline(selectedCarrier, false);

                                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                                this.PQ.PolicyId = policyId;
                                this.PQ.PremiumText = wo;
                                // The local addDesc shadows the field. this.addDesc is the field,
                                // and it is appended to, so text added earlier stays in front.
                                this.addDesc += addDesc;
                                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                                CreateQuote();
                                infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                            }
                            else
                            {
                                // A "0" premium, or one equal to wo, records a zero quote with the
                                // card's decline text instead of a quote.
                                string pqError = "Quoted as " + selectedCarrier + ". " + GetDecline(selectedCarrier, false);
                                CreateZeroQuote(pqError);
                                infoBox.Update(browser.SafehWnd(), "Quote Declined. Sign Out and Close Window", LogFileName, true);
                            }

                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Waits while premium cards are shown. It leaves as soon as the selected card's
            // premium is non-zero and differs from wo, so a re-rate made by the user is picked up
            // by the next scan.
            while (browser.DivByClassExists("proposal-card-header-button") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);

                string premium = GetSelectedCarrierPremium(selectedCarrier);
                if (premium != wo && premium != "0")
                {
                    break;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Answers the carrier's questions by clicking "Yes" spans by position: 0 business on
        /// premises, 1 mobile home, 2 acreage, 3 losses, 4 non-annual rental. Questions not
        /// answered keep the page's own state. It is called directly from the premium methods, not
        /// from ScanForPage. Because the Visited flag is set on the first call, a later call for
        /// another card skips the answers and clicks and only waits while the confirm text is
        /// shown.
        /// </summary>
        private string CompleteQuestionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Complete Questions Page", LogFileName, false);
            if (!CompleteQuestionsPageVisited)
            {
                CompleteQuestionsPageVisited = true;

                // Any non-empty business-on-premises value other than "No" counts as Yes.
                if (!String.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business on Premise", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 0, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (ho.StructureType == "Mobile Home")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 1, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (ho.underwriting.MoreThan5Acres)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting More Than 10 Acres", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 2, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (claimDate.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Losses", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 3, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Any rental term other than exactly "Annual", including null, answers Yes.
                if (ho.UsageType == "Rental" && ho.underwriting.RentalTerm != "Annual")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Losses", LogFileName, false);
                    if (browser.SpanByTextAndIndexClick("Yes", 4, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // The confirm text is clicked only when the checkbox helper reports the
                // mat-checkbox as unchecked, so an already ticked box is not clicked again.
                if(!browser.CheckBoxByIdChecked("mat-checkbox", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking I Confirm", LogFileName, false);
                    if (browser.SpanByTextClick("I confirm I have read", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                

                // HandsFree mode runs Save and Update, This Quote, and Return to Offers. If a Save
                // & Continue button appears after that, the sequence of Save & Continue, This
                // Quote and Return to Offers runs once more.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Save and Update", LogFileName, false);
                    if (browser.SpanByTextClick("SAVE AND UPDATE", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Clicking This Quote", LogFileName, false);
                    if (browser.ButtonByTextClick("This Quote", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForSpinner();
                    infoBox.Update(browser.SafehWnd(), "Clicking Return to Offers", LogFileName, false);
                    if (browser.SpanByTextClick("RETURN TO OFFERS", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    if(browser.ButtonByTextExists("Save & Continue", "NoRegEx", "Highlight"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Save and Continue", LogFileName, false);
                        if (browser.ButtonByTextClick("Save & Continue", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Clicking This Quote", LogFileName, false);
                        if (browser.ButtonByTextClick("This Quote", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForSpinner();
                        infoBox.Update(browser.SafehWnd(), "Clicking Return to Offers", LogFileName, false);
                        if (browser.SpanByTextClick("RETURN TO OFFERS", "UseRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save and Update", LogFileName, true);

                    // In manual mode these waits follow the user through rating: first until "This
                    // Quote" appears, then until it is gone.
                    while (!browser.ButtonByTextExists("This Quote", "UseRegEx") && browser.Exists && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                    {
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Select This Quote", LogFileName, true);

                    while (browser.ButtonByTextExists("This Quote", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                    {
                        CF.WaitUsingTicks(1);
                    }

                    if (browser.SpanByTextExists("RETURN TO OFFERS", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Click Return To Offers", LogFileName, true);
                    }
                }
            }

            while (browser.SpanByTextExists("I confirm I have read", "UseRegEx") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills a form of building details found by field name: floor area, construction, stories,
        /// protection, alarm, update years, roof cover, anchoring and shape. Update years fall back
        /// to the year built only when this method fills Year Built itself. If the box already had
        /// a value, blank update years stay blank and their boxes are skipped.
        /// </summary>
        private string HomeInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Information Page", LogFileName, false);
            if (!HomeInformationPageVisited)
            {
                HomeInformationPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Floor Area", LogFileName, false);
                if (browser.TextBoxByNameSetValue("Floor Area", ho.SquareFeet, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName, false);
                if (SelectListByNameSetBySelection("Construction Type", constructionType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                if (SelectListByNameSetBySelection("Number Of Stories", stories, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
                if (SelectListByNameSetBySelection("Opening Protection", openingProtection, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Central Station Alarm", LogFileName, false);
                if (SelectListByNameSetBySelection("Central Station Alarm", fireAlarm, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Year Built
                if (String.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("Year Built")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Year Built", ho.YearBuilt, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    if (String.IsNullOrWhiteSpace(roofYear)) roofYear = ho.YearBuilt;
                    if (String.IsNullOrWhiteSpace(electricalYear)) electricalYear = ho.YearBuilt;
                    if (String.IsNullOrWhiteSpace(plumbingYear)) plumbingYear = ho.YearBuilt;
                    if (String.IsNullOrWhiteSpace(heatingYear)) heatingYear = ho.YearBuilt;
                }

                // Roof Year
                if (!String.IsNullOrWhiteSpace(roofYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Roof Update", roofYear, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }


                // Electrical Year
                if (!String.IsNullOrWhiteSpace(electricalYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Wiring Update", electricalYear, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Plumbing Year
                if (!String.IsNullOrWhiteSpace(plumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Plumbing Update", plumbingYear, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }


                // Heating Year
                if (!String.IsNullOrWhiteSpace(heatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting HVAC Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Hvac Update", heatingYear, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Roof Material
                infoBox.Update(browser.SafehWnd(), "Setting Roof Coverage", LogFileName, false);
                if (SelectListByNameSetBySelection("Roof Coverage", roofMaterial, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Roof Anchoring
                infoBox.Update(browser.SafehWnd(), "Setting Roof Anchor", LogFileName, false);
                if (SelectListByNameSetBySelection("Roof Anchor", roofAnchoring, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Roof Shape
                if (!String.IsNullOrWhiteSpace(roofShape))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
                    // The roof shape is chosen by clicking the image matched on roofShape. An
                    // unlisted shape maps to "", and the click is skipped.
                    if (browser.ImageBySrcClick(roofShape, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

            }
            if (handsFree)
            {

                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.SpanByTextClick("Next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            while (browser.TextBoxByNameExists("Floor Area") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the coverage selects and amounts by field name, waiting for the spinner after the
        /// ones that reload the form. When ho.RCE is true, the page's own Dwelling Amount is kept:
        /// coverageA is read back from the box, and UpdateCoverages recomputes B, C and D from it
        /// before they are typed.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName, false);
                if (SelectListByNameSetBySelection("Policy Form", formType, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForSpinner();

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling units", LogFileName, false);
                if (SelectListByNameSetBySelection("Dwelling Units", units, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForSpinner();

                if(ho.RCE)
                {
                    coverageA = CF.GetNumbersOnly(browser.TextBoxByNameGetValue("Dwelling Amount"));
                    UpdateCoverages();
                } 
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Coverage", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Dwelling Amount", coverageA, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Other Structures", LogFileName, false);
                if (browser.TextBoxByNameSetValue("Other Structures Amount", coverageB, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName, false);
                if (browser.TextBoxByNameSetValue("Personal Property Amount", coverageC, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // Loss Of Use is filled only when its box exists on the page.
                if (browser.TextBoxByNameExists("Loss Of Use"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss of Use", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("Loss Of Use", coverageD, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Liability", LogFileName, false);
                if (SelectListByNameSetBySelection("Personal Liability", coverageE, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Medical Payment", LogFileName, false);
                if (SelectListByNameSetBySelection("Medical Payment", coverageF, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                if (SelectListByNameSetBySelection("AOP Deductible", AOPDeductible, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";

                // windExcluded comes from GetWindHailDeductible. If wind is not excluded but the
                // page already has the exclude box ticked, "Wind Excluded" is appended to addDesc
                // and no deductible is chosen.
                if (windExcluded)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName, false);
                    if (browser.CheckBoxByNameCheck("excludeWindHail", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.CheckBoxByNameChecked("excludeWindHail"))
                    {
                        addDesc = addDesc + "Wind Excluded";
                    }
                    else
                    {

                        infoBox.Update(browser.SafehWnd(), "Setting Wind Deductible", LogFileName, false);
                        if (SelectListByNameSetBySelection("Wind Deductible", windDeductible, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }


            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.SpanByTextClick("Next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            while (browser.TextBoxByNameExists("Personal Property Amount") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// A percent choice other than "Custom" derives the amount from coverageA through the CF
        /// percent helpers. An empty or "Custom" percent uses ho's amount as given, without the
        /// digits-only step CarrierSpecificTranslator applies.
        /// </summary>
        private void UpdateCoverages()
        {
            if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom") coverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent);
            else coverageB = ho.CoverageB;

            if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom") coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
            else coverageC = ho.CoverageC;

            if (!string.IsNullOrEmpty(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom") coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
            else coverageD = ho.CoverageD;
        }

        /// <summary>
        /// HO-3 forms get five named selects, each followed by a spinner wait. On every call, a
        /// "Submit for a Quote" span means approval is needed and a zero quote is recorded.
        /// HandsFree mode then marks the run invalid, logs out and closes, while manual mode asks
        /// the user to submit. Otherwise HandsFree clicks Save Quote. The method ends by waiting
        /// while "Increased Loss Assessment" remains.
        /// </summary>
        private string AdditionalCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Coverages Page", LogFileName, false);
            if (!AdditionalCoveragesPageVisited)
            {
                AdditionalCoveragesPageVisited = true;

                if (HO3)
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Increased Loss Assessment", LogFileName, false);
                    if (SelectListByNameSetBySelection("Increased Loss Assessment", lossAssessment, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    if (SelectListByNameSetBySelection("Water Backup", waterBackup, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Mold", LogFileName, false);
                    if (SelectListByNameSetBySelection("Mold", fungusMold, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance and Law", LogFileName, false);
                    if (SelectListByNameSetBySelection("Ordinance And Law", lawOrdinance, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                    if (SelectListByNameSetBySelection("Personal Injury", personalInjury, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForSpinner();
                }
            }


            if (browser.SpanByTextExists("Submit for a Quote", "NoRegEx"))
            {
                // CreateZeroQuote runs before the mode check, so both modes record it.
                CreateZeroQuote("Underwriting Approval required for quote. Please run manually.");
                if (handsFree)
                {
                    
                    valid = false;
                    result = "Underwriting Approval Required";
                    infoBox.Update(browser.SafehWnd(), "Opening Menu", LogFileName, false);

                    if (browser.ElementByTextClick("menu", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                    if (browser.SpanByTextClick("Log Out", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify entries and Click Submit for a Quote", LogFileName, true);

                }
            }
            else
            {
                if (handsFree)
                {

                    infoBox.Update(browser.SafehWnd(), "Clicked Save Quote", LogFileName, false);
                    if (browser.SpanByTextClick("Save Quote", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save Quote", LogFileName, true);
                }
            }
            while (browser.ElementByNameExists("Increased Loss Assessment") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Calls CF.WaitUsingTicks(1) once, then polls until no mat-spinner element remains or
        /// CF.ElapsedTime(timeout) reaches 30. When browser is not an Automation.AutomateChrome,
        /// only the first call runs. Every exception is ignored, so a closed window ends the wait
        /// without an error.
        /// </summary>
        private void WaitForSpinner()
        {
            try
            {
                CF.WaitUsingTicks(1);
                var timeout = DateTime.Now;
                if (browser is Automation.AutomateChrome ba)
                {
                    while (ba.FindElementsByXPath("//mat-spinner").Count > 0 && CF.ElapsedTime(timeout) < 30)
                        CF.WaitUsingTicks(1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Looks for divs whose class contains "error" and tries to repair known messages before
        /// giving up. "Date is invalid" sets the effective date to today. "Invalid" on the
        /// inspection contact or email field, and "Invalid character" on a name field, are retyped
        /// with disallowed characters removed. A repair that leaves no error divs returns at once.
        /// Otherwise the first error's span text, or the message built during repair, goes into a
        /// zero quote. HandsFree mode then signs out and closes, and manual mode waits until the
        /// errors clear.
        /// </summary>
        private void CheckForError()
        {

            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    string pqError = "Error getting quote, please quote manually.";
                    var error = ba.FindElementsByXPath("//div[contains(@class,\"error\")]");
                    if (error.Count > 0)
                    {
                        foreach (var ele in error)
                        {
                            // The date fix returns without checking again, so any other errors are
                            // left for the next CheckForError call. Today's date is formatted as
                            // MM/dd/yyyy, for example 03/05/2025 for the fifth of March.
                            if (ele.Text == "Date is invalid")
                            {
                                var effectiveDate = DateTime.Now.ToString("MM/dd/yyyy");
                                infoBox.Update(browser.SafehWnd(), "Updating Effective Date", LogFileName, false);
                                browser.TextBoxByAttributeSetValue("data-testid", "insured-effective-date", effectiveDate, "Highlight");
                                infoBox.Update(browser.SafehWnd(), "Error has been corrected. Please continue.", LogFileName, true);
                                return;
                            }
                            else if (ele.Text == "Invalid" || ele.Text == "Invalid character")
                            {
                                try
                                {
                                    // The field's data-cy-id is the error's data-cy-id with
                                    // "error" replaced by "field". A missing attribute makes
                                    // GetAttribute return null, Replace then throws, and the inner
                                    // catch moves on to the next error.
                                    string tbName = ele.GetAttribute("data-cy-id").Replace("error", "field");
                                    string data = "";

                                    if (ele.Text == "Invalid")
                                    {
                                        if (tbName.Contains("inspectionContactName"))
                                        {
                                            // Example: "J. Doe-2" becomes "J Doe", since only
                                            // letters, apostrophes and spaces are kept.
                                            data = Regex.Replace(ho.WindMitInspectorName, "[^a-zA-Z' ]", "");
                                            infoBox.Update(browser.SafehWnd(), "Updating Inspection Contact Full Name", LogFileName, false);
                                        }
                                        else if (tbName.Contains("email"))
                                        {
                                            data = Regex.Replace(client.EmailAddress, "[^a-zA-Z0-9@.\\-_]", "").Trim();
                                            infoBox.Update(browser.SafehWnd(), "Updating Insured Email", LogFileName, false);
                                        }
                                        else
                                        {
                                            // Any other field with "Invalid" is treated as the
                                            // phone. The message is set, and break leaves the
                                            // foreach without looking at the remaining errors.
                                            pqError = "The phone number provided is invalid. Please update the provided phone number.";
                                            break;
                                        }
                                        browser.TextBoxByAttributeSetValue("data-cy-id", tbName, data, "Highlight");
                                        // Reassigning error does not change the running foreach,
                                        // which keeps enumerating the collection it started with.
                                        error = ba.FindElementsByXPath("//div[contains(@class,\"error\")]");
                                        if (error.Count == 0)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Error has been corrected. Please continue.", LogFileName, true);
                                            return;
                                        }

                                        pqError = "There are invalid character(s) in the Insured Email field or the Inspection Contact Name field, or both.";
                                    }
                                    else
                                    {
                                        // The message names "Co-insured" unless the field is the
                                        // DBA box, whichever field was actually retyped.
                                        string tbType = "Co-insured";
                                        if (tbName.Contains("name"))
                                        {
                                            // Example: "A.B. Smith & Co" becomes "AB Smith & Co",
                                            // since letters, commas, apostrophes, ampersands,
                                            // hyphens and spaces are kept.
                                            data = Regex.Replace(client.NameFirst + " " + client.NameLast, "[^a-zA-Z,'&\\- ]", "");
                                            infoBox.Update(browser.SafehWnd(), "Updating Name Insured", LogFileName, false);
                                        }
                                        else if (tbName.Contains("coInsured"))
                                        {
                                            data = Regex.Replace(client.CoApplicantNameFirst + " " + client.CoApplicantNameLast, "[^a-zA-Z,'&\\- ]", "");
                                            infoBox.Update(browser.SafehWnd(), "Updating Co-Insured", LogFileName, false);
                                        }
                                        else if (tbName.Contains("DBA"))
                                        {
                                            data = Regex.Replace(client.EntityName, "[^a-zA-Z,'&\\- ]", "");
                                            infoBox.Update(browser.SafehWnd(), "Updating Doing Business As", LogFileName, false);
                                            tbType = "Doing Business As";
                                        }
                                        browser.TextBoxByAttributeSetValue("data-cy-id", tbName, data, "Highlight");
                                        error = ba.FindElementsByXPath("//div[contains(@class,\"error\")]");
                                        if (error.Count == 0)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Error has been corrected. Please continue.", LogFileName, true);
                                            return;
                                        }
                                        pqError = "There are invalid character(s) in the Name Insured field or the " + tbType + " field, or both.";
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // When the first error div has no span, pqError keeps the generic or
                        // repair message set above.
                        var sp = error[0].FindElements(By.XPath(".//span"));
                        if (sp.Count > 0)
                        {
                            pqError = sp[0].Text;
                        }
                        CreateZeroQuote(pqError);
                        if (handsFree)
                        {
                            valid = false;
                            infoBox.Update(browser.SafehWnd(), "Logging Out", LogFileName, false);
                            ba._driver.FindElement(By.CssSelector(".mat-menu-trigger.toolbar__username")).Click();
                            browser.ButtonByClassClick("toolbar-sign-out", "UseRegEx", "Highlight");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return;
                            
                        }

                        infoBox.Update(browser.SafehWnd(), "Error getting quote, please resolve or close site to continue.", LogFileName, true);
                        // Manual mode polls the error list until it is empty or the run is skipped
                        // or cancelled.
                        while (error.Count > 0 && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                        {
                            error = ba.FindElementsByXPath("//div[contains(@class,\"error\")]");
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch  { }
        }

        /// <summary>
        /// Opens a mat-select found by name and clicks the option whose text equals value exactly.
        /// If no option matches, nothing is clicked and "" is returned, the same as on success. A
        /// missing select also returns "". Exceptions are logged and turned into "NoPage" or
        /// "Failed".
        /// </summary>
        public string SelectListByNameSetBySelection(string identifier, string value, params string[] args)
        {
            if (browser is Automation.AutomateChrome ba)
            {
                try
                {
                    Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
                    // With NoRegEx the name must match exactly. Without it, any mat-select whose
                    // name contains identifier matches, and the first one is used.
                    var xpath = (args.Contains("NoRegEx", StringComparer.Ordinal) ? "//mat-select[@name=\"" + identifier + "\"]" : "//mat-select[contains(@name,\"" + identifier + "\")]");

                    var sl = ba._driver.FindElements(By.XPath(xpath));
                    if (sl.Count > 0)
                    {
                        var sel = sl[0];
                        ba.HighlightElement(sel);
                        ba.ClickElement(sel);
                        var options = ba.FindElementsByXPath("//mat-option[contains(@id,\"mat-option-\")]");
                        CF.WaitUsingTicks(0.7);
                        foreach (var option in options)
                        {
                            if (option.Text == value)
                            {
                                ba.ClickElement(option);
                                break;
                            }
                        }
                    }
                    else
                    {
                        Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("ERROR " + ex.Message, LogFileName);
                    // Fallback for a native select: the same name rule, with option texts compared
                    // after trimming and lowering case. For example, value " yes " matches option
                    // "Yes". Failures in this fallback are ignored.
                    if (ex.Message.Contains("Cannot locate element with text"))
                    {
                        try
                        {
                            CF.WaitUsingTicks(1);

                            Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value,
                                LogFileName);
                            var xpath2 = (args.Contains("NoRegEx", StringComparer.Ordinal) ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]");
                            var slT = ba._driver.FindElements(By.XPath(xpath2));
                            SelectElement se = new SelectElement(slT[0]);
                            var options = se.Options;
                            if (options.Count > 0)
                            {
                                for (int i = 0; i < options.Count; i++)
                                {
                                    if (options[i] != null)
                                    {
                                        var optVal = options[i].Text;
                                        if (optVal.ToString().ToLower().Trim() == value.ToLower().Trim())
                                        {
                                            se.SelectByText(optVal);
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
                    // Messages that show the browser or driver is gone give "NoPage", the result
                    // callers treat as a closed window. All other errors give "Failed". Callers
                    // only test for "NoPage", so after "Failed" they continue with the next field.
                    if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("no such window: target window already closed")
                        || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL")) return "NoPage";

                    return "Failed";
                }
            }

            // Also returned when browser is not an Automation.AutomateChrome, in which case
            // nothing is done.
            return "";
        }
        /// <summary>
        /// Fills the input at position index among those matched by attribute. It types value, then
        /// sends Enter and Tab. A disabled input is skipped and "" is returned. An index past the
        /// number of matches throws ArgumentOutOfRangeException, which becomes "Failed", and
        /// callers simply go on.
        /// </summary>
        private string TextBoxByAttributeAndIndexSetValue(string attribute, string identifier, int index, string value, params string[] args)
        {
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    Logging.writeLog("Attempting to set the TEXTBOX with the ATTRIBUTE " + attribute + "of " + identifier + " to " + value,
                        LogFileName);
                    // With NoRegEx the attribute must equal identifier. Otherwise contains is
                    // used, so every input whose aria-autocomplete includes "list" counts toward
                    // the index.
                    var xpath = (args.Contains("NoRegEx", StringComparer.Ordinal) ? "//input[@" + attribute + "=\"" + identifier + "\"]" : "//input[contains(@" + attribute + ",\"" + identifier + "\")]");

                    var tb = ba.FindElementsByXPath(xpath);
                    if (tb.Count > 0)
                    {
                        IWebElement elem = tb[index];
                        if (elem.Enabled)
                        {
                            ba.WaitForElementToBeClickable(elem);
                            // Highlighting needs "Highlight" and no "NoHighlight" among args. The
                            // comparison is ordinal, so case matters.
                            if (args.Contains("Highlight", StringComparer.Ordinal) && !args.Contains("NoHighlight", StringComparer.Ordinal))
                                ba.HighlightElement(elem);
                            elem.SendKeys(value);
                            elem.SendKeys(Keys.Enter);
                            elem.SendKeys(Keys.Tab);
                        }
                    }
                }
                else
                {
                    // Reached when browser is not an Automation.AutomateChrome. The log says the
                    // field was not found, and "" is returned.
                    Logging.writeLog("Textfield with a " + attribute + " of " + identifier + " not found",
                        LogFileName);
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR " + ex.Message, LogFileName);
                if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.ToLower().Contains("no such window: target window already closed") ||
                    ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    ex.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";

                return "Failed";
            }

            return "";
        }

        /// <summary>
        /// Finds the first label whose text contains text, takes its parent, then that parent's
        /// previous sibling through the wrapper helpers, and returns that element's id. Any
        /// failure, including a missing label, returns "".
        /// </summary>
        private string GetTextfieldIdByLabel(string text)
        {
            try
            {
                if(browser is Automation.AutomateChrome ba)
                {
                    IWebElement label = ba.FindElementByXPath(("//label[contains(text(), \"" + text + "\")]"));
                    IWebElement tb = ba.PreviousSibling(ba.Parent(label), 1);
                    return tb.GetAttribute("id");
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Finds the first div containing text, takes its parent, and returns the id of the input
        /// at position index inside it. "" is returned when the div is missing or index is past the
        /// inputs.
        /// </summary>
        private string GetRadioButtonIdByDivText(string text, int index = 0)
        {
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    IWebElement label = ba.FindElementByXPath(("//div[contains(text(), \"" + text + "\")]"));
                    label = ba.Parent(label);
                    IWebElement tb = label.FindElements(By.XPath(".//input"))[index];                    
                    return tb.GetAttribute("id");
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Looks for spans with exactly this text and, if there are none, labels with exactly this
        /// text. It takes the one at position index, then the element before it, and returns the id
        /// of the first input inside that. Any failure returns "".
        /// </summary>
        private string GetCheckBoxIdBySpan(string text, int index = 0)
        {
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    var labels = ba.FindElementsByXPath(("//span[text()=\"" + text + "\"]"));
                    if(labels.Count == 0) labels = ba.FindElementsByXPath(("//label[text()=\"" + text + "\"]"));
                    IWebElement label = labels[index];
                    IWebElement tb = ba.PreviousSibling(label).FindElements(By.XPath(".//input"))[0];
                    return tb.GetAttribute("id");
                }
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Maps the lead's full form description to the portal's form code and sets the matching
        /// form flag. Only these exact strings map. Note that the DP-3 text has no colon, unlike
        /// the others. Forms the portal has no code for, and any other text, return "" and set no
        /// flag.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO-3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "";
                case "HO-5: Comprehensive Home Owners Policy":
                    return "";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO-6";
                case "HO-8: Actual Cash Value":
                    HO8 = true;
                    return "HO-8";
                case "DP-1: Dwelling Fire (Basic)":
                    DP1 = true;
                    return "DP-1";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP-3";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Half stories round down: "1.5" gives "1" and "2.5" gives "2". Bi-Level counts as 2 and
        /// Tri-Level as 3. Null or unlisted values give "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                    return "1";
                case "2":
                case "2.5":
                    return "2";
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Only "Frame" stays "Frame". Masonry, mixed and every other value, null included, become
        /// "Joisted Masonry".
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    return "Joisted Masonry";
                case "Frame":
                    return "Frame";
                case "Mixed Masonry-Frame":
                    return "Joisted Masonry";
                default:
                    return "Joisted Masonry";
            }
        }

        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                    return "";
                case "Concrete Block - Stucco":
                    return "";
                case "Solid Brick":
                    return "";
                case "Solid Stone":
                    return "";
                case "Superior":
                    return "";
                case "Frame":
                    return "";
                case "Frame - Stucco":
                    return "";
                case "Aluminum Siding":
                    return "";
                case "Vinyl Siding":
                    return "";
                case "Wood Siding":
                    return "";
                case "Hardiplank Siding":
                    return "";
                case "Masonry Veneer":
                    return "";
                case "Brick Veneer":
                    return "";
                case "Stone Veneer":
                    return "";
                case "Logs":
                    return "";
                case "Asbestos":
                    return "";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    // Mixed entries look up the component named in ho (frame for 50/50 and 67/33,
                    // masonry for 75/25) and map that value through the same switch. A null
                    // component falls to default.
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "";
            }
        }

        /// <summary>
        /// "N/A" becomes "Unknown", and an unlisted shape becomes "". HomeInformationPage then
        /// skips the roof image click, and PropertyPage types the empty text.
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
                    return "Unknown";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Example: "Tar and Gravel" and "Poured Concrete" become "Built Up", "Flat Tile" becomes
        /// "Concrete/Clay Tiles", and unlisted values become "Shingle".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Built Up";
                case "Wood Shingle":
                case "Composite Shingle":
                case "Architectural Shingles":
                    return "Shingle";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Concrete/Clay Tiles";
                case "Metal":
                    return "Metal Sheathing";
                case "Tar and Gravel":
                case "Poured Concrete":
                    return "Built Up";
                case "Rubber":
                    return "Thermoplastic Polyolefin (TPO)";
                case "Other":
                    return "Shingle";
                default:
                    return "Shingle";
            }
        }

        /// <summary>
        /// Only "Primary" stays Primary. Every other usage, including "Rental" and "Vacant",
        /// becomes "Secondary".
        /// </summary>
        private string GetOccupancy(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                default:
                    return "Secondary";
            }
        }

        /// <summary>
        /// Rental property is entered as "Tenant - Annual". Every other usage, null included, is
        /// "Owner".
        /// </summary>
        private string GetResidenceUsageType(string submitted)
        {
            switch (submitted)
            {
                case "Primary":
                case "Vacant":
                case "Secondary":
                case "Seasonal":
                    return "Owner";
                case "Rental":
                    return "Tenant - Annual";
                default:
                    return "Owner";
            }
        }
        
        private string GetStructureType(string submitted)
        {
            switch (submitted)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhome";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";
                case "Duplex":
                    return "Duplex";
                case "Triplex":
                    return "Triplex";
                case "Quadplex":
                    return "Fourplex";
                default:
                    return "Dwelling";
            }
        }

        /// <summary>
        /// Any non-blank value other than "None" counts as a pool. ho.PoolFence then chooses
        /// between "Fenced" and "Unfenced".
        /// </summary>
        private string GetSwimmingPool(string submitted)
        {
            if(!String.IsNullOrWhiteSpace(submitted) && submitted != "None")
            {
                if (ho.PoolFence)
                    return "Fenced";
                else
                    return "Unfenced";
            }
            else
            {
                return "None";
            }
        }

        /// <summary>
        /// "Knob and Tube" is entered as "Other". Null or unlisted wiring gives "Unknown".
        /// </summary>
        private string GetElectricType(string Submitted)
        {
            switch (Submitted)
            {
                case "Circuit Breakers":
                    return "Circuit Breaker";
                case "Fuses":
                    return "Fuses Entirely Or In Combo";
                case "Knob and Tube":
                    return "Other";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// "PEX" becomes "Plastic Excluding PB". Null or unlisted plumbing gives "Unknown".
        /// </summary>
        private string GetPlumbingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper":
                    return "Copper";
                case "Galvanized":
                    return "Galvanized Steel Iron";
                case "PEX":
                    return "Plastic Excluding PB";
                case "Polybutylene":
                    return "Polybutylene";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// "Propane" becomes "Forced Air Gas" while "Gas" becomes "Other". The three oil tank
        /// placements all give "Oil". "None", null and unlisted values fall through to "Unknown".
        /// </summary>
        private string GetHeatSource(string submitted)
        {
            switch (submitted)
            {
                case "Propane":
                    return "Forced Air Gas";
                case "Gas":
                    return "Other";
                case "Electric Baseboard":
                    return "Electric";
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Oil";
                case "None":
                    break;
                    
            }
                return "Unknown";
        }

        /// <summary>
        /// A blank protection class becomes "1". Any other value is passed through unchanged.
        /// </summary>
        private string GetProtectionClass(string submitted)
        {
            if (String.IsNullOrWhiteSpace(submitted)) return "1";
            else return submitted;
        }

        /// <summary>
        /// "2" to "4" give named multi-family choices. "5" to "9" break out of the switch, and like
        /// null, which matches no case, return "Single".
        /// </summary>
        private string GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "Single";
                case "2":
                    return "Duplex";
                case "3":
                    return "Triplex";
                case "4":
                    return "Quadplex";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    break;
            }
            return "Single";
        }

        /// <summary>
        /// "Rep to Central Station" gives "Central" and "Local Burglar Alarm" gives "Local".
        /// "None", null and anything else give "None".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Central";
                case "Local Burglar Alarm":
                    return "Local";
                case "None":
                    break;
            }

            return "None";
        }

        /// <summary>
        /// Keeps claims whose date is non-blank and less than 60 by CF.GetMonthsDifferenceFromDate.
        /// Each kept claim adds one entry to each of the five lists. A blank amount becomes "1000".
        /// A blank detail makes the description the mapped loss type, so a claim with no detail
        /// gets "Other" as both type and description.
        /// </summary>
        private void GetClaims(List<QRFrontDoor.Claim> lstClaims)
        {
            foreach (QRFrontDoor.Claim c in lstClaims)
            {
                if(!String.IsNullOrWhiteSpace(c.Date) && CF.GetMonthsDifferenceFromDate(c.Date) < 60)
                {
                    claimDate.Add(c.Date);
                    claimPaid.Add(c.Paid);
                    claimType.Add(GetLossType(c.ClaimDetail));
                    if (!String.IsNullOrWhiteSpace(c.Amount)) claimAmount.Add(c.Amount);
                    else claimAmount.Add("1000");
                    if (!String.IsNullOrWhiteSpace(c.ClaimDetail))claimDescription.Add(c.ClaimDetail);
                    else claimDescription.Add(claimType.Last());
                }
            }
        }

        /// <summary>
        /// Fire causes map to "Fire" and the listed liability kinds to "Liability". The long list
        /// of explicit cases and any unlisted value, null included, give "Other".
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Hurricane":
                    return "Hurricane";
                case "Landslide":
                    return "Earth Movement";
                case "Flood":
                    return "Flood";
                case "Tornado":
                    return "Tornado";
                case "Sinkhole":
                    return "Sinkhole";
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
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                    return "Liability";
                case "Theft":
                    return "Theft";
                case "Sewer Back-up":
                    return "Sewer Backup";
                case "Falling Trees":
                    return "Treefall";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism";
                case "Rot/Mold/Fungi":
                    return "Mold";
                case "Glass":
                case "Smoke":
                case "Other Physical Damage":
                case "Earthquake":
                case "Wind":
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
                case "Watercraft Liability":
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                case "Plumbing":
                case "Credit Card":
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                    break;
            }

            return "Other";
        }

        /// <summary>
        /// "$0" is raised to "$50,000". Limits from "$200,000" to "$1,000,000" give "$300,000".
        /// "$100,000" and anything unlisted give "$100,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "$50,000";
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

        /// <summary>
        /// "$0" becomes "$500", and "$1,000" to "$5,000" give "$5,000". "$10,000" stays, and
        /// anything unlisted gives "$5,000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "$500";
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                    return "$10,000";
                default:
                    return "$5,000";
            }
        }

        /// <summary>
        /// A dollar deductible is turned into a percentage of coverage A. "$5,000" on 200000 is
        /// 2.5, which is 3 or less, so "3%". "$15,000" on 200000 is 7.5, so "5%". A zero coverage A
        /// gives an infinite ratio in double arithmetic, which also gives "5%". Percentages map to
        /// listed choices. "Excluded" sets windExcluded and returns "". Other values, null
        /// included, give "2%".
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!String.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                var percentage = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                if (percentage <= 3) return "3%";
                else return "5%";
            }
            else
            {
                switch (Submitted)
                {
                    case "Excluded":
                        windExcluded = true;
                        return "";
                    case "1%":
                    case "2%":
                        return "2%";
                    case "3%":
                        return "3%";
                    case "4%":
                    case "5%":
                    case "10%":
                        return "5%";
                }
            }
            return "2%";
        }

        /// <summary>
        /// Percentage deductibles become a flat amount based on 1% of coverageA. 300000 gives 3000,
        /// which is under 5000, so "$2,500"; 600000 gives 6000, so "$5,000". The 1, 2 or 5 percent
        /// itself does not enter the calculation. isWaterDamageDeductible only changes the "$500"
        /// case. Unlisted values give "$2,500".
        /// </summary>
        private string GetAOPDeductible(string Submitted, bool isWaterDamageDeductible)
        {
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                    var convertedCoverageACalc = CF.ConvertStringToDouble(coverageA) * 0.01;
                    if (convertedCoverageACalc < 5000) return "$2,500";
                    return "$5,000";
                case "$500":
                    if (isWaterDamageDeductible) return "$1,00";
                    return "$500";
                case "$1,000":
                    return "$1,00";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$2,500";
            }
        }

        /// <summary>
        /// "Toe Nails" becomes "Toe nailing / No anchorage". "N/A", null and unlisted values give
        /// "Unknown".
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown";
                case "Toe Nails":
                    return "Toe nailing / No anchorage";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
                    return "Single wraps";
                case "Double Wraps":
                    return "Double wraps";
                case "N/A":
                    return "Unknown";
                case "Structural":
                    return "Structural";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// "Basic" becomes windows only, and "Hurricane Protection" becomes windows and doors.
        /// Everything else gives "Unknown".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "Unknown";
                case "Basic":
                    return "Impact Resistant Windows Only";
                case "Hurricane Protection":
                    return "Impact Resistant Windows & Doors";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Smoke and local fire alarms both count as "Local". Null or unlisted values give "None".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "None";
                case "Smoke Alarm":
                case "Local Fire Alarm":
                    return "Local";
                case "Rep to Central Station":
                    return "Central";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Every input gives "10%". A request for 25% or 50% also appends a note to pqMessages on
        /// each call.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10%";
                case "25%":
                case "50%":
                    pqMessages = pqMessages + Environment.NewLine + "Quoted with 10% Ordinance and Law.";
                    return "10%";
                default:
                    return "10%";
            }
        }

        /// <summary>
        /// "5%" stays. "10%" to "25%" give "10". Blank, "No Coverage", null and unlisted values
        /// give "Excluded".
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "Excluded";
                case "5%":
                    return "5%";
                case "10%":
                case "15%":
                case "20%":
                case "25%":
                    return "10";
                default:
                    return "Excluded";
            }
        }

        /// <summary>
        /// Any mold limit from "$10,000" to "$50,000" is entered as "$10,000". Everything else is
        /// "Excluded".
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    return "Excluded";
                case "$10,000":
                case "$25,000":
                case "$50,000":
                    return "$10,000";
                default:
                    return "Excluded";
            }
        }

        /// <summary>
        /// Amounts are mapped to listed limits. For example, "$15,000" gives "$10,000" and
        /// "$50,000" gives "$25,000". Blank or unlisted amounts give "Excluded".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "Excluded";
                case "$2,000":
                    return "$2,000";
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                    return "$10,000";
                case "$20,000":
                    return "$20,000";
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$25,000";
                default:
                    return "Excluded";
            }
        }

        /// <summary>
        /// "$1,000" to "$5,000" give "$5,000", and "$10,000" to "$25,000" give "$10,000". Blank and
        /// unlisted values give "$0".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                    return "$0";
                case "$1,000":
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "$0";
            }
        }

        /// <summary>
        /// SplitSpaces from AngleSharp.Text splits on whitespace. Index 4 of "A B C D E F" is "E".
        /// Null text or too few words throws.
        /// </summary>
        private string GetTextByIndex(string Submitted, int index)
        {
            var items = Submitted.SplitSpaces();
            var item = items[index];
            return item;
        }

        /// <summary>
        /// Returns the first quote card whose header title equals Submitted, ignoring case, or null
        /// when none does. Any exception ends the search, including a card without a title element
        /// or a null Submitted, and returns the card found so far.
        /// </summary>
        private IWebElement GetSelectedCarrierCard(string Submitted)
        {
            IWebElement carrierCard = null;
            string carrier = null;
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {

                    var cards = ba.FindElementsByXPath("//quote-option-summary[@data-testid='quote-option-summary']");
                    foreach (var card in cards)
                    {
                        carrier = card.FindElement(By.ClassName("proposal-card-header-title")).Text;
                        if (carrier.ToLower() == Submitted.ToLower())
                        {
                            carrierCard = card;
                            break;
                        }
                    }
                }
            }
            catch { }

            return carrierCard;
        }

        /// <summary>
        /// Takes the first whitespace-separated word of the card's premium sum, for example
        /// "$1,234.56" from "$1,234.56 annual", and passes it through CF.GetNumbersAndDecimalOnly.
        /// A missing card or premium leaves premium null before that call. Callers compare the
        /// result with "0" and wo.
        /// </summary>
        private string GetSelectedCarrierPremium(string Submitted)
        {
            var carrierCard = GetSelectedCarrierCard(Submitted);
            string premium = null;
            try
            {
                premium = carrierCard.FindElement(By.CssSelector(".quote-premium-sum.ng-star-inserted")).Text.SplitSpaces()[0];
            }
            catch { }
            return CF.GetNumbersAndDecimalOnly(premium);
        }

        /// <summary>
        /// Reads the same values as GetCurrentCoverages. Here the VIEW INDICATION button is
        /// searched inside carrierCard with a relative .// path, while the dialog fields are read
        /// from the whole page. Any failure is swallowed.
        /// </summary>
        private void GetCurrentCoveragesByCarrier(IWebElement carrierCard)
        {
            if (browser is Automation.AutomateChrome ba)
            {
                try
                {
                    carrierCard.FindElement(By.XPath(".//button[text()='VIEW INDICATION']")).Click();
                    WaitForSpinner();
                    CF.WaitUsingTicks(2);
                    PQ.CoverageA = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[0].Text);
                    PQ.CoverageB = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[1].Text);
                    PQ.CoverageC = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[2].Text);
                    PQ.CoverageD = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[3].Text);
                    PQ.CoverageE = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[4].Text);
                    PQ.CoverageF = CF.GetNumbersOnly(ba._driver.FindElements(By.XPath("//span[contains(text(), \"$\")]"))[5].Text);
                    PQ.AllOtherPerils = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='AOP Deductible']//following-sibling::span[3]")).Text);
                    if (ho.State == "FL") PQ.HurricaneDeductible = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='Wind Deductible']//following-sibling::span[3]")).Text);
                    else PQ.WindHailDeductible = CF.GetNumbersOnly(ba._driver.FindElement(By.XPath("//span[text()='Wind Deductible']//following-sibling::span[3]")).Text);
                    PQ.OptionalPersonalPropertyReplacementCost = true;

                    PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                    PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                    PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
                    ba._driver.FindElement(By.XPath("//mat-icon[text()='close']")).Click();
                    CF.WaitUsingTicks(2);
                }
                catch { }
            }

        }
        
        /// <summary>
        /// Collects the reasons shown for a card, each followed by ". ". Rows with the texts "A"
        /// and "B" give "A. B. ". If quote-submit blocks are present, their texts are used and the
        /// "fal fa-times" icon closes them. Otherwise the third cell of each declines row is used
        /// and the close icon is clicked. The method returns null when nothing is collected or on
        /// any error, including a null card.
        /// </summary>
        private string GetDecline(string Submitted, bool clickedOnButtonAlready = false)
        {
            string pqError = null;
            var card = GetSelectedCarrierCard(Submitted);
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    // The else belongs to the inner if. The attach-class trigger is tried only
                    // when clickedOnButtonAlready is false and no mat-menu-trigger exists. When
                    // clickedOnButtonAlready is true, no click is made.
                    if(!clickedOnButtonAlready) if (card.FindElements(By.ClassName("mat-menu-trigger")).Count > 0) card.FindElement(By.ClassName("mat-menu-trigger")).Click();
                    else if (card.FindElements(By.ClassName("mat-menu-trigger-attach")).Count > 0) card.FindElement(By.ClassName("mat-menu-trigger-attach")).Click();  
                    CF.WaitUsingTicks(1);

                    if (browser.DivByClassExists("quote-submit", "UseRegEx"))
                    {
                        var quoteSubmits = ba._driver.FindElements(By.CssSelector(".quote-submit.ng-star-inserted"));
                        foreach(var quoteSubmit in quoteSubmits)
                        {
                            pqError = pqError + quoteSubmit.Text + ". ";
                        }
                        browser.ElementByTagAndAttributeValueClick("i", "class", "fal fa-times", 0);
                        return pqError;
                    }
                    else
                    {
                        var decline = ba._driver.FindElements(By.CssSelector(".declines.ng-star-inserted"));
                        foreach (var dec in decline)
                        {
                            pqError = pqError + dec.FindElements(By.TagName("td"))[2].Text + ". ";
                        }
                        ba._driver.FindElement(By.XPath("//mat-icon[text()='close']")).Click();
                    }
                }
            }
            catch { }
            return pqError;
        }

        /// <summary>
        /// Counts spans whose text is exactly "REQUIRES APPROVAL" anywhere on the page. It returns
        /// 0 on error or when browser is not an Automation.AutomateChrome.
        /// </summary>
        private int GetNumberOfDeclines()
        {
            var decline = 0;
            if (browser is Automation.AutomateChrome ba)
            {
                try
                {
                    decline = ba._driver.FindElements(By.XPath("//span[text()='REQUIRES APPROVAL']")).Count;
                }
                catch { }
            }
            return decline;
        }

        /// <summary>
        /// Goes through the four fixed card titles in list order and records, for each card, a
        /// quote or a zero quote based on its status text. Each card has its own try, so a failure
        /// on one card moves on to the next.
        /// </summary>
        private void GetAllQuotesAndDeclines(string policyId)
        {
            string premium = null;
            string pqError = null;
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    var carriers = new List<string>(4) { "VAVE", "GUARD", "HDI", "LLOYDS" };
                    foreach (string carrier in carriers)
                    {
                        try
                        {
                        var carrierCard = GetSelectedCarrierCard(carrier);

                        // A title with no card on the page is reported in the info box and
                        // skipped. Nothing is recorded for it.
                        if(carrierCard == null)
                        {
                            infoBox.Update(browser.SafehWnd(), carrier + " was not provided as a carrier.", LogFileName, false);
                            continue;
                        }

                        var status = GetCarrierQuoteStatus(carrier);
                        if (status == "VIEW INDICATION")
                        {
                            premium = GetSelectedCarrierPremium(carrier);
                            // Because wo takes each saved premium, a card whose premium equals the
                            // previous saved premium is not saved again.
                            if (premium != "0" && premium != wo)
                            {
                                wo = premium;
                                GetCurrentCoveragesByCarrier(carrierCard);

                                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                                PQ.PolicyId = policyId;
                                PQ.PremiumText = wo;
                                addDesc += "Quoted as " + carrier + ". ";
                                CreateQuote();
                            }
                        }
                        else if (status == "COMPLETE QUESTIONS")
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Complete Questions", LogFileName, false);
                            carrierCard.FindElement(By.CssSelector(".proposal-card-buttons-warning.ng-star-inserted")).Click();
                            WaitForSpinner();
                            CF.WaitUsingTicks(2);
                            CompleteQuestionsPage();
                            while (!(browser.DivByClassExists("proposal-card-header-button")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
                            {
                                CF.WaitUsingTicks(1);
                            }
                            premium = GetSelectedCarrierPremium(carrier);
                            if (premium != "0" && premium != wo)
                            {
                                wo = premium;
                                carrierCard = GetSelectedCarrierCard(carrier);
                                // A card that still requires approval after its questions is saved
                                // with its premium, and the approval note and decline text are
                                // added to the description.
                                if(GetCarrierQuoteStatus(carrier) == "REQUIRES APPROVAL")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Quote Requires Aprpoval. Saving Quote", LogFileName, false);
                                    PQ.PolicyId = policyId;
                                    PQ.PremiumText = wo;
                                    addDesc = addDesc + "Quoted as " + carrier + ". Quote Requires Approval. " + (GetDecline(carrier, false));
                                    CreateQuote();
                                }
                                else
                                {
                                    GetCurrentCoveragesByCarrier(carrierCard);
                                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                                    PQ.PolicyId = policyId;
                                    PQ.PremiumText = wo;
                                    addDesc += "Quoted as " + carrier + ". ";
                                    CreateQuote();
                                }
                                
                            }
                            else if (GetCarrierQuoteStatus(carrier) == "REQUIRES APPROVAL")
                            {
                                pqError = "Quoted as " + carrier + ". " + GetDecline(carrier, false);
                                CreateZeroQuote(pqError);
                            }
                        }
                        else if (status == "REQUIRES APPROVAL")
                        {
                            // true is passed to GetDecline because the menu was already clicked
                            // here. If no quote-option-dialog appears, nothing is recorded.
                            infoBox.Update(browser.SafehWnd(), "Clicking Requires Approval", LogFileName, false);
                            carrierCard.FindElement(By.CssSelector(".mat-menu-trigger")).Click();
                            WaitForSpinner();
                            CF.WaitUsingTicks(2);
                            if (browser.ElementByTagAndAttributeValueExists("quote-option-dialog", "class", "ng-star-inserted"))
                            {
                                pqError = "Quoted as " + carrier + ". " + GetDecline(carrier, true);
                                CreateZeroQuote(pqError);
                            }
                            else
                            {

                            }
                        }
                        else
                        {
                            // Any other status text, null included, records a zero quote with the
                            // card's decline text.
                            pqError = "Quoted as " + carrier + ". " + GetDecline(carrier, false);
                            CreateZeroQuote(pqError);
                        }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the label texts of the Additional Coverages section in document order. The list
        /// is empty when the section is missing or browser is not an Automation.AutomateChrome.
        /// </summary>
        private List<string> GetAdditionalCoverages()
        {
            List<string> lst = new List<string>();
            if (browser is Automation.AutomateChrome ba)
            {
                try
                {
                    var addtlCoveragesElement = ba._driver.FindElement(By.XPath("//div[@data-testid=\"quote-coverage-properties-Additional Coverages\"]"));
                    var coveragesElements = addtlCoveragesElement.FindElements(By.TagName("label"));
                    foreach(var element in coveragesElements)
                    {
                        lst.Add(element.Text);
                    }

                }
                catch { }
            }

            return lst;
        }

        /// <summary>
        /// Reads the status text from the card's menu trigger: its span if the card has any span,
        /// otherwise its button, otherwise the trigger div itself. If the specific element is
        /// missing, the catch reads the trigger div's text. A null card returns null.
        /// </summary>
        private string GetCarrierQuoteStatus(string Submitted)
        {
            string status = null;
            var card = GetSelectedCarrierCard(Submitted);
            try
            {
                if (browser is Automation.AutomateChrome ba)
                {
                    if (card.FindElements(By.TagName("span")).Count > 0)
                        status = card.FindElement(By.XPath(".//div[contains(@class,\"mat-menu-trigger\")]/span")).Text;
                    else if (card.FindElements(By.TagName("button")).Count > 0)
                        status = card.FindElement(By.XPath(".//div[contains(@class,\"mat-menu-trigger\")]/button")).Text;
                    else
                        status = card.FindElement(By.XPath(".//div[contains(@class,\"mat-menu-trigger\")]")).Text;
                }
            }
            catch
            {
                if (card != null)
                    status = card.FindElement(By.XPath(".//div[contains(@class,\"mat-menu-trigger\")]")).Text;
            }
            return status;
        }

        /// <summary>
        /// Maps an additional coverage label to the value prepared during translation or computed
        /// from ho's flags. Any label not listed returns "".
        /// </summary>
        private string GetAdditionalCoverageValue(string Submitted)
        {
            switch (Submitted) {
                case "Water Damage Sublimit":
                    return waterDamageSublimit;
                case "Increased Ord. & Law":
                    return lawOrdinance;
                case "Personal Injury":
                    return personalInjury;
                case "Increased Loss Assessment":
                    return lossAssessment;
                case "Theft":
                    if (ho.TheftVandalism) return "Included";
                    return "Excluded";
                case "Water Backup Coverage":
                    return waterBackup;
                case "Mold":
                case "Mold Limit":
                    return fungusMold;
                case "Water Damage Deductible":
                    // When water damage is not excluded, this uses the AOP mapping with the
                    // water-damage flag. When it is excluded, "" is entered.
                    if (!ho.WaterDamageExclusion) return GetAOPDeductible(ho.AllOtherPerilsDeductible, true);
                    return "";
                case "Inflation Guard":
                    // Uses the carrier default when one was loaded in GetDefaults, otherwise "3%".
                    if (!String.IsNullOrEmpty(inflationGuard)) return inflationGuard;
                    return "3%";
                case "Earthquake Deductible":
                    return earthQuake;
                case "Special Coverage":
                    return "Excluded";
                case "Identity Fraud Expense":
                    if (ho.IdentityTheft) return "Included";
                    return "Excluded";
                case "Extended Replacement Cost":
                    return extendedReplacementCost;
                default:
                    return "";
            }
        }
    }
}
