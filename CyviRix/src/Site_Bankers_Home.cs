/*
 * Drives a browser through an insurance carrier's agent website for homeowners quoting. CreateSite
 * opens a browser instance and navigates to the start URL. ScanForPage attaches to a window on one
 * of the carrier's domains and maps the page on screen to the handler method that fills it.
 * LoginPage and FillLogin enter credentials and watch for a rejection or a session timeout, and
 * OpenPolicy reopens an existing quote through a portal link or a quote search form, chosen by the
 * applicant's state. One-shot flags such as firstRun, siteMaxed, CreateSiteVisited and
 * LoginVisited keep each step to one run per instance, while pageFound, valid and result carry
 * each step's outcome out of the method.
 */
using CyviRix;
using CyviRix.EllaNia;
using System;
using System.Linq;
using System.Collections.Generic;

namespace CyviRix
{
	public sealed partial class Site_Bankers_Home: CyviRix.Automation.WebSitePropertyCarrier
	{
        private bool TemplateVisited;
        private bool siteMaxed;
        private string formType;
        private string allOtherPerils;
        private string participateInSelfInspection;
        private bool homePageVisited;
        private string middleInitial;
        private string emailAddress;
        private string product;
        private string portalLink;
        private string bankersPackage;
        private bool runPackage;
        private bool onePackageOnly;
        private bool packageExistsAndAdded;
        private string policyEffectiveDate;
        private string coverageA;
        private string coverageB;
        private string coverageE;
        private string coverageC;
        private string coverageF;
        private string roofDeckAttachment;
        private string roofWallConnection;
        private string openingProtection;
        private string roofShape;
        private string secondaryWaterResistance;
        private string construction;
        private string hurricaneDeductible;
        private string hydrantDistance;
        private bool burglarAlarmDiscount;
        private bool fireAlarmDiscount;
        private bool securityDiscount;
        private string retire;
        private string stories;
        private string coApplicantApplicable;
        private string kitchen;
        private string bathCount;
        private string bathCount2;
        private string retireCoApplicant;
        private string excludeWind;
        private string maritalStatus;
        private string martialStatusCoApplicant;
        private string roofMaterial;
        private string foundationType;
        private string qualityGrade;
        private string openCoveredPorch;
        private bool protectivePackageDiscount;
        private string swimmingPoolType;
        private string isMailingAddressSame;
        private string buildingType;
        private string foreigncountry;
        private string paidInFull;
        private string addresstype;
        private string citylimits;
        private string occupancy;
        private string occupancyUse;
        private string unitsFirewall;
        private string currentCarrier;
        private string creditScore;
        private string attachedGarageSize;
        private string screenedPool;
        private string dwellingConstruction;
        private string monthsOccupiedPerYear;
        private string numberOfFamilies;
        private string swimmingPoolPremises;
        private string woodburningStove;
        private string newHomePurchase;
        private string attachedCoveredPorch;
        private string roofInstalledYear;
        private string hurricaneProtection;
        private string priorHomeownersIns;
        private string OrdinancePercent;
        private string hurricaneDeductibleOption;
        private string dwellingOpenFoundation;
        private string roofFBCStandards;
        private string windSpeed;
        private string windowGarageDoorProtection;
        private int yearBuilt;
        private Int16 yearRoof;
        private string mailingReason;
        private Int16 storiesInt;
        private string terrain;
        private string updateRoofDate;
        private string updatePlumbingDate;
        private string updateElectricalDate;
        private string updateHeatingDate;
        private string shingles;
        private string claimFree;
        private string fungusMold;
        private string dateOfBirth;
        private string coApplicantDateOfBirth;
        private string phoneNumber;
        private string openCoveredPorchSqFt;
        private string theQuote;
        private string pid;
        private string coverageD;
        private string windHailDeductible;
        private string earthquakeDeductible;
        private string priorLiability;
        private bool age2002OrNewer;
        private string metalSidingRoof;
        private string sprinklerId;
        private string covBPct;
        private string coverageBPct;
        private string covCPct;
        private string coverageCPct;
        private string covDPct;
        private string coverageDPct;
        private string fieldId;
        private string garageCapacity;
        private string impactResistantRoof;
        private string lossAssessment;
        private string day;
        private string month;
        private string year;
        private string calendarID;
        private bool renovations;
        private bool fireBurglarAlarmProtection;
        private string fireAlarm;
        private string burglarAlarm;
        private int gatedCommunity;
        private string waterSource;
        private string occupation;
        private string coAppOccupation;
        private string runCredit;
        private bool propertyVisited;
        private bool renovationsVisited;
        private bool discountsVisited;
        private bool coveragesVisited;
        private bool applicantVisited;
        private bool deductiblesVisited;
        private bool underwritingVisited;
        private string waterBackUp;
        private bool eligibilityVisited;
        private string waterHeaterYear;
        private List<Claim> claims;
        private string weatherRelatedClaimsAmount;
        private string otherClaimsAmount;
        /// <summary>
        /// These lists are created empty with each instance, so items can be appended without a
        /// null check; the other fields start as null, false or zero.
        /// </summary>
        private List<string> claimDate = new List<string>();
        private List<string> claimType = new List<string>();
        private List<string> claimAmount = new List<string>();
        private bool windExcluded;
        private bool PropertyPage2Visited;
        private bool closed;
        private string existingAgencyCustomer;
        private bool WindMitpageVisited;
        private bool CoveragesPage2Visited;
        private string screenCoverage;
        private string purchaseDate;
        private bool confirmCreditMessageDisplayed;
        /// <summary>
        /// The three county-name lists are built from inline arrays for every instance, so each
        /// object holds its own copies and changing one instance's list leaves the others
        /// untouched.
        /// </summary>
        private List<string> windExcludedCounties = new List<string>(new string[] { "Monroe", "Orange", "Seminole" });
        private List<string> windExcludedCounties2MTC = new List<string>(new string[] { "Brevard", "Broward", "Miami-dade", "Palm Beach"});
        private List<string> windExcludedCounties5MTC = new List<string>(new string[] { "Bay", "Escambia", "Okaloosa", "Santa Rosa", "Walton" });
        private bool smokeAlarm;
        private string floor;
        private bool coveredPorchDifferent;

