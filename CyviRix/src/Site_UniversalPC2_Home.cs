/*
 * Drives a browser through the carrier's online quoting site by alternating between scanning and
 * page handling. ScanForPage inspects the current URL and page elements and returns the handler
 * for whichever page is showing. Each handler fills or clicks its page and then returns so that
 * scanning can resume. The scanner and the handlers share visited flags such as LoginVisited and
 * HomePageVisited, so a page filled once is not filled again on later scans. Some outcomes, such
 * as a closed zip or bad hands-free credentials, record a zero quote instead of continuing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Web.Services.Protocols;

using CyviRix.Automation;
using CyviRix;


namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Maps city spellings to replacement spellings, keyed by the exact source text. A
        /// Dictionary built this way uses the default case-sensitive comparer, so only the exact
        /// casing shown matches.
        /// </summary>
        internal Dictionary<string, string> cityReplacementList = new Dictionary<string, string> { { "HALLANDLE BCH", "Hallandale Beach" }, { "WEST PALM BCH", "West Palm Beach" }, { "St. Petersburg", "St Petersburg" } };


        //--.class-SitePage Variables--
        private bool siteMaxed;
        private bool RCERun;
        private bool RCENeeded;
        private bool coverageAIncreased;
        private bool isMailingInternational;
        private bool isMailingSameAsProperty;
        private bool age2002OrNewer;
        /// <summary>
        /// Holds the UniversalPCRunRCE carrier default as loaded by GetDefaults. It is null when no
        /// default with that name exists.
        /// </summary>
        private string runRCE;
        private string productTypeAttribute;
        private string screenedCoverage;
        private string intlAddress1;
        private string intlAddress2;
        private string intlAddress3;
        private string city;
        private string country;
        private string entityType;
        private string entityName;
        private string policyEffectiveDateYMD;
        private string suffix;
        private string prefix;
        private string phoneNumber;
        private string phoneType;
        private string workNumber;
        private string workPhoneType;
        private string emailAddress;
        private string coAppEmailAddress;
        private string insuredRelationship;
        private string coAppPrefix;
        private string coAppSuffix;
        private string coverageA;
        private string[] quotesplit;
        private string coverageB;
        private string coverageC;
        private string coverageE;
        private string coverageF;
        private string allOtherPerils;
        private string hurricaneDeductible;
        private string coverageRadioButtonIndex;
        private string formType;
        private string currentPolicyExpDate;
        private string occupancyType;
        private string currentlyInsured;
        private string currentCarrier;
        private string currentPolicyNumber;
        private string construction;
        private string homeFoundation;
        private string floor;
        private string stories;
        private string structureType;
        private string usageType;
        private string roofShape;
        private string roofShapeWindMit;
        private string roofType;
        private string isHipRoof;
        private string annualRental;
        private string windHailDeductible;
        private string occupancy;
        private string lossAssessment;
        private string extendLawOrdinance;
        private string waterBackup;
        private string ageOfOccupantDiscount;
        private int covAInt;
        private string company;
        private bool highValue;
        private string exteriorWalls;
        private string[] rceFoundationList;
        private string[] extWallList;
        private string heatSource;
        private string roofUpdate;
        private bool protectionClass10;
        private string IBHS;
        private string homePurchasePrice;
        private string homePurchaseDate;
        private string burglarAlarm;
        private string fireAlarm;
        private string sprinklers;
        private string firestationDistance;
        /// <summary>
        /// Set by GetDefaults from the UPCHydrantDistance carrier default after passing it through
        /// CF.GetNumbersOnlyOrReturnEmpty.
        /// </summary>
        private string hydrantDistance;
        private string roofWallAttachment;
        private string roofDeckAttachment;
        private string openingProtection;
        private string roofCovering;
        private string swr;
        private string bceg;
        private string territoryCode;
        private List<string> porchList = new List<string>();
        private List<string> deckList = new List<string>();
        private List<string> patioList = new List<string>();
        private List<string> claimDate = new List<string>();
        private List<string> claimType = new List<string>();
        private List<string> claimAmount = new List<string>();
        /// <summary>
        /// Page-visited flags. ScanForPage checks several of them, such as CreateQuotePageVisited
        /// and CustomerDetailsPageVisited, so that it does not route back to a handler that has
        /// already run.
        /// </summary>
        private bool HomePageVisited;
        private bool NewCustomerPageVisited;
        private bool SelectPolicyTypePageVisited;
        private bool ApplicantPageVisited;
        private bool ApplicantVerifiedPage;
        private bool RiskDataVerificationPageVisited;
        private bool CoveragePageVisited;
        private bool CreateQuotePageVisited;
        private bool CustomerDetailsPageVisited;
        private bool CustomerSearchPageVisited;
        private bool RatingPageVisited;
        private string policyEffectiveDate;

        /// <summary>
        /// Display name used in the status and prompt text and passed to the credential lookup in
        /// LoginPage.
        /// </summary>
        public override string CarrierName
        {
            get { return "Universal PC"; }
        }

        /// <summary>
        /// Fixed identifier for this carrier. A new Guid is built on each read, but it always
        /// parses the same string and so has the same value.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return new Guid("a0feca22-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        /// <summary>
        /// Returns an alternate site URL only when login info is present and the username, password
        /// and company QR id check all match one specific configuration. Any other case falls back
        /// to the base URL.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI != null && CLI.Username == "belmero" && CLI.Password == "QA_PASSWORD_PLACEHOLDER" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                return "https://qa.atlasbridge.com";

            else return base.GetCreateSiteURL();
        }
        /// <summary>
        /// Passes everything to the base class and adds nothing of its own. All page flags
        /// therefore start false and all page data fields start null.
        /// </summary>
        public Site_UniversalPC2_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {

        }


        /**************
        * Scan for Page
        **************/
        protected override PageCallback ScanForPage()
        {
            // Reset at the start of each scan. Only a found carrier window or a fresh site launch
            // sets it back to true.
            pageFound = false;
            // Attaches to an open window whose URL contains the carrier domain, waiting up to
            // AttachToPageTimeoutLength.
            browser.AttachToPageByURL("atlasbridge.com", AttachToPageTimeoutLength);
            // On the first scan, an open carrier window that is no longer showing the login box
            // counts as a leftover session. Hands-free runs close it, while interactive runs ask
            // the user what to do.
            if (firstRun && browser.Exists && !browser.TextBoxByIdExists("txtUserName", "NoRegEx")) {
                //this makes sure the site isnt open before we actually open it
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // Signs out before closing so that the next launch of the site starts at the
                    // login page.
                    browser.LinkByTextClick("Sign out");
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    //Check to see if the browser is left open from copy quote
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A new TopMost form owns the prompt so it appears above the browser.
                    // Answering Yes leaves the session open, and scanning carries on with it.
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Sign out");
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        if (browser.Exists)
                            browser.Close();
                    }
                }
            }
            // When no window is found, the first scan returns CreateSite so the site is launched.
            // Later scans return null with pageFound false.
            if (!browser.Exists)
            {
                //site not found
                if (firstRun)
                {
                    firstRun = false;//Use this so it will check again if we miss the site open the first time
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            //make sure the carrier site is max
            if (!siteMaxed)
            {
                // The flag is set before trying, so maximising is attempted only once per run even
                // if it throws. Errors are swallowed because window sizing does not affect
                // filling.
                siteMaxed = true;
                
                try {

                    browser.Maximize();
browser.BringToFront();
                } catch { }
            }
            pageFound = true;
            firstRun = false;
            // The DNS error URL is checked before any other page match.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;
            //Page Definitions
            else if (browser.GETURL().Contains("atlasbridge"))
            {
                
                pageFound = true;
                firstRun = false;
                // Waits for the page to finish loading before the element probes below run, since
                // those probes decide which handler is returned.
                browser.WaitForComplete(10);


                // The certificate warning page is handled only when the agency's QR id is in the
                // company QR id list.
                if (QRGlobals.BelmeRoCompanyQRIDs.Contains(CyviRix.QRGlobals.agency.QRId)
                    && browser.DivByIdExists("invalidcert_mainTitle"))
                {
                    return SecurityCertificate;
                }
                // LoginPage is returned only while the username box exists and login has not yet
                // run. After that, the login box is never routed again.
                if (browser.TextBoxByIdExists("txtUserName", "NoRegEx") && !LoginVisited)
                {
                    return LoginPage;
                }
                else if (!LoginVisited && handsFree)
                {
                    // A hands-free run that arrives past the login screen without having logged in
                    // signs out first. If no login box appears after one wait tick, the run
                    // records a zero quote and closes the browser. Otherwise the method falls
                    // through to return null, and the next scan finds the login page.
                    browser.LinkByTextClick("Sign out");
                    CF.WaitUsingTicks(1);
                    if(!browser.TextBoxByIdExists("txtUserName", "NoRegEx"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                    //do nothing until sign in page
                }
                else if (browser.GETURL().ToLower().Contains(@"atlasbridge.com/home.aspx"))
                {
                    //Page 1 of site
                    return Home;
                }
                else if (browser.GETURL().ToLower().Contains(@"atlasbridge.com/customers/customer.aspx?"))
                {
                    // On the customer page the create-quote button is probed under two ids before
                    // the new-customer radio list, then the crmid URL. A page showing both the
                    // create-quote button and the radio list therefore routes to CreateQuotePage.
                    if (browser.ButtonByIdExists("cmdCreateQuote", "UseRegEx") && !CreateQuotePageVisited) //select policy type
                        return CreateQuotePage;
                    else if (browser.ButtonByIdExists("CreateQuoteButton") && !CreateQuotePageVisited)//select policy type BIS update
                        return CreateQuotePage;
                    else if (browser.RadioButtonByIdExists("CustomerTypeRadioList_0", "UseRegEx") || (browser.ElementByTagAndAttributeValueExists("label", "for", "CustomerTypeRadioList_0")) && !NewCustomerPageVisited) //new customer
                        return NewCustomer;
                    else if (browser.GETURL().ToLower().Contains(@"crmid=") && !CustomerDetailsPageVisited)
                        return CustomerDetails;
                }
                
                else if (browser.GETURL().ToLower().Contains(@"atlasbridge.com/search/customersearch.aspx"))
                {
                    //Page 2
                    
                    return CustomerSearch;
                }
                else if (browser.GETURL().ToLower().Contains(@"atlasbridge.com/policy/"))
                {
                    // Policy pages are recognised by file name in the URL. If the expected element
                    // is missing, as with the first policy-type radio here, the branch falls
                    // through to the final null.
                    if (browser.GETURL().ToLower().Contains(@"selectpolicy.aspx?mode=quote"))
                    {
                        if (browser.RadioButtonByIdExists("ctl00_cphMain_radPolicyTypes_0"))
                            return SelectPolicyType;
                    }
                    else if(browser.GETURL().ToLower().Contains(@"applicant.aspx"))
                    {
                        // The applicant page is confirmed by its property address box before it is
                        // routed, and the match is logged.
                        if (browser.TextBoxByIdExists("PropertyAddress_AddressLine1TextBox", "UseRegEx"))
                        {
                            Logging.writeLog("Found Applicant Page", LogFileName);
                            return Applicant;
                        }
                    }
                    else if (browser.GETURL().ToLower().Contains(@"coverages.aspx"))
                    {
                        return CoveragePage;
                    }
                    else if (browser.GETURL().ToLower().Contains(@"rating.aspx"))
                    {
                        return Rating;
                    }
                    else if (browser.GETURL().ToLower().Contains(@"premium.aspx"))
                    {
                        return PremiumPage;
                    }
                    
                }
                else if (browser.GETURL().ToLower().Contains(@"validationerror.aspx"))
                {
                    return ValidationError;
                }
                else if(browser.GETURL().ToLower().Contains("atlasbridge.com/error.aspx"))
                {
                    return ErrorPage;
                }
            }
            // Reached when no page matched. If a carrier window exists, pageFound is still true at
            // this point.
            return null;
        }

        /////////////
        /*** Login Page */
        /////////////
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                // Marked visited before filling, so ScanForPage stops returning LoginPage even if
                // the fill is cut short.
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
            // Ensures the user is asked for new credentials at most once per call, however long
            // the loop keeps seeing the error.
            bool asked = false;
            //UniversalM filled with wrong password.  Try again.
            while (browser.TextBoxByIdExists("txtUserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The error text is read from the UpdatePanel1 div first. If that is blank, it is
                // read from the ErrorMessage paragraph instead.
                string s = browser.DivByIdGetText("UpdatePanel1");
                if(string.IsNullOrWhiteSpace(s))
                    s = browser.ElementbyTagAndIdGetText("p", "ErrorMessage");
                // Only these two messages count as a failed login. Any other text keeps the loop
                // polling until the login box goes away or quoting is skipped or cancelled.
                if (s.Contains("Invalid login") || s.Contains("Your account has been deactivated"))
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
                        if (!asked)
                        {
                            asked = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the previous credentials object so the username and password
                            // can be compared after the lookup reloads CLI. FillLogin is repeated
                            // only when either value changed.
                            CyviRix.EllaNia.CarrierLoginInfo OldC = CLI;
                            // Runs the credential lookup for this carrier and the upper-cased
                            // property state with its flag set to true, then GetQuotingLogins
                            // reloads CLI from the result.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool changed = false;
                            if (OldC.Username != CLI.Username || OldC.Password != CLI.Password)
                                changed = true;
                            if (changed)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string is returned once the login box is gone or quoting is stopped.
            return "";
        }

        protected override void GetDefaults()
        {
            // The null-conditional access yields null when no default with this name exists, and
            // that null is stored as-is.
            runRCE = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalPCRunRCE")?.DefaultValue;
            hydrantDistance = CF.GetNumbersOnlyOrReturnEmpty(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UPCHydrantDistance")?.DefaultValue);
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            // Each step stops filling early when the helper returns NoPage.
            if (browser.TextBoxByIdSetValue("txtUserName", CLI.Username, "Highlight") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("txtPassword", CLI.Password, "Highlight", "Password") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
            // Handles two sign-in button layouts: one with id cmdLogin, and one with name
            // LoginButton. After clicking, it polls each tick until the button is gone or
            // CF.ElapsedTime reaches 36.
            if (browser.ButtonByIdExists("cmdLogin"))
            {
                browser.ButtonByIdClick("cmdLogin");
                DateTime now = DateTime.Now;
                while (browser.ButtonByIdExists("cmdLogin") && CF.ElapsedTime(now) < 36)
                    CF.WaitUsingTicks(1);
            }
            else if (browser.ButtonByNameExists("LoginButton"))
            {
                browser.ButtonByNameClick("LoginButton");
                DateTime now = DateTime.Now;
                while (browser.ButtonByIdExists("LoginButton") && CF.ElapsedTime(now) < 36)
                    CF.WaitUsingTicks(1);
            }

        }

        protected override void OpenPolicy(string PolicyID)
        {
            //Open a policy from the policy page for the lead
            DateTime now = DateTime.Now;
            // Waits until the Quote/App Search link exists or CF.ElapsedTime reaches 30. It then
            // opens the search through Site Map, Policies and Quote/App Search, in that order.
            while (!browser.LinkByTextExists("Quote/App Search", "UseRegEx") && CF.ElapsedTime(now) < 30)
                CF.WaitUsingTicks(1);
            
            infoBox.Update(browser.SafehWnd(), "Clicked Nav Menu", LogFileName);
            if (browser.LinkByTextClick("Site Map") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Policies", LogFileName);
            if (browser.LinkByTextClick("Policies", "UseRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Quote/App Search", LogFileName);
            if (browser.LinkByTextClick("Quote/App Search", "UseRegEx") == "NoPage")
                return;
            
            CF.WaitUsingTicks(1);
            
            infoBox.Update(browser.SafehWnd(), "Setting Policy Id", LogFileName);
            // Searches by the given quote id and opens the first View link in the results.
            if (browser.TextBoxByIdSetValue("txtQuoteID", PolicyID) == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.ButtonByIdClick("cmdSearch") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked View", LogFileName);
            if (browser.LinkByTextClick("View") == "NoPage")
            {
            }
        }

        private string SecurityCertificate()
        {
            
            infoBox.Update(browser.SafehWnd(), "Security Certificate Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked More Information", LogFileName);
            // Clicks through the browser certificate warning: More information first, then the
            // override link. Both steps return early on NoPage.
            if (browser.LinkByTextClick("More information", CLI.Username, "Highlight") == "NoPage")
                return "";
            //alerts between the more informaiton and continue page
            infoBox.Update(browser.SafehWnd(), "Clicked Override link", LogFileName);
            if (browser.LinkByIdClick("overridelink", CLI.Password, "Highlight") == "NoPage")
                return "";
            return "";
        }

        ////////////
        /*** Home Page */
        ////////////
        private string Home()
        {
            // Guarded by HomePageVisited, so later scans of the home page only refresh the status
            // text.
            if (!HomePageVisited)
            { 
                infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
                HomePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Checking Form Availibility", LogFileName);
                // The state is chosen only when the lead has one and the list is enabled. A
                // disabled list keeps whatever value the site preset.
                if (!String.IsNullOrEmpty(ho.State) && browser.SelectListByIdExists("cboLicensedStates"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Property State", LogFileName);
                    if (!browser.SelectListByIdIsDisabled("cboLicensedStates"))
                    {
                        if (browser.SelectListByIdSetByValue("cboLicensedStates", ho.State, "Highlight") == "NoPage")
                            return "";
                    }
                }
                // The zip box is filled only when the lead has a zip and the box exists.
                if (!String.IsNullOrEmpty(ho.Zip) && browser.TextBoxByIdExists("txtZipCode"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Property Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtZipCode", ho.Zip) == "NoPage")
                        return "";
                }
                if (browser.SelectListByIdExists("cboFormTypes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Form Type", LogFileName);
                    // Selects formType by option value. This field is not assigned anywhere in the
                    // code shown here.
                    if (browser.SelectListByIdSetByValue("cboFormTypes", formType, "Highlight") == "NoPage")
                        return "";
                }
                if (browser.ButtonByIdExists("cmdCheckZipCode"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Check Availibility", LogFileName);
                    if (browser.ButtonByIdClick("cmdCheckZipCode") == "NoPage")
                        return "";
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Close..", LogFileName);
                // Availability text is read only when the browser is the Chrome automation,
                // through its Selenium driver. For other browsers, results stays empty and the
                // modal's primary button is clicked instead.
                if (browser.TableByIdExists("tblAvailability"))
                {
                    string results = string.Empty;
                    bool zipclosed = false;
                    if (browser is AutomateChrome) {
                        OpenQA.Selenium.IWebElement Element = ((AutomateChrome)browser)._driver.FindElement(OpenQA.Selenium.By.Id("tblAvailability"));
                        results = Element.Text.ToString();
                    }
                    // Any non-empty result that lacks the word Open anywhere is treated as a
                    // closed zip. For example, a table listing only Closed rows creates a zero
                    // quote, while a single Open row anywhere counts as available.
                    if (!String.IsNullOrEmpty(results) && !results.Contains("Open"))
                    {
                        try
                        {
                            results = "Zip closed for all Company / Territory combinations";
                            infoBox.Update(browser.SafehWnd(), "Zip Closed - Creating 0 Quote", LogFileName);
                            zipclosed = true;
                            // Hands-free runs record the zero quote, mark the run invalid and
                            // close the browser. Interactive runs record it and then wait until
                            // the user closes the availability dialog or quoting is skipped or
                            // cancelled.
                            if (handsFree)
                            {
                                CreateZeroQuote(results);
                                result = "Zip closed";
                                valid = false;
                                browser.LinkByIdClick("ctl00_A19");//Don't see this close link, just close the browser
                                browser.Close();
                                return "";
                            }
                            
                            CreateZeroQuote(results);
                            infoBox.Update(browser.SafehWnd(), "Close Universal PC site to continue with next quote", LogFileName, true);
                            while (browser.ButtonByIdExists("FormAvailabilityDialogCloseButton") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        } catch { }
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("FormAvailabilityModal_PrimaryButton", "NoRegEx", "Highlight") == "NoPage")
                            return "";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Home Page Completed. Clicked Create Customer", LogFileName);
                // After the availability check, it opens Site Map and then Create Customer when
                // that link exists. The two-tick wait gives the customer page time to load before
                // the next scan.
                if (browser.LinkByTextClick("Site Map") == "NoPage")
                    return "";
                CF.WaitUsingTicks(1);
                if (browser.LinkByTextExists("Create Customer"))
                {
                    if (browser.LinkByTextClick("Create Customer") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(2);
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        private string CustomerSearch()
        {
            infoBox.Update(browser.SafehWnd(), "Customer Search Page", LogFileName);
            // Only sets the visited flag and fills nothing. Unlike the other handlers it returns
            // null rather than an empty string.
            if (!CustomerSearchPageVisited)
            {
                
                CustomerSearchPageVisited = true;
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return null;
        }
    }
}
