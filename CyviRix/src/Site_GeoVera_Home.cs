/*
 * Drives a Selenium-controlled browser through one insurance carrier's quoting site for a single
 * client and home record. The base class repeatedly calls ScanForPage. ScanForPage inspects the
 * current page for known element ids, text or links and returns the handler for the first match,
 * so the order of its checks decides which page wins. The handlers share the per-run flags and
 * answer fields declared below: the login handlers fill credentials once per run, then poll until
 * the login form disappears, and the session, maintenance and error handlers decide between
 * closing the site (hands-free) and waiting on the user. OpenPolicy separately opens an existing
 * policy by number through the site's view-policy dialog.
 */
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using static CyviRix.Site_GeoVera_Home;
using Application = System.Windows.Forms.Application;

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Chosen at construction; the CarrierName and Carrier_Id overrides map one enum value to
        /// one name and id pair and every other value to the second pair.
        /// </summary>
        private readonly Company company;
        /// <summary>
        /// Per-page visit flags; ScanForPage routes to QuoteStart only while StartQuoteVisited is
        /// still false, so the start link is followed once per quote.
        /// </summary>
        bool StartQuoteVisited = false;
        bool PropertyAddressVisited = false;
        bool PropertyInformationVisited = false;
        bool ProductInformationVisited = false;
        bool ProtectiveDevicesVisited = false;
        bool RenovationVisited = false;
        bool MitigationVisited = false;
        bool ApplicantInformationVisited = false;
        bool GeneralInformationVisited = false;
        bool OptionalEndorsementsVisisted = false;
        bool CoveragesFilled = false;
        string propertyAddress;
        string propertyZip;
        string propertyZip4;
        string mailingAddress;
        string mailingZip;
        string mailingZip4;
        string occupancyType;
        string usageType;
        string dateOfOccupancy;
        string constructionType;
        string distanceToHydrant;
        string distanceToStation;
        string Wiring;
        string Lawsuit;
        string gableEndBracing;
        string hurricaneStraps;
        string OtherResidence;
        string CoverageDeclined;
        string ForeclosureBankruptcy;
        string ViciousDog;
        string Conviction;
        string UncorrectedFireCodeViolations;
        string FiveAcres;
        string FarmAnimals;
        string YearRoundPond;
        string OtherStructures;
        string ConvertedBuilding;
        string PropertyCondemned;
        string UnrepairedDamage;
        string businessOnPremises;
        string numberOfUnits;
        /// <summary>
        /// Set the first time ScanForPage finds an open browser, so maximizing and bringing the
        /// window to front happen once per instance rather than on every scan.
        /// </summary>
        bool siteMaxed = false;
        bool propertySiteMaxed = false;
        bool MyGeoSourceLoginVisited = false;
        string LeaseTerm;
        string boarding;
        string entityType;
        string[] dateOfBirth;
        string[] coAppDateOfBirth;
        string waterBackup;
        string structureType;
        string coverageA;
        string coverageCPercentage;
        string covDPct;
        string coverageDPercentage;
        string smokeDetectors;
        string deadbolt;
        string fireExtinguisher;
        string poolFenced;
        string impactGlass;
        string controlId;
        string Electrical;
        string underConstruction;
        bool floodCoverage;
        string emailAddress;
        /// <summary>
        /// Logout preference read by CurrentlySignedIn: "Yes" clicks through to end the other
        /// session, "No" only shows a message, and any other value (including null) prompts the
        /// user interactively.
        /// </summary>
        string logout;
        string stories;
        string buildingCodeDiscount;
        string ibhsCertificate;
        string IBHS;
        string numberOfUnitsInsured;
        string siding1;
        string siding2;
        string roofShape;
        string roofMaterial;
        string foundation;
        string basementSQFT;
        string garageSize;
        string garageType;
        string sprinkler;
        string poolStyle;
        string poolEnclosure;
        string poolEnclosureSqft;
        string hurricaneShutters;
        string windMitInspectionWithin5Years;
        bool LossHistoryVisited = false;
        string[] currentExpirationDate;
        string priorCarrier;
        string currentlyInsured;
        string PolybutylenePlumbing;
        string priorLiability;
        /// <summary>
        /// Set by FillLogin to the id of the user-name box it filled; MyGeoSourceLogin polls on
        /// this id to know when the login form has gone away.
        /// </summary>
        string idToCheck;
        string coverageBPercentage;
        string coverageE;
        string aopDeductible;
        string hurricaneDeductible;
        string covBPct;
        string covCPct;
        string windHailDeductible;
        bool windOnly = false;
        string idPrefix;
        string clientCoAppSuffix;
        string clientSuffix;
        string wpiCertificate;
        string propertyPurchasedWithin60Days;
        string woodBurningStove;
        string maritalStatus;
        string companionAutoPolicy;
        string floodPolicy;
        Flood flood;
        string priorPolicyNumber;
        string OverWater;
        string Smokers;
        string UnfencedPool;
        string WoodSiding;
        string RubberRoof;
        string coverageF;
        string product;
        string agency;
        string earthquakeDeductible;
        string[] floodExpirationDate;
        string floodCarrierName;
        string policyNumber;
        string floodInsuranceLimit;
        string inspectionDate;
        string policyEffectiveDate;
        string roofYear;
        string willRenovate;
        string renovationType;
        string plumbingYear;
        string electricalYear;
        string heatingYear;
        bool roofAndMoistureDamageExclusion;
        /// <summary>
        /// Parallel loss lists; an entry at the same index in claimDate, claimType and claimAmount
        /// describes one claim.
        /// </summary>
        List<string> claimDate = new List<string>();
        List<string> claimType = new List<string>();
        List<string> claimAmount = new List<string>();
        bool runRCE;
        public string waterShutOffValve;
        /// <summary>
        /// Fixed three-element arrays, allocated up front so the slots can be written by index
        /// without a null check.
        /// </summary>
        string[] primaryPhone = new string[3];
        string[] secondaryPhone = new string[3];

        /// <summary>
        /// Carrier name inside of WebSitePropertyCarrier
        /// </summary>
        public override string CarrierName => company == Company.GeoVera ? "GeoVera" : "Coastal Select";

        /// <summary>
        /// Carrier guid inside of WebSitePropertyCarrier
        /// </summary>
        public override Guid Carrier_Id => company == Company.GeoVera ? new Guid("a0feba3c-33b1-11ea-b9f6-000d3a7ae61a") : new Guid("ecd2881d-20f1-484e-80a0-bd01405f13de");

        /// <summary>
        /// Returns a fixed alternate base URL for one specific login username and the base class
        /// URL for everyone else.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // The null-conditional makes a missing CLI compare as null, so the base URL is used
            // before logins have been loaded.
            if(CLI?.Username == "TESTUSER01")
                return @"https://qual.mygeosource.com";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Grabs the logins for the appropriate carrier
        /// </summary>
        protected override void GetQuotingLogins()
        {
            // Replaces CLI with a freshly fetched login object; the login handlers rely on this
            // replacement to compare the old and new credentials. The state is upper-cased
            // null-safely, so a null QuotingState is passed on as null.
            CLI = LoginToolBox.GetCarrierLogins("GeoVera", QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree, "");
        }

        /// <summary>
        /// Sets start up information
        /// </summary>
        public Site_GeoVera_Home(FormQuoteRush quoteRush, Client C, HO H, Company Company, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType )
        {
            // Only the company is kept here; all other client, home, browser and mode setup is
            // done by the base constructor.
            company = Company;
        }

        /// <summary>
        /// Carrier function when going into "View Policy"
        /// </summary>
        /// <param name="PolicyID"></param>
        protected override void OpenPolicy(string PolicyID)
        {
            // Colons are stripped before typing the number, e.g. "AB:12345" becomes "AB12345".
            PolicyID = PolicyID.Replace(":","");
            //Clicks the View Policy Button on the Main Page

            if (browser is AutomateChrome)
            {
                // Chrome-only path: clicks the first visible anchor whose onclick opens the
                // view-policy dialog.
                AutomateChrome b = browser as AutomateChrome;
                infoBox.Update(browser.SafehWnd(), "Clicked ", LogFileName, false);
                try
                {
                    // First throws when no matching anchor is displayed; the empty catch then lets
                    // the method continue and try the text box anyway.
                    ReadOnlyCollection<IWebElement> RT = b._driver.FindElements(By.XPath("//a[contains(@onclick, \"startViewPolicyDialog()\")]"));
                    var Addons_Elements = RT.First(x => x.Displayed);
                    Addons_Elements.Click();
                }
                catch
                {

                }
            }

            // Short pause so the dialog can render before its text box is filled.
            CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName, false);

            // "NoPage" from the setter means the page was lost, so the method stops without
            // clicking OK.
            if (browser.TextBoxByIdSetValue("txtViewPolicyNumber", PolicyID) == "NoPage")
            {
                return;
            }

            CF.WaitUsingTicks(.5);

            infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName, false);
            if (browser is AutomateChrome)
            {
                AutomateChrome b = browser as AutomateChrome;

                try
                {
                    // Picks the second button in the element that follows the dialog div, which
                    // the status message above treats as OK. A missing button throws an index or
                    // lookup exception, which is logged instead of rethrown.
                    b._driver.FindElements(By.XPath("//div[@id=\"ViewPolicyDialog\"]/following-sibling::div/button"))[1].Click();
                }
                catch (Exception ex)
                {
                    Logging.writeLog(ex.Message, LogFileName);
                }

            }
        }

        /// <summary>
        /// Detects which page GeoVera is currently on and returns function based on that result
        /// </summary>
        /// <returns></returns>
        protected override PageCallback ScanForPage()
        {
            // Attaches to any open window whose URL contains the carrier domain, waiting up to
            // AttachToPageTimeoutLength.
            browser.AttachToPageByURL("mygeosource.com", AttachToPageTimeoutLength);

            // Only on the first scan can an existing window be found that this run did not open.
            // Hands-free always closes it, while interactive mode asks and keeps it on Yes.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    if (MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }
            // After a possible close, a missing browser on the first scan means the site must be
            // created. On later scans it means the window was closed, so null with pageFound false
            // is returned.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;

                    return CreateSite;
                }
                pageFound = false;

                return null;
            }

            // Maximize can fail on some window states; the failure is ignored and siteMaxed still
            // stays true, so it is not retried.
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
                    //ignore
                }
            }

            // From here on the browser exists, so every later return, including the final null,
            // reports pageFound true.
            pageFound = true;
            firstRun = false;

            //check for DNS errors
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;

            //login page
            if ((browser.TextBoxByNameExists("text-1-userid") || browser.TextBoxByIdExists("ctl00_MainContent_txtUsername", new string[] { LogFileName })) || browser.TextBoxByIdExists("txtUserId"))
            {
                // Any of the three login layouts (name-based, txtUserId, or the ctl00 MainContent
                // form) routes to LoginPage, and this check runs before the single-session check
                // below.
                return LoginPage;
            }


            // In hands-free mode an already logged-in session is not trusted: Logout is clicked to
            // force a fresh login. If no login form appears after the wait, a zero quote is
            // recorded and the browser is closed.
            if (!LoginVisited && handsFree)
            {
                browser.LinkByTextClick("Logout");
                CF.WaitUsingTicks(1);
                if (!(browser.TextBoxByNameExists("text-1-userid") || browser.TextBoxByIdExists("ctl00_MainContent_txtUsername", new string[] { LogFileName })) && !browser.TextBoxByIdExists("txtUserId"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting. ");
                    browser.Close();
                    return null;
                }
            }
            // Checked after the general login test above, which already returns LoginPage whenever
            // txtUserId is present.
            if (browser.TextBoxByIdExists("txtUserId"))
            {
                return MyGeoSourceLogin;
            }
            // Either the blocked-session label or the return-to-login button marks the page where
            // another session holds the login.
            if (browser.SpanByIdExists("lblSingleSessionBlockedMessage") || browser.ButtonByIdExists("btnReturnToLogin"))
            {
                return CurrentlySignedIn;
            }


            // the start quote link - we should only hit this the first time through for each quote.
            if (browser.LinkByTextExists("Start New Quote") && !StartQuoteVisited)
                return QuoteStart;

            //verify address
            if (browser.RadioButtonByIdExists("rbStandardizedAddress", new string[] { "UseRegEx" }))
                return VerifyAddress;

            //product information
            if (browser.SelectListByIdExists("ddlDwellingType", new string[] { "UseRegEx" }))
                return ProductInformation;



            //property information
            if (browser.TextBoxByIdExists("txtLivingArea", new string[] { "UseRegEx" }))
                return PropertyInformation;


            //protective devices
            if (browser.SelectListByIdExists("ddlSmokeDetectors", new string[] { "UseRegEx" }) || browser.SelectListByIdExists("ddlInteriorSprinklerSystem", new string[] { "UseRegEx" }))
                return ProtectiveDevices;


            //renovation
            if (browser.TextBoxByIdExists("txtWiringYear", new string[] { "UseRegEx" }))
                return Renovation;


            //mitigation
            if (browser.SelectListByIdExists("ddlHurricaneStraps", new string[] { "UseRegEx" }) || browser.SelectListByIdExists("ddlIRCBuildingCodes", new string[] { "UseRegEx" }))
                return Mitigation;


            //applicant info
            if (browser.SelectListByIdExists("ddlPolicyOwnerType", new string[] { "UseRegEx" }))
                return ApplicantInformation;


            //general info
            if (browser.RadioButtonByIdExists("rptrQuestions_ctl02_rdoYes", new string[] { "UseRegEx" }) || browser.SelectListByIdExists("rptrQuestions_ctl02_ddlQuestions", new string[] { "UseRegEx" }))
                return GeneralInformation;

            // The loss type list identifies the loss history page; the page checks run in order
            // and the first match wins.
            if (browser.SelectListByIdExists("ddlLossType", new string[] { "UseRegEx" }))
                return LossHistory;

            //endorsements
            if (browser.CheckBoxByIdExists("rptrEndorsements_ctl00_ucEndorsement_chkInclude", new string[] { "UseRegEx" }) && !browser.ButtonByIdExists("btnQuote1Fees", new string[] { "UseRegEx" }))
                return Endorsements;

            // A first scheduled-property row type list identifies the scheduled personal property
            // page.
            if (browser.SelectListByIdExists("rptrScheduledPersonalProperty_ctl00_ddlItemType", new string[] { "UseRegEx" }))
                return ScheduledProperty;

            //underwriter review
            if (browser.ButtonByIdExists("btnRequestCompanyReview", new string[] { "UseRegEx" }))
                return CompanyReview;

            // premium and address
            if (browser.ButtonByIdExists("btnBindCoverage") || browser.ButtonByIdExists("btnContinueToBindCoverage"))
                return Premium;

            // Zip boxes also appear on other pages, so this match is excluded when the
            // policy-owner list or the first endorsement checkbox is present. For example, a page
            // showing the endorsement checkbox together with the fees button skips the
            // endorsements check above and is still kept from being read as the address page.
            if ((browser.TextBoxByIdExists("txtZip", new string[] { "UseRegEx" }) || browser.TextBoxByIdExists("txtResubmitZip", new string[] { "UseRegEx" })) && !browser.SelectListByIdExists("ddlPolicyOwnerType", new string[] { LogFileName, "UseRegEx" })&& !browser.CheckBoxByIdExists("rptrEndorsements_ctl00_ucEndorsement_chkInclude", new string[] { "UseRegEx" }))
                return PropertyAddress;

            // Text-based checks come last, after every element-id check has failed.
            if (browser.ElementByTextExists("Due to system maintenance, some information and services, including quoting", new string[] { "UseRegEx" }))
                return MaintenancePage;

            if (browser.ElementByTextExists("Another User has logged into myGeoSource as User ID", new string[] { "UseRegEx" }))
                return UserLoggedOutPage;
            // Null with pageFound already true tells the caller the site is open but the current
            // page is not recognised.
            return null;
        }

        /// <summary>
        /// Records a zero quote first in both modes, then either closes the site (hands-free,
        /// marking the result "Error" and valid false) or blocks until the banner disappears or the
        /// user skips or cancels.
        /// </summary>
        string MaintenancePage()
        {
            CreateZeroQuote("Site is going through system maintenance, please try again later.");
            if (handsFree)
            {
                result = "Error";
                valid = false;
                browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Site under maintenance, close site to continue.", LogFileName, true);
                // Polls once per wait unit; QRGlobals.NextSite and QRGlobals.CancelQuoting are the
                // only ways out besides the banner going away.
                while (browser.ElementByTextExists("Due to system maintenance, some information and services, including quoting", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Same flow as MaintenancePage, except the zero-quote message includes the other user's id
        /// read from the page span.
        /// </summary>
        string UserLoggedOutPage()
        {
            // The span text is appended as is; an empty or missing value just leaves the id off
            // the message.
            string userId = browser.SpanByIdGetText("ctl00_ContentPlaceHolder1_spanConcurrentReplaceUser1");
            CreateZeroQuote("Another User has logged into myGeoSource as User ID: " + userId);
            if (handsFree)
            {
                result = "Error";
                valid = false;
                browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Another User has logged in, close site to continue.", LogFileName, true);
                while (browser.ElementByTextExists("Another User has logged into myGeoSource as User ID", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            return "";

        }

        /// <summary>
        /// Credentials are filled only on the first visit in a run (LoginVisited), so rescans of
        /// the login page wait instead of resubmitting.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            bool InvalidLoginsFound = false;


            // The wait loop runs only while the txtUserId box is present and ends when it
            // disappears or the user skips or cancels.
            while ((browser.TextBoxByIdExists("txtUserId")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                bool DivExists = false;
                string DivText = "";
                AutomateChrome browser1 = browser as AutomateChrome;
                if (browser1 != null)
                {
                    try
                    {
                        OpenQA.Selenium.IWebElement ele = null;
                        // Error sources are tried in order: the standard danger alert div, the big
                        // danger alert class, and finally any element whose text contains
                        // "Invalid" or "Incorrect".
                        if (browser.DivByClassExists("alert alert-danger"))
                            ele = browser1._driver.FindElement(By.XPath("//div[@class=\"alert alert-danger\"]"));
                        else if (browser.DivByClassExists("alert-big-danger", new string[] { "UseRegEx" }))
                            ele = browser1._driver.FindElement(By.ClassName("alert-big-danger"));
                        else if (browser.ElementByTextExists("Invalid", new string[] { "UseRegEx" })|| browser.ElementByTextExists("Incorrect", new string[] { "UseRegEx" })) 
                        {
                            ele = browser1._driver.FindElement(By.XPath("//*[contains(text(), \"Invalid\")]"));
                            // Falls back to the "Incorrect" element when the "Invalid" match is
                            // not visible.
                            if(ele==null || !ele.Displayed)
                                ele = browser1._driver.FindElement(By.XPath("//*[contains(text(), \"Incorrect\")]"));
                        }

                        // Only a displayed error element counts, and its text is read only then,
                        // so hidden alert markup is ignored.
                        if (ele != null)
                        {
                            DivExists = ele.Displayed;
                            if (DivExists)
                                DivText = ele.Text;
                        }
                    }
                    catch
                    {

                    }
                }

                try
                {
                    if (DivExists)
                    {
                        // Only these two message texts are treated as bad credentials; any other
                        // visible alert leaves the loop waiting.
                        if (DivText.Contains("Invalid Login") || DivText.Contains("Incorrect email"))
                        {
                            try
                            {
                                // Hands-free cannot ask for new credentials, so the run is ended
                                // with result "Invalid Logins" and the browser closed.
                                if (handsFree)
                                {
                                    CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                    result = "Invalid Logins";
                                    valid = false;
                                    browser.Close();
                                }
                                else
                                {
                                    // InvalidLoginsFound limits the credentials prompt to once per
                                    // call; later errors in the same loop only keep waiting.
                                    if (!InvalidLoginsFound)
                                    {
                                        InvalidLoginsFound = true;
                                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                        // Keeps the old login object, because GetQuotingLogins
                                        // replaces CLI. The form is refilled only when the user
                                        // name or password actually changed, which avoids
                                        // resubmitting the same rejected pair.
                                        CarrierLoginInfo OC = CLI;
                                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                        GetQuotingLogins();

                                        bool Fill = false;
                                        if (OC.Username != CLI.Username || OC.Password != CLI.Password)
                                            Fill = true;
                                        if (Fill)
                                            FillLogin();
                                        CF.WaitUsingTicks(1);
                                    }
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

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Three login layouts are handled: a name-based form with a Submit element, an id-based
        /// txtUserId form with a login button, and otherwise the ctl00 MainContent form with an
        /// image button.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.TextBoxByNameExists("text-1-userid"))
            {
                infoBox.Update(browser.SafehWnd(), "Filling Login Name", LogFileName, false);
                // Each step returns on "NoPage". In that case the later steps are skipped and
                // idToCheck keeps its previous value.
                if (browser.TextBoxByNameSetValue("text-1-userid", CLI.Username, new string[] { "Highlight"}) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Filling Login Password", LogFileName, false);
                if (browser.TextBoxByNameSetValue("text-1-password", CLI.Password, new string[] { "Highlight", "Password"}) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicked Submit Button", LogFileName, false);
                if (browser.ElementByIdClick("Submit", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                // Recorded only after the submit click succeeded, so callers poll on the box that
                // was actually used.
                idToCheck = "text-1-userid";
            }
            else if (browser.TextBoxByIdExists("txtUserId"))
            {
                infoBox.Update(browser.SafehWnd(), "Filling Login Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtUserId", CLI.Username, new string[] { "Highlight" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Filling Login Password", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtPassword", CLI.Password, new string[] { "Highlight", "Password" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicked Submit Button", LogFileName, false);
                if (browser.ElementByIdClick("btnLogin", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                idToCheck = "txtUserId";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Filling Login Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_txtUsername", CLI.Username, new string[] { "Highlight" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Filling Login Password", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_txtPassword", CLI.Password, new string[] { "Highlight", "Password" }) == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Clicked Submit Button", LogFileName, false);
                if (browser.ImageByIdClick("ctl00_MainContent_btnLogin", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
                idToCheck = "ctl00_MainContent_txtUsername";
            }
            // Short pause after submitting so the next page check does not see the old form.
            CF.WaitUsingTicks(1);
        }



        /// <summary>
        /// Fills once per run and then polls while the box named by idToCheck still exists,
        /// reacting to login errors. The bad-credentials handling matches LoginPage, but hands-free
        /// sets result to "Bad Login".
        /// </summary>
        string MyGeoSourceLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!MyGeoSourceLoginVisited)
            {
                MyGeoSourceLoginVisited = true;

                FillLogin();
                CF.WaitUsingTicks(1);

                //The login input box IDs differ between site versions; "idToCheck" holds the id that FillLogin filled
                //Current id is "txtUserId"
                //Old id is "text-1-userid"
                bool InvalidLoginsFound = false;
                while (browser.TextBoxByIdExists(idToCheck) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // Either the lblEM2 paragraph or a danger alert div is taken as a rejected
                    // login; their text is not inspected.
                    if (browser.ParaByIdExists("lblEM2") || browser.DivByClassExists("alert alert-danger"))
                    {
                        try
                        {
                            if (handsFree)
                            {
                                CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                result = "Bad Login";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                if (!InvalidLoginsFound)
                                {
                                    InvalidLoginsFound = true;
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    CarrierLoginInfo OC = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                    GetQuotingLogins();

                                    bool Fill = false;
                                    // Username and password are compared separately; a change in
                                    // either triggers a refill.
                                    if (OC.Username != CLI.Username)
                                        Fill = true;
                                    if (OC.Password != CLI.Password)
                                        Fill = true;

                                    if (Fill)
                                        FillLogin();
                                    CF.WaitUsingTicks(1);

                                }

                               
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
                // Runs on every call, including repeat visits where the fill-and-wait block was
                // skipped.
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Handles the single-session block page. A saved "Yes" clicks through to end the other
        /// session. Hands-free with any other value records a zero quote and closes. Interactive
        /// mode either shows a message ("No") or asks the user.
        /// </summary>
        string CurrentlySignedIn()
        {
            infoBox.Update(browser.SafehWnd(), "User Currently Signed In Page", LogFileName, false);
            if (logout == "Yes")
            {

                browser.ButtonByIdClick("btnReturnToLogin");
            }
            else
            {
                if (handsFree)
                {
                    try
                    {
                        CreateZeroQuote("User Currently Signed In.  To logout user when this occurs, Update GeoVera defaults and run quote again.");
                        result = "Unable to Signed In";
                        valid = false;
                        browser.Close();
                    }
                    catch
                    {
                        //ignore
                    }
                }
                else
                {
                    if (logout == "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "User Currently Signed In.  Each user should have a unique user ID and password. Click continue to myGeoSource to end previous session", LogFileName, true);
                    }
                    else
                    {
                        // Positions the prompt form; CB is built from the coordinates this call
                        // sets.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "User Currently Signed In.  Do you want to continue to myGeoSource and log out current user?", LogFileName, true);


                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Do you want to continue to myGeoSource and log out current user?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "";
                        // "Yes" is preselected, so dismissing the dialog without a change keeps
                        // the logout choice.
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();

                        // The answer is stored in logout, so later visits in this run skip the
                        // prompt.
                        logout = CB.cboComboBox.Text;
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> NewValues = new List<CarrierDefault>();
                            // Saves the choice as a carrier default under a fixed name, reusing
                            // the existing default's Id when one is loaded and 0 when none is.
                            NewValues.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "GeoVeraLogout", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraLogout")?.Id ?? 0 });
                            QRFrontDoorClient.SaveCarrierDefaults(NewValues);
                        }
                        CB = null;

                        if (logout == "Yes")
                            browser.ButtonByIdClick("btnReturnToLogin");
                    }
                }
            }
            // Every branch waits here until the block page is gone or the user skips or cancels,
            // so ScanForPage does not route back to this handler while the page is still showing.
            while ((browser.SpanByIdExists("lblSingleSessionBlockedMessage") || browser.ButtonByIdExists("btnReturnToLogin")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            string pageResult = "";
            return pageResult;
        }
    }
}
