/*
 * Drives a browser session through a carrier's home-insurance quoting site. ScanForPage works out
 * which page is showing and returns the handler method for it, and each handler acts on that page
 * and returns a status string. Per-run state lives in fields: mostly flags that let a handler do
 * its one-time work only on the first visit, plus strings of lead and policy data. Scanning first
 * attaches to an open window and deals with an existing session, and returns a creation callback
 * when no window exists. The login and verification handlers cover credentials, tab switching and
 * multi-factor codes, either automatically in hands-free mode or by prompting the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System.Security.Cryptography;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.MFA;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {

        #region variables
        private string replacementCost;
        private string policyType;
        /// <summary>
        /// Set on the first scan that finds a window, so the maximize and bring-to-front step runs
        /// only once per run, even if that step throws.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// The flags named *Visited mark that a page handler has already done its one-time work. A
        /// handler that finds its flag set only refreshes the status text, so repeated scans of a
        /// page that has not changed yet do not refill or re-click it.
        /// </summary>
        private bool HomePageVisited = false;
        private bool SecondHomePageVisited = false;
        private bool DriversVisited = false;
        private bool AnErrorOccuredPageVisited = false;
        private string yearsAtAddress;
        private bool ContactInfoVisited = false;
        private bool PropertyVisited = false;
        private bool OccupantsVisited = false;
        private bool ReportsVisited = false;
        private bool CoveragesVisited = false;
        private bool TrustThisPageVisited = false;
        private bool advisorProHomeVisited = false;
        private bool advisorProRelateVisited = false;
        private bool advisorProRapportPageVisited = false;
        private bool advisorProDashboardVisited = false;
        private bool advisorProPropertyPageVisited = false;
        private bool advisorProCoveragesPageVisited = false;
        private bool AllStateExclusiveAgentLoginPageVisited = false;
        private bool VerificationRequiredPageVisited = false;
        private bool ValidatingYourCredentialsPageVisited = false;
        /// <summary>
        /// Chooses which handler the username box leads to in ScanForPage: false sends it to
        /// LoginPage and true to AllStateExclusiveAgentLoginPage.
        /// </summary>
        private bool exclusiveAgent = false;
        private bool enhancedPackageCompleted = false;
        private bool basePackageCompleted = false;
        private string unitsInFirewall;
        private string usageType;
        private string underConstruction;
        private string solidFoundationId;
        private string originalOwner;
        private string marketValue;
        private string business;
        private string secondaryHeating;
        private string farm;
        private string mortgage;
        private string fireAlarm;
        private string burglarAlarm;
        private string sprinklers;
        private string smokeAlarm;
        private string householdNumber;
        private string education;
        private string townhouse;
        private string amountOfDogs;
        private string totalVehicles;
        private string coverageA;
        private string constructionType;
        private string unitsInBuilding;
        private string roofYear;
        private string roofGeometry;
        private string impactResistantRoof;
        private string wallType;
        private string roofType;
        private string families;
        private string stories;
        private string foundation;
        private string garage;
        private string fireplace;
        private string occupation;
        private string maritalStatus;
        private string fullBathroomType;
        private string fullBathroomQuantity;
        private string kitchenType;
        private string kitchenQuantity;
        private string halfBathroomType;
        private string halfBathroomQuantity;
        private string AOP;
        private string hurricaneDeductible;
        private string windHail;
        private string coverageE;
        private string coverageF;
        private string coverageC;
        private string coverageB;
        private string coverageD;
        private string waterBackup;
        private string identityTheft;
        private string lossAssessment;
        private string payment;
        private string fireStation;
        private string ordinanceLaw;
        private string policyEffectiveDate;
        private string formTypeLink;
        private int yearBuilt = 0000;
        private bool NewQuotePageVisited = false;
        private string product;
        private bool ApplicantInfoPageVisited = false;
        private string easyQuoteId;
        private string smoker;
        private string continuousCoverage;
        private string currentInsuranceCompany;
        private string primaryResidence;
        private string weeksRented;
        private string condoType;
        private string totalBathroomQuantity;
        private string rentalUnitDormitory;
        private string anyAccidents;
        private string numberOfClaims;
        private string companyOrEstate;
        private string replacementCostId;
        private bool fillCoApp = false;
        private string coAppMaritalStatus;
        private string coAppEmploymentType;
        private string coAppRelationship;
        private bool runCredit;
        private string dwellingACondo;
        private string fieldId;
        private string windHailExcluded;
        private bool RCTFilled = false;
        private bool firstVisitStartQuote = false;
        private bool AlliancePageMaxed = false;
        private bool allianceSite = false;
        private string anyViolations;
        /// <summary>
        /// Holds the multi-factor delivery choice and is compared against the exact strings "Email"
        /// and "Text Message". When it is null or empty in interactive mode,
        /// VerificationRequiredPage asks the user for it. Any other value selects neither delivery
        /// option.
        /// </summary>
        private string mfaDeliveryMethod;
        private string typeOfResidence;
        private string plumbingYear;
        private string electricalYear;
        private string heatingYear;
        private bool renovations = false;
        private bool selectExistingCustomer = false;
        private bool selectEasyQuote = false;
        private string firstName;
        private string lastName;
        private string coAppFirstName;
        private string coAppLastName;
        private string middleInitial;
        private string coAppMiddleInitial;
        private string floor;
        private string bceg;
        private string hydrantDistance;
        private string windmitRating;
        private string buildingConstruction;
        private string openingProtection;
        private string purchaseDate;
        private string retireeOrHomemaker;
        private string phoneNumber;
        private string phoneType;
        private bool customerSearchPageVisited = false;
        private string previousAddress;
        private string previousAddress2;
        private string previousCity;
        private string previousState;
        private string previousZip;
        private string broadPolicy;
        private string agentNumber;
        private string structureType;
        private string fungusMold;
        private List<string> Dogs = new List<string>();
        private bool advisorProSite = false;
        private string unoccupied3Months = "No";
        private bool AdvisorProRapportPageVisited = false;
        private string currentInsuranceExpirationDate;
        private string currentPolicyExpirationDate;
        private bool violationsSet = false;
        private string purchasePrice;
        private bool AdvisorProProductPageVisited = false;
        private List<Claim> clList = new List<Claim>();
        private List<string> clListDate = new List<string>();
        private bool useEdgeBrowser = false;
        private string windMitVerification;
        private string increaseReplacementCostOnDwelling;
        private string theQuote;
        private string policyId;
        private bool creditSet = false;
        private string policyNumber;
        private string occupationCoApplicant;
        private string occupationDescription;
        private string occupationDescriptionCoApplicant;
        #endregion
        /// <summary>
        /// Used in the already-open prompt and in the closing message built in ScanForPage.
        /// </summary>
        public override string CarrierName => "Allstate";
        /// <summary>
        /// A fixed carrier identifier passed to the multi-factor pass-through and stored with the
        /// saved delivery-method default. It is rebuilt from the same string on each read, so every
        /// caller sees the same value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0ff2c89-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Forwards every argument to the base carrier class. By default the run is not hands-free
        /// and uses Chrome.
        /// </summary>
        public Site_Allstate_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
            NoAddons = true;
        }

        /// <summary>
        /// Identifies the page currently showing and returns its handler, or returns null with
        /// pageFound false when the window is gone after the first run. Detection is an ordered
        /// chain of element checks where the first match wins. A page whose markers also appear on
        /// another page must be tested before that page, so moving a check can send a page to the
        /// wrong handler.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;

            // A one-unit timeout is tried with the broader host match first. Only if that finds
            // nothing does the second host pattern get the full configured attach timeout.
            browser.AttachToPageByURL("allstate.com", 1);
            if (!browser.Exists)
                browser.AttachToPageByURL("allianceweb.allstate.com", AttachToPageTimeoutLength);

            // On the first scan an already-open window is handled before anything else. Hands-free
            // mode always logs out and closes it, while interactive mode asks the user and closes
            // it only on No.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // Logout and its confirmation are tried first, and ForceClose is used only if
                    // the window still exists afterwards.
                    browser.LinkByTextClick("Logout");
                    browser.ButtonByTextClick("OK");
                    if (browser.Exists)
                    {
                        browser.ForceClose();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The message box is owned by a new TopMost form so it shows above the
                    // browser. Answering Yes leaves the window open, and scanning continues into
                    // it.
                    if (MessageBox.Show(new Form() { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");
                        if (browser.Exists)
                        {
                            browser.ForceClose();
                        }
                    }
                }
            }

            // With no window, the first scan returns CreateSite to open one and clears firstRun. A
            // later scan that finds no window then returns null instead of opening another.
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

                // Sizing failures are ignored, and because siteMaxed is already set the step is
                // not retried.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch
                {
                }
            }

            // From here on a window exists, so every later return, including the final null,
            // reports pageFound as true.
            pageFound = true;
            firstRun = false;

            //Log in page
            if (browser.TextBoxByNameExists("username"))
            {
                if (!exclusiveAgent)
                    return LoginPage;
                else
                    return AllStateExclusiveAgentLoginPage;
            }

            // The XPath fallback uses the underlying Selenium driver, which only the Chrome and
            // Edge wrappers expose, and it needs two or more matching spans. For any other browser
            // type this check is skipped, and a Start a Quote span can then match further down as
            // AdvisorProHome.
            if (browser is AutomateChrome chromeBrowser)
            {
                if (browser.SpanByTextExists("Start a Quote", new string[] { "UseRegEx" }) || chromeBrowser._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                    return HomePage;
            }
            else if (browser is AutomateEdge edgeBrowser)
            {
                if (browser.SpanByTextExists("Start a Quote", new string[] { "UseRegEx" }) || edgeBrowser._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                    return HomePage;
            }

            // Checked before the URL lookup and the content checks below, so the verification
            // prompt is routed even if other markers are also present.
            if (browser.ElementByTextExists("Verification required"))
                return VerificationRequiredPage;

            // Reading the URL can throw. The error is logged and scanning falls through to the
            // content checks instead of stopping.
            try
            {
                if (browser.GETURL().Contains("agencygateway2.allstate.com/wps/myportal") && browser.LinkByTextExists("Home"))
                    return GateWay2HomePage;
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error getting URL text, line 113 in Allstate class. - " + ex.Message, LogFileName);
            }

            // These two notices are dismissed in place without returning, so the same scan goes on
            // to classify whatever page is underneath.
            if (browser.ElementByTagAndTextExists("h3", "NEEDS ANALYSIS TERMS OF SERVICE"))
                browser.ButtonByTextClick("I Agree");
            if (browser.ElementByTagAndTextExists("h3", "New in Advisor Pro"))
            {
                browser.ButtonByTextClick("Got It");
            }
            //Landing Page after clicking Alliance link and agreeing to terms/conditions, also if the quote is maxed, the product and policy types don't get open
            if (browser.RadioButtonByValueExists("NQ"))
                return NewQuoteMenu;
            else if (browser.TextBoxByIdExists("firstName"))
                return ApplicantInfo;
            else if (browser.RadioButtonByIdExists("currentMailingAddressSuggestedRadio"))
                return VerifyAddressPage;
            else if (browser.TextBoxByNameExists("clientSearch.firstName"))
                return CustomerSearchPage;
            else if (browser.SelectListByNameExists("household.autoPriorInsuranceBean.totalVehicleInTheHouseholdCd") || browser.SelectListByNameExists("household.numDogs", LogFileName) || browser.SelectListByNameExists("household.currentInsuranceBean.lengthTimeWithPreviousInsurer"))
                return Household;
            else if (browser.TextBoxByNameExists("dwelling.purchaseDtMM") || browser.SelectListByNameExists("dwelling.dwellUseCd"))
                return PropertyDetails;
            else if (browser.SelectListByNameExists("coverageBean[0].selection"))
                return AllianceCoverages;
            else if (browser.DivByClassIsVisible("aia__DriverIcon aia__accordion__headerIcon aia__margin--auto"))
                return Drivers;
            else if (browser.DivByIdExists("HO_Home_createQuoteBtn"))
                return SecondHomePage;
            else if (browser.TextBoxByIdExists("HO_Contact_Phone"))
                return ContactInfo;
            else if (browser.DivByTextExists("Property To Be Insured"))
                return Property;
            else if (browser.SelectListByIdExists("HO_OC_Occupation_0"))
                return Occupants;
            else if (browser.SpanByTextExists("Credit Report"))
                return Reports;
            else if (browser.ButtonByIdExists("HO_Coverages_UpdatePremiumBtn"))

                return Coverages;
            else if (browser.DivByTextExists("You are not authorized to view this website."))
                return LoginErrorPage;
            else if (browser.DivByTextExists("An Error Occurred", new string[] { "UseRegEx" }))
                return AnErrorOccuredPage;
            else if (browser.ElementByTextExists("Trust this browser?"))
                return TrustThisPage;
            else if (browser.ElementByTextExists("Validating your credentials"))
                return ValidatingYourCredentialsPage;
            else if (browser.ElementByTextExists("Verification required"))
                return VerificationRequiredPage;
            else if (browser.SelectListByIdExists("Agent") || (browser.TextBoxByIdExists("ConsumerData.People[0].Name.GivenName") && browser.ButtonByTextExists("Quoting")) || browser.SpanByTextExists("Start a Quote"))
                return AdvisorProHome;
            else if ((browser.GETURL().Contains("#/apps/customer-summary/104/overview") && browser.DivByTextExists("Select Product", new string[] { "NoRegEx" }) && browser.SpanByIdExists("addProductSpan")) || browser.ButtonByIdExists("startNewQuote"))
            {
                // Reached either when the URL holds the customer-summary overview route and both
                // the product selector text and the add-product span are present, or when a
                // start-new-quote button exists on its own.
                return AdvisorProDashboard;
            }
            else if (browser.ButtonByTextExists("Validate & Continue to Coverages") || browser.ButtonByTextExists("Continue to Coverages") || browser.SpanByTextExists("People to be Insured"))
                return AdvisorProProperty;
            else if (browser.ElementByTagAndTextExists("h1", "Coverages"))
                return AdvisorProCoverages;
            //data uid is a really weird way to reference an html container, but the index number likely switches text sizes to find the language of the quote
            else if (GetElementByAttributeExists("data-uid", "product_Auto", "input"))
                return AdvisorProRelatePage;
            else if (browser.SelectListByIdExists("SelectProduct.Product"))
                return AdvisorProProductPage;
            else if (browser.ElementByTextExists("You are not an authorized user for Allstate Advisor Pro", new string[] { "UseRegEx" }))
                return AdvisorProUnauthorizedUserPage;
            else
                //If no matches return null
                return null;
        }

        /// <summary>
        /// Handles the trust-this-browser prompt. On the first visit in interactive mode it blocks,
        /// polling each tick, until the user dismisses the prompt. Hands-free mode does nothing
        /// here and leaves the page to change by itself. Later visits only show the loading status,
        /// and every call returns an empty string.
        /// </summary>
        private string TrustThisPage()
        {
            if(!TrustThisPageVisited)
            {
                // Set before waiting, so later scans that still see the prompt do not block again.
                TrustThisPageVisited = true;

                if(handsFree)
                {

                }else
                {
                    infoBox.Update(browser.SafehWnd(), "Click Trust Button to Trust this Page...", LogFileName, true);
                    while (browser.ElementByTextExists("Trust this browser?")) CF.WaitUsingTicks(1);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Logs in once. It fills the username and password from CLI, clicks login, then navigates
        /// to the gateway sign-in and waits for the user to finish authentication before switching
        /// to the quoting tab. A fill or click that returns "NoPage" means the window is gone and
        /// ends the handler with "Closed Unexpectedly"; otherwise the handler returns an empty
        /// string.
        /// </summary>
        private string AllStateExclusiveAgentLoginPage()
        {
            if(!AllStateExclusiveAgentLoginPageVisited)
            {
                AllStateExclusiveAgentLoginPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByNameSetValue("username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByNameSetValue("password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.ButtonByIdClick("loginLeftBtn", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Enter Your Allstate Username and Password", LogFileName, true);
                browser.GoTo("https://agencygateway1.allstate.com/eaiSSL/EAIWeb/EAIServlet?OrigURL=https%3A//agencygateway1.allstate.com/apstatic/welcome.html");
                // Waits first for the one-time-code box to appear, then for it to disappear or for
                // a Quoting button to show. This keeps the handler from continuing in the middle
                // of authentication. Both loops also stop when the run is told to skip to the next
                // site or to cancel.
                while (!browser.TextBoxByIdExists("otpcodeID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Please Complete the Authentication Login Process", LogFileName, true);
                while (browser.TextBoxByIdExists("otpcodeID") && !browser.ButtonByValueExists("Quoting") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                // The quoting-application link is clicked only when the current URL is on a
                // gateway page. The handle scan below then moves the driver to whichever tab shows
                // that application.
                if (browser.GETURL().ToString().Contains("agencygateway"))
                {
                    if (browser.LinkByTextExists("Allstate Advisor Pro"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Allstate Advisor Pro Link", LogFileName);
                        browser.LinkByTextClick("Allstate Advisor Pro", new string[] { "Highlight" });
                    }
                }
                // Each window handle is switched to in order until one's URL contains the quoting
                // host. If none matches, the driver stays on the last handle tried. Chrome and
                // Edge get identical loops because each wrapper exposes its own driver field.
                if (browser is AutomateChrome chromeBrowser)
                {
                    // Get the list of window handles
                    int tabCount = chromeBrowser._driver.WindowHandles.Count;
                    for (int i = 0; i < chromeBrowser._driver.WindowHandles.Count; i++)
                    {
                        chromeBrowser._driver.SwitchTo().Window(chromeBrowser._driver.WindowHandles[i]);
                        string url = chromeBrowser._driver.Url.ToString();
                        if (url.Contains("advisorpro.allstate.com"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Switched to the Allstate Advisor Pro tab.. preparing to begin quoting",LogFileName);
                            break;
                        }
                    }
                }
                else if (browser is AutomateEdge edgeBrowser)
                {
                    // Get the list of window handles
                    int tabCount = edgeBrowser._driver.WindowHandles.Count;
                    for (int i = 0; i < edgeBrowser._driver.WindowHandles.Count; i++)
                    {
                        edgeBrowser._driver.SwitchTo().Window(edgeBrowser._driver.WindowHandles[i]);
                        string url = edgeBrowser._driver.Url.ToString();
                        if (url.Contains("advisorpro.allstate.com"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Switched to the Allstate Advisor Pro tab.. preparing to begin quoting", LogFileName);
                            break;
                        }
                    }
                } 
            }
            return "";
        }

        /// <summary>
        /// Reports the credential-validation page once. Every call then only shows the loading
        /// status and returns without acting on the page.
        /// </summary>
        private string ValidatingYourCredentialsPage()
        {
            if (!ValidatingYourCredentialsPageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Validating Your Credentials Page", LogFileName);
                ValidatingYourCredentialsPageVisited = true;
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles the multi-factor verification page. The security Next button is clicked on every
        /// visit if present, and the rest runs only on the first visit. Hands-free mode selects the
        /// delivery option, gets a code from the pass-through service and types it in. Interactive
        /// mode asks for a delivery method if none is set, selects it and leaves code entry to the
        /// user. Every visit then waits for the code section to disappear.
        /// </summary>
        private string VerificationRequiredPage()
        {
            if (browser.ButtonByIdExists("securityBtnNext"))
                browser.ButtonByIdClick("securityBtnNext");

            if (!VerificationRequiredPageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Verification Required Page", LogFileName);
                VerificationRequiredPageVisited = true;

                if (handsFree)
                {
                    // If the quoting user is not MFA-ready, the run ends at once. A zero quote
                    // records the reason, result is set, the session is logged out, valid is
                    // cleared and the window is closed before the empty return.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.", LogFileName);

                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.");
                        result = "MFA Requires Phone/Email";

                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");

                        valid = false;
                        browser.Close();

                        return "";
                    }

                    // An unset or unrecognised method clicks neither option, so Verify is pressed
                    // with whichever option the page already has.
                    if (mfaDeliveryMethod == "Email" && browser.DivByIdExists("aiaVerifyECSEmailSection"))
                        browser.DivByIdClick("aiaVerifyECSEmailSection");
                    else if (mfaDeliveryMethod == "Text Message" && browser.DivByIdExists("aiaVerifyECSSMSSection"))
                        browser.DivByIdClick("aiaVerifyECSSMSSection");

                    if (browser.ButtonByIdExists("aiaVerifyBtn"))
                        browser.ButtonByIdClick("aiaVerifyBtn");

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

                    // Blocks until the pass-through returns a code for this carrier and client. A
                    // null or empty code is treated as failure.
                    var code = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (!string.IsNullOrEmpty(code))
                    {
                        // Each character goes into its own box, numbered from 1. For example, the
                        // code 482913 sets authCode1 to 4 and so on through authCode6, which gets
                        // 3.
                        foreach (var (value, el) in code.ToCharArray().Select((value, el) => (value, el)))
                        {
                            var codeBoxName = "authCode" + (el + 1);

                            browser.TextBoxByIdSetValue(codeBoxName, value.ToString());
                        }

                        // After the digits are entered, the verify button and then the trust
                        // button are each clicked only if present.
                        if (browser.ButtonByIdExists("loginAGVerifyBtn"))
                            browser.ButtonByIdClick("loginAGVerifyBtn");

                        if (browser.ButtonByIdExists("trustBtn"))
                            browser.ButtonByIdClick("trustBtn");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to complete Multi-factor Authentication.", LogFileName);
                        // Same shutdown as the not-ready case, but with a different zero-quote
                        // message and result text.
                        CreateZeroQuote("Error encountered while completing Multi-factor Authentication. Try again, or use Execute.");
                        result = "MFA Error";

                        browser.LinkByTextClick("Logout");
                        browser.ButtonByTextClick("OK");

                        valid = false;
                        browser.Close();

                        return "";
                    }
                }
                else
                {
                    // The prompt appears only when no method is known yet and the verification
                    // text is on the page. A method chosen earlier skips it.
                    if (string.IsNullOrEmpty(mfaDeliveryMethod) && browser.DivByTextExists("Verification required"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
                        // The dialog is placed at the coordinates set just before and blocks until
                        // it is closed. Its text, which can be empty because the list starts with
                        // an empty entry, becomes mfaDeliveryMethod.
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Send code via Email or Text?";
                        CB.cboComboBox.DataSource = new List<string>() { "", "Email", "Text Message" };
                        CB.lblEntry.Text = "Email or Text Message to receive your code?";
                        CB.chkbxAlwaysUse.Text = "Set as Default";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        mfaDeliveryMethod = CB.cboComboBox.Text;

                        // A non-empty choice with Set as Default checked is saved as a per-user
                        // carrier default. It reuses the id of an existing default when the lookup
                        // finds one, and uses 0 otherwise.
                        if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(mfaDeliveryMethod))
                            QRFrontDoorClient.SaveCarrierDefaults(new List<CarrierDefault> { new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateMFADeliveryMethod", DefaultValue = mfaDeliveryMethod, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAutoMFADeliveryMethod")?.Id ?? 0 } });
                    }

                    infoBox.Update(browser.SafehWnd(), "Selecting Multi Factor Authentication method", LogFileName);

                    if (mfaDeliveryMethod == "Email" && browser.DivByIdExists("aiaVerifyECSEmailSection"))
                        browser.DivByIdClick("aiaVerifyECSEmailSection");
                    else if (mfaDeliveryMethod == "Text Message" && browser.DivByIdExists("aiaVerifyECSSMSSection"))
                        browser.DivByIdClick("aiaVerifyECSSMSSection");

                    // A short pause separates choosing the option from pressing Verify. As in
                    // hands-free mode, each click happens only if its element exists.
                    CF.WaitUsingTicks(2);
                    if (browser.ButtonByIdExists("aiaVerifyBtn"))
                        browser.ButtonByIdClick("aiaVerifyBtn");

                    // Code entry is left to the user, and the wait after this block holds the
                    // handler until the user is done.
                    infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);

                }
            }

            while (browser.DivByIdExists("authCodeSection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Reached once the code section is gone or the run is skipped or cancelled. Every
            // visit, including repeats, passes through that wait before reporting loading.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
    }
}