        /// <summary>
        /// The fixed carrier name appears in the already-open prompt's text and title and is passed
        /// to the credential check, so changing it changes all of these.
        /// </summary>
        public override string CarrierName
		{
			get
			{
				return "Bankers";
			}
        }

        /// <summary>
        /// A Guid is parsed from the same fixed text on every read, so every read yields an equal
        /// value.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("a0fec00e-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }

        /// <summary>
        /// Every argument goes straight to the base constructor; by default the run is interactive,
        /// has no tree node and uses the Chrome browser type.
        /// </summary>
        public Site_Bankers_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
		{
		}


		/// <summary>
		/// Returns an empty string on every path; its work is the side effect of opening the
		/// browser and starting navigation, after which page scanning decides what is on screen.
		/// </summary>
		protected override string CreateSite()
		{
            // Admin status is logged on every call, before the one-shot guard, so repeated calls
            // still add log lines.
            if (CF.ProgramRunningAsAdmin())
                Logging.writeLog("Program Running as Admin", LogFileName);
            else
                Logging.writeLog("***** Program NOT Running as Admin *****", LogFileName);

            if (browser is CyviRix.Automation.AutomateChrome)
            {
                Logging.writeLog("Browser used: Chrome", LogFileName);
            }

            infoBox.Update(browser.SafehWnd(), "Creating Site", LogFileName);
			// The guard limits browser creation to once per instance; any later call only logs and
			// returns.
			if (!CreateSiteVisited)
			{
                CreateSiteVisited = true;
				string url = GetCreateSiteURL();

                // When the instance cannot start, a zero quote is recorded, valid and pageFound
                // are cleared, and the method returns before any navigation is tried.
                if (!browser.CreateNewInstance(NoAddons, true))
				{
                    CreateZeroQuote("Error initializing browser, check logfiles for details.");
					valid = false;
					pageFound = false;
					return "";
                }

				try
                {

                    infoBox.Update(browser.SafehWnd(), "Maximizing Page", LogFileName);
                    browser.Maximize();
                    browser.BringToFront();
					browser.Visible = true;
                    
					// The page gets up to 30 in the helper's wait units, then a further five-tick
					// pause, before the start URL is loaded.
					browser.WaitForComplete(30);
                    infoBox.Update(browser.SafehWnd(), "Creating Login Page", LogFileName);
                    CF.WaitUsingTicks(5);
                    browser.GoTo(url);

                }
				catch (Exception e)
				{
                    Logging.writeLog("Error Creating Site: " + e.Message, LogFileName);
					try
                    {
						CF.WaitUsingTicks(5);
                        Logging.writeLog("Creating Login Page Again", LogFileName);
                        // The null check skips the retry, rather than throwing again, when no
                        // browser object exists.
                        if (browser != null) browser.GoTo(url);
					}
					catch (Exception ex)
					{
                        Logging.writeLog("Second Attempt: Error Creating Site: " + ex.Message, LogFileName);
						try
                        {
							CF.WaitUsingTicks(5);
                            Logging.writeLog("Creating Login Page Again", LogFileName);
                            if (browser != null) browser.GoTo(url);
						}
						catch (Exception ex2)
						{
                            Logging.writeLog("Third Attempt: Error Creating Site: " + ex2.Message, LogFileName);
						}
					}
				}
                infoBox.Update(browser.SafehWnd(), "Waiting for Page...", LogFileName);
                CF.WaitUsingTicks(1);
			}
			
			return "";
		}

		

		/// <summary>
		/// Tries the carrier's main domain and then an alternate domain, handles a session left
		/// open from before this run, and returns the callback for the page it recognises, or null
		/// with pageFound telling the caller whether a window was present.
		/// </summary>
		protected override CyviRix.Automation.WebSiteCarrier.PageCallback ScanForPage()
		{
			// Each scan starts as not found, so a stale true from an earlier scan cannot leak into
			// this result.
			pageFound = false;

            browser.AttachToPageByURL("bankersinsurance.com", AttachToPageTimeoutLength);

            // The alternate domain is tried only when no window was found on the main domain.
            if (!browser.Exists) browser.AttachToPageByURL("bintechpartners.com", AttachToPageTimeoutLength);

            // This runs only on the first scan, when a window was already open before this run
            // created one.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    // The Save and Exit control is clicked before closing; Close is called only if
                    // the window still exists after that click.
                    browser.DivByTextClick("Save and Exit", "NoRegEx");
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // The TopMost owner form keeps the question above other windows; answering Yes
                    // leaves the found session attached, and the scan below carries on with it.
                    if (System.Windows.Forms.MessageBox.Show(
                        new System.Windows.Forms.Form { TopMost = true },
                        "BelmeRo has detected that you already have " + CarrierName + " open." + System.Environment.NewLine + System.Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + System.Environment.NewLine + "(No will close window and start a new session)",
                        CarrierName + " Already Open",
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question)
                      == System.Windows.Forms.DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.DivByTextClick("Save and Exit", "NoRegEx");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

			if (!browser.Exists)
			{
				// On the first scan with no window, firstRun is cleared so this branch fires only
				// once, and CreateSite is returned as the callback to run; later scans without a
				// window fall into the else branch.
				if (firstRun)
				{
					//	On Very First Run  -  When Not Opening AND Not Attached to IE, create site...
					firstRun = false;
					pageFound = true;
					return new CyviRix.Automation.WebSiteCarrier.PageCallback(CreateSite);
				}
				else
				{
					// Interactive runs block until the update dialog closes, then return null with
					// pageFound true. Hands-free runs record a zero quote and end like any other
					// missing window, with pageFound false.
					if (CF.DialogBoxExist("Java Update Needed"))
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Java Update Needed. . . Click Update or close the prompt to continue.", LogFileName, true);
                            while (CF.DialogBoxExist("Java Update Needed")) CF.WaitUsingTicks(1);
                            pageFound = true;
                            return null;
                        }
                        else
                            CreateZeroQuote("Java must be updated, open site manually and update.");
                    }


						pageFound = false;
					
					return null;
				}
			}
			else
			{
				// Maximizing happens once per instance; errors are ignored because page detection
				// does not depend on window size.
				if (!siteMaxed)
				{
					siteMaxed = true;
					try
					{
                        //	Maximize The IE
                        browser.Maximize();
                        browser.BringToFront();
					}
					catch
					{ }
				}
				pageFound = true;
				// firstRun is cleared here as well, so attaching to an existing window also ends
				// first-run handling.
				firstRun = false;

            
                // The first matching check wins, so the order matters: a page carrying both TPADR1
                // and address1 is reported as PropertyPage2 because that check comes first. When
                // nothing matches, null is returned while pageFound stays true.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;

                else if (browser.TextBoxByIdExists("AgentID"))
                    return LoginPage;

				else if (browser.TableCellByIdExists("menuLeft") || browser.TableCellByIdExists("leftmenu"))
					return HomePage;

				//Property Page 2 of 2 is loaded
				else if (browser.TextBoxByIdExists("TPADR1"))
					return PropertyPage2;

				//Wind Miting Page 2 of 2
				else if (browser.SelectListByIdExists("WRFCVFBC"))
					return WindMitPage2;

				//Coverages Page 2 of 2
				else if (browser.TextBoxByIdExists("COCCOV03") || browser.TextBoxByIdExists("COCCOV02"))
					return CoveragesPage2;

                //Premium Page  2 of 2
				else if (browser.TableCellByTextExists("Initial Payment"))
					return PremiumPage2;

				//Eligibility Page
				else if (browser.CheckBoxByIdExists("eligibilityFlag1"))
					return EligibilityPage;

				//Property Page
				else if (browser.TextBoxByIdExists("address1"))
					return PropertyPage;

				//Renovations Page
				else if (browser.TextBoxByIdExists("roofRenovationDate"))
					return RenovationsPage;

				//Wind Miting Page
				else if (browser.SelectListByIdExists("buildingCode"))
					return WindMitPage;

				//Discounts Page
				else if (browser.RadioButtonByIdExists("newHomeY") || browser.CheckBoxByIdExists("credibleWaterSource"))
					return DiscountsPage;

				//Coverages Page
				else if (browser.TextBoxByIdExists("dwelling") || browser.TextBoxByIdExists("personalPropertytext"))
					return CoveragesPage;

				//Applicant Page
				else if (browser.TextBoxByIdExists("primaryApplicantFirstName"))
					return ApplicantPage;

				//Deductibles Page
				else if (browser.ElementByIdExists("deductibles"))
					return DeductiblesPage;

				//UnderwritingPage
				else if (browser.CheckBoxByIdExists("Dogs Owned or Kept by Applicant (No More Than 4 Dogs)") || browser.CheckBoxByIdExists("Day Care on Premises (Must Have a Separate Liability Policy with $1 Million in Coverage)"))
					return UnderwritingPage;
				else					
					return null;
			}
		}

		#region "Login Page"

		/// <summary>
		/// Fills the login form once, then polls until the login field disappears or a global flag
		/// stops quoting, handling rejected credentials on the way, and finally checks for the
		/// session-timeout page.
		/// </summary>
		protected override string LoginPage()
		{
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
      
			//	LOGIN METHOD
			if (!LoginVisited)
			{
				// The flag is set before filling, so a rescan that lands on the login page again
				// waits rather than typing the credentials a second time.
				LoginVisited = true;
                FillLogin();
			}
            
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

			// This flag limits the credential prompt to one showing per call, however many polls
			// see the error text.
			bool messageBoxDisplayed = false;
			// The loop polls once per tick while the login field remains, ending early when either
			// global flag is set.
			while (browser.TextBoxByIdExists("AgentID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
                // Either of the two error texts counts as a rejected login.
                if (browser.DivByTextExists("Incorrect Agency or Password") || browser.DivByTextExists("Please call Agency Contracting at 1-800-627-0000 ext. 4418 or email contracting@bankersinsurance.com for assistance."))
                {
                    // Hands-free runs cannot ask for new credentials, so the quote is zeroed,
                    // result is set to "Invalid Logins", valid is cleared and the window is
                    // closed.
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
						if (!messageBoxDisplayed)
						{
							messageBoxDisplayed = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // Keeps the login object held before the credential check, so its
                            // username and password can be compared with CLI after
                            // GetQuotingLogins reloads the logins.
                            CarrierLoginInfo previousLogin = CLI;

                            CyviRix.LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(),false,"");

                            GetQuotingLogins();

							bool isUserNameOrPassWordDifferent = false;
							// The form is refilled only when a value changed. For example, the
							// same username with a new password triggers a refill, while both
							// unchanged means no refill and the loop keeps polling.
							if (previousLogin.Username != CLI.Username || previousLogin.Password != CLI.Password)
								isUserNameOrPassWordDifferent = true;

							if (isUserNameOrPassWordDifferent)
								FillLogin();
						}
					}
                }
            }
            // Both the login-again link and the timeout text must be present before the run is
            // marked as a login failure and the window is closed.
            if (browser.LinkByTextExists("Click here to Login again") && browser.TableCellByTextExists("Your session has timed out", "UseRegEx"))
			{
				infoBox.Update(browser.SafehWnd(),  "Unable to login.", LogFileName);
				CreateZeroQuote("Website encountered 'Timeout' error when trying to login. Please contact Bankers to resolve issue with logins.");
				result = "Invalid Logins";
				valid = false;				
                browser.Close();
			}
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

			return "";
        }


        /// <summary>
        /// Waits for the page, makes sure the login field is reachable, types the username and
        /// password, clicks Login, and then handles an update dialog.
        /// </summary>
        protected override void FillLogin()
        {
            // A failed wait is ignored, because the field checks below decide whether to reattach
            // or pause.
            try
            {
                browser.WaitForComplete(10);
            }
            catch
            {
            }

            // A missing field triggers a reattach to the main domain, and a five-tick pause
            // follows if the field is still absent.
            if (!browser.TextBoxByIdExists("AgentID"))
            {
                browser.AttachToPageByURL("bankersinsurance.com", AttachToPageTimeoutLength);
            }
            if (!browser.TextBoxByIdExists("AgentID"))
            {
                CF.WaitUsingTicks(5);
            }

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            // Each entry or click returns as soon as a helper reports "NoPage", leaving the
            // remaining steps undone.
            if (browser.TextBoxByIdSetValue("AgentID", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
            { return; }

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
            { return; }


            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByValueClick("Login", "Highlight", "NoRegEx") == "NoPage")
            { return; }

            // The update dialog is handled as in ScanForPage, except that hands-free runs also
            // close the window here after recording the zero quote.
            CF.WaitUsingTicks(2);

            if (CF.DialogBoxExist("Java Update Needed"))
            {
                if (!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Java Update Needed. . . Click Update or close the prompt to continue.", LogFileName, true);
                    while (CF.DialogBoxExist("Java Update Needed")) CF.WaitUsingTicks(1);
                }
                else
                {
                    CreateZeroQuote("Java must be updated, open site manually and update.");
                    browser.Close();
                }
            }

            // The final wait lets the post-login page load; its failure is ignored.
            try { browser.WaitForComplete(10); }
            catch { }
        }

		#endregion

		/// <summary>
		/// FL and TX quotes are opened through a portal where the user picks the quote from a list;
		/// other states use the quote search form and its POLICY field.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			bool linkFound = false;
			if (QRGlobals.ho.State == "FL" || QRGlobals.ho.State == "TX")
			{
                // The first portal link is preferred; the second is tried only when the first is
                // absent, and linkFound records whether either one was clicked.
                if (browser.LinkByTextExists("Florida HO4/HO6 Quoting Portal")) 
				{
                    infoBox.Update(browser.SafehWnd(), "Opening Portal", LogFileName);
                    if (browser.LinkByTextClick("Florida HO4/HO6 Quoting Portal", "Highlight") == "NoPage")
                    { return; }
                    
					CF.WaitUsingTicks(1);
					linkFound = true;
                }
				else if (browser.LinkByTextExists("Pristine Homeowners"))
				{
                    infoBox.Update(browser.SafehWnd(), "Opening Portal", LogFileName);
                    if (browser.LinkByTextClick("Pristine Homeowners", "Highlight") == "NoPage")
                    { return; }

                    CF.WaitUsingTicks(1);
					linkFound = true;
                }
                if (linkFound)
				{
					DateTime t = DateTime.Now;

                    // Polls until the product list appears or ElapsedTime reaches 10, reattaching
                    // to the portal URL on each pass; if the list never appears, filling still
                    // goes ahead.
                    while (!browser.SelectListByIdExists("product") && (CF.ElapsedTime(t) < 10))
                    {
                        browser.AttachToPageByURL("homeowners.bankersinsurance.com/pos", AttachToPageTimeoutLength);
                        if (browser.Exists)
						{
                            infoBox.Update(browser.SafehWnd(), "Setting Quote ID", LogFileName);
						}
						CF.WaitUsingTicks(1);
                    }

                    try
                    {
                        #region "Set Quote ID by JavaScript"

                        // The cast yields null for other browser types, so the id assignment is
                        // skipped and setting the "tf" box depends on the page already having that
                        // id.
                        CyviRix.Automation.AutomateChrome ch = (browser as CyviRix.Automation.AutomateChrome);
                        if (ch != null)
                        {
                            // The script assigns its second argument as the id of the element
                            // passed first.
                            string code = "sId=function(e, i){e.id = i;};" +
                                            "sId(arguments[0], arguments[1]);";

                            // The first text input on the page receives the id "tf" so the
                            // id-based helpers can reach it; if there is no text input, indexing
                            // throws and the empty catch ends the method quietly.
                            var inputs = ch._driver.FindElements(OpenQA.Selenium.By.XPath("//input[@type='text']"));
                            ch.js.ExecuteScript(code, inputs[0], "tf");
                        }

                        #endregion

                        if (browser.TextBoxByIdSetValue("tf", PolicyID, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        { return; }

                        // The keyup is dispatched after the value and its input and blur events,
                        // so the page reacts as if the ID had been typed; the user then gets five
                        // ticks to pick the quote from the list.
                        browser.ElementByIdDispatchKeyup("tf");

                        infoBox.Update(browser.SafehWnd(), "Select Quote from the drop down. . .", LogFileName, true);
                        CF.WaitUsingTicks(5);

                    }
                    catch { }
                }
			}
			else //NOT FL or TX
			{

                // Each of the three steps, Quote Search, the POLICY box and Next, returns early on
                // "NoPage", so a lost page leaves the search unfinished.
                infoBox.Update(browser.SafehWnd(), "Clicked Quote Search", LogFileName);
                if (browser.LinkByTextClick("Quote Search", "Highlight") == "NoPage")
                { return; }

                infoBox.Update(browser.SafehWnd(), "Entering Quote Number", LogFileName);
                if (browser.TextBoxByIdSetValue("POLICY", PolicyID, "Highlight") == "NoPage")
                { return; }

                if (browser.ButtonByValueClick("Next", "Highlight") == "NoPage")
                { return; }

            }
        }
    }	
}
