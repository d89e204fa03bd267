/*
 * Drives a carrier's homeowner quoting website through a browser, from picking the site address
 * and logins to reporting which quoting page is showing. OpenWebsite sets up the info box, log and
 * browser, creates the site, fills the login and can open a saved policy. ScanForPage is then
 * called over and over: it works out the current page from visible text and element names and
 * returns the callback for that page. LoginPage and FillLogin handle credentials, announcement
 * popups and failed-login retries, and OpenPolicy moves to the quote list. The many fields keep
 * answers and per-page visited flags from one page callback to the next, while mobileHome and
 * surplus pick the page set and the carrier identity.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using static CyviRix.Automation.WebSiteCarrier;
using CyviRix.Automation;
using static CyviRix.QRGlobals;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System.Collections.ObjectModel;
using CyviRix.EllaNia;

namespace CyviRix
	{
    public  sealed partial class Site_Cabrillo_Home:WebSitePropertyCarrier
	{
		/// <summary>
		/// Set only by the constructor; in FillLogin it changes how a failed login is handled (a
		/// credential re-check, then closing the browser if the logins did not change).
		/// </summary>
		bool runRCEOnly;
		string companyName;
        /// <summary>
        /// Read in the mobile-home branch of ScanForPage: while false, reaching a URL containing
        /// "ho/home" makes the scan click the Mobile Home tab before testing the page.
        /// </summary>
        bool HomeVisited = false;
        bool QuoteTypeVisited = false;
        bool formTypeMatch;
        /// <summary>
        /// While false, the text "Type of Insured" sends ScanForPage to PreQualify; once true, the
        /// same text falls through to the AdditionalInsured test further down.
        /// </summary>
        bool PreQualifyVisited = false;
        bool AddressVisited = false;
        string pexPlumbing2000OrOlder;
        bool InsuredVisited = false;
        bool LossDetailsVisited = false;
        bool AdditionalCoverageVisited = false;
        bool AdditionalCoverages2Visited = false;
        bool WindMitVisited = false;
        bool DwellingVisited = false;
        bool InsuranceScoreCheckVisited = false;
        bool CreditScoreEstimateVisited = false;
        bool UnderwritingVisited = false;
        bool MHQuoteTypeVisited = false;
        bool MHPreQualifyVisited = false;
        bool MHOptionalCoverages2Visited = false;
        bool MHInsuredVisited = false;
        bool MHCoveragesVisited = false;
        bool MHOptionalCoveragesVisited = false;
        /// <summary>
        /// Makes ScanForPage maximize and raise the window only the first time a live browser is
        /// found.
        /// </summary>
        bool siteMaxed = false;

        bool DP = false;
        /// <summary>
        /// Chooses which of the two page-detection lists ScanForPage uses; the two lists return
        /// different callbacks for the same text, such as "Policy Form".
        /// </summary>
        bool mobileHome = false;
        bool harborMasterExistsAndAdded = false;

        string animalLiability;
        DateTime dtNow;
        string theQuote;
        string finishTime;
        string startTime;
        string coverageA;

        string formType;
        string surplusLine;
        string circuitBreaker;
        string polybutylene;
        string subGradeLivingArea;
        string overWater;
        string fuses;
        string plumbingLineMaterial;
        string plumbingDrainMaterial;
        string controlId;
        string entityType;
        string excludeWind;
        string newPurchase;
        
        string coverageB;
        string coverageC;
        string coverageE;
        string coverageF;
        string structureType;
        string stories;
        string foundationType;
        string floodFoundation;
        string occupancy;
        string families;
        string roofShape;
        string roofMaterial;
        string roofYear;
        Flood flood;
        string NFIPFloodCertificate;
        string purchaseDate;
        string policyEffectiveDate;
        string roofage;
        string construction;
        string exteriorFinish;
        string coveredporch;
        string primaryHeatSource;
        string value;
        string priorCarrier;
        string priorExpDate;
        string claims;
        string hurricaneDeductible;
        string allOtherPerils;
        string ordinanceOrLaw;
        string waterBackup;
        string waterBackupAmount;
        string waterDamageExclusion;
        string roofDeckAttachment;
        string openingProtection;
        string swr;
        string burglarAlarm;
        string fireAlarm;
        string creditScore;
        bool knockOut;
        string message;
        bool zipClosed;
        string[] quoteMessage;
        string controlIdCovA;
        string controlIdCovB;
        string controlIdCovC;
        string controlIdCovE;
        string controlIdCovF;
        string controlIdAOP;
        string controlIdHurr;
        string controlIdWind;
        string rented;
        string controlIdOL;
        string roofCover;
        string roofWall;
        string condoAssoc;
        string condoAssocValue;
        string mthsOccupiedByOwner;
        string fireHydrant;
        string fireStation;
        string dateOfBirth;
        string floor;
        string storiesInBuilding;
        string zip;
        bool windExcluded;
        string coverageBPct;
        string businessOnPremises;
        string pool;
        bool mgmtCompany;
        string poolFenced;
        string poolScreened;
        string poolDivingboardSlide;
        bool SurplusLineVisited;
        string surplusLineAnswer;
        string coverageEF;
        string controlNamePPRC;
        string priorAddress;
        string priorAddress2;
        string priorCity;
        string priorState;
        string priorZip;
        string rentedPerYear;
        string waterDeductible;
        string unitsInFirewall;
        string billTo;
        string payPlan;
        string fungusMold;
        string screenedCoverage;
        string includedAdditionalCoverages;
        string harborMaster;
        bool runPackage;
        string savedQuote;
        bool onePackageOnly;
        string barrierIsland;
        string protectionClass;
        string lossAssessment;
        int AOPdeductible;
        string fireWallVal;
        string waterLimitVal;
        string location;
        string foundationTypeValue;
        string mthsOccupiedTotal;
        string sprinklerSystem;

        //MOBILE HOMES COL
        bool MHMortgageeVisited = false;
        bool MHUnderwritingVisited = false;
        bool MHUnderwritingVisited2 = false;
        bool MHAddressVisited = false;
        string trampoline;
        string badDog;
        string entityCorporation;
        string annualRental;
        string MHLandOwner;
        string acreage;
        string mailingAddress;
        string mailingAddress2;
        string mailingCity;
        string mailingState;
        string mailingZip;
        string fungusMold2;
        string numberOfOccupants;
        string maritalStatus;
        string windPool;
        string basementType;
        string oilTank;
        string propaneTank;
        string firstTimeOwner;
        string priorLiability;
        string windHailDeductible;
        string earthquakeDeductible;
        string foreclosure;
        string sinkholeActivity;
        string sinkholeLoss;
        string currentPolicyExpDate;
        string buildingCodeDiscount;
        string namedStormDeductible;
        int yearBuilt;
        string supplementalHeatSource;
        double[] SiteAOP;
        double[] SiteHurr;
        string controlIdCovD;
        string coverageD;
        string IBHS;
        string anyUpdates;
        string accreditedBuilderName;
        MobileHome mh;
        string mhManufacturer;
        string iwl;
        bool siteClosed;
        string company;
        string mhAddress;
        string mhLot;
        bool poolAnswered;
        bool poolOnPage;
        bool FL;
        bool NC;
        bool SC;
        bool TX;
        string lienHolder;
        string numberOfNightsRented;
        string crawlspaceType;
        bool numberOfNightsFilled;
        bool porch;
        bool patio;
        string floodLoss;
        string coverageCPct;
        string covCPct;
        string covBPct;
        bool NJ;
        bool UnderwritingLSVisited;
        bool lawsuit;
        string waterHeaterYear;
        string waterHeaterLocation;

        /// <summary>
        /// The name changes with surplus and shows up in user messages and in the credential check
        /// in LoginPage, so both variants show separately to the user.
        /// </summary>
        public override string CarrierName => surplus ? "Cabrillo - Surplus" : "Cabrillo";  //Define the name of the Carrier
		/// <summary>
		/// Returns one of two fixed identifiers depending on surplus, so the identity reported for
		/// the carrier follows the constructor's Company argument.
		/// </summary>
		public override Guid Carrier_Id => surplus ? new Guid("b513eb08-99e2-4abf-a8f7-547a1cffb67c") : new Guid("a0fec09b-33b1-11ea-b9f6-000d3a7ae61a");
		/// <summary>
		/// Starts false and is only turned on by the constructor, so it must be settled before
		/// CarrierName or Carrier_Id is read.
		/// </summary>
		bool surplus = false;
        bool HO3;
        bool HO6;
        bool DP3;
        bool MHO;
        bool MDP;
        string roofDeck;

        /// <summary>
        /// Returns a fixed testing host only when the current QR id is in the listed company ids or
        /// equals the single listed id, and the login username is one of the five listed names.
        /// Every other case, including a user outside the list on a matching QR id, uses the base
        /// class address.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            // Both groups of conditions must hold; a matching QR id alone still falls to the base
            // address.
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR000000000001")) &&
                    (CLI.Username == "testuser1" ||
                    CLI.Username == "testuser2" ||
                    CLI.Username == "100001" ||
                    CLI.Username == "100002" ||
                    CLI.Username == "cab100001"))
                return "https://test.cabgen.com/agents";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Passes the fixed base carrier name instead of CarrierName, so the surplus variant gets
        /// the same logins as the standard one. The state is uppercased with ?. , so a null
        /// QuotingState passes null rather than throwing here.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            CLI = LoginToolBox.GetCarrierLogins("Cabrillo", QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree, "");
        }

        List<string> claimDate = new List<string>();
		List<string> claimType = new List<string>();
		List<string> claimAmount = new List<string>();
		internal List<string> harborMasterList = new List<string>() { "None", "Harbor Master Package" };
		internal List<string> limitedWaterDamageCountyList = new List<string>() { "Broward", "Miami-dade", "Orange", "Osceola", "Palm Beach", "Seminole" };
		internal List<string> TXMinimumWindHail2Pct = new List<string>() { "Aransas", "Brazoria", "Calhoun", "Cameron", "Chambers", "Galveston", "Harris", "Jefferson", "Kenedy", "Matagorda", "Nueces", "Refugio", "San Patricio", "Willacy" };

        /// <summary>
        /// Only the exact Company string "Cabrillo - Surplus" sets surplus. Null or any other value
        /// matches no case and leaves the standard carrier.
        /// </summary>
        public Site_Cabrillo_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome, string Company = null, bool RunRCEOnly = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            runRCEOnly = RunRCEOnly;
            switch (Company)
            {
                case "Cabrillo - Surplus":
                    surplus = true;
                    break;
            }
        }

        /// <summary>
        /// Builds "HF_" plus the last name, the carrier, "_Home_" and logDateTime in hands-free
        /// mode, and the same without the prefix otherwise. Spaces in the last name become hyphens,
        /// so "Van Dyke" gives "Van-Dyke". Trim('_') removes only leading and trailing underscores:
        /// with no client, the name "_…_Home_&lt;time&gt;" loses its leading underscore.
        /// </summary>
        protected override string GetLogFileName()
        {
            if (handsFree)
                return ("HF_"+ client?.NameLast?.Replace(" ", "-") + "_" + "Cabrillo".Replace(" ", "_") + "_Home_" + logDateTime).Trim('_');
            else
                return (client?.NameLast?.Replace(" ", "-") + "_" + "Cabrillo".Replace(" ", "_") + "_Home_" + logDateTime).Trim('_');
        }

		/// <summary>
		/// Opens the site for manual use, so leaveSiteOpen is set first. The order is: info box,
		/// logins, log file, browser settings, CreateSite, then the login check. With no logins it
		/// only shows a message. For a franchise user outside an enterprise agency it returns after
		/// CreateSite without logging in. Otherwise it may go to the given address, then fills the
		/// login and opens the policy when PolicyID is not blank.
		/// </summary>
		public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
		{
			leaveSiteOpen = true;

			CreateInfoBox();
			CLI = carrierLoginInfo;
			// A franchise user outside an enterprise agency never gets the direct address, even
			// though the same case returns early further down.
			if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
				uri = null;
			ClearLogFile();
			SetBrowserSettings();

			CreateSite();
			if (LoginsAreEmpty())
			{
				infoBox.Update(browser.SafehWnd(),
					"No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);

				// Gives the user time to read the missing-login message, which is shown as an
				// alert, before the method ends without logging in.
				CF.WaitUsingTicks(5);

			}
			else if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
			{
				return;
			}
			else
			{
				// The waits before and after GoTo let the new site finish loading, so the direct
				// address is not replaced by the page that was still loading.
				if (uri != null)
				{
					CF.WaitUsingTicks(5);
					browser.WaitForComplete(30);
					browser.GoTo(uri);
					CF.WaitUsingTicks(5);
				}
				FillLogin();
				// Opens a policy only after the login attempt; a blank PolicyID leaves the user on
				// the page the login reached.
				if (!string.IsNullOrWhiteSpace(PolicyID)) OpenPolicy(PolicyID);
			}
		}

		/// <summary>
		/// Attaches to the browser tab by host name and returns the callback for the page showing,
		/// or null when nothing is known. The tests run in a fixed order and the first match wins,
		/// so moving a test changes which callback a page gets. Shared text such as "Is this
		/// address correct…" is tested before the branch on mobileHome, so both kinds of home use
		/// VerifyAddress.
		/// </summary>
		protected override PageCallback ScanForPage()
		{
			pageFound = false;
			browser.AttachToPageByURL("cabgen.com", AttachToPageTimeoutLength, true);

			// A session found on the first scan is left over from earlier. Hands-free always logs
			// out and closes it. Otherwise the user chooses to keep it or close it.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
					browser.SpanByTextClick("Logout");
					CF.WaitUsingTicks(2);
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					if (MessageBox.Show(new Form { TopMost = true },
						"BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
						"If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)",
						CarrierName + " Already Open",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
						browser.SpanByTextClick("Logout");
						CF.WaitUsingTicks(2);
						browser.Close();
					}
				}
			}

			// With no browser, the first scan returns CreateSite so the site gets opened. Later
			// scans return null, meaning the window has gone.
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

			else
			{
				// Errors from maximizing or raising the window are swallowed, so a failure there
				// never stops the scan.
				if (!siteMaxed)
				{
					siteMaxed = true;
					try
					{
						browser.Maximize();
						browser.BringToFront();
					}
					catch { }
				}
				pageFound = true;
				firstRun = false;
				// This address is the Internet Explorer DNS error page, so it is tested before any
				// element lookup.
				if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) {
					return DNSErrorPage;
				}
				else if (browser.TextBoxByIdExists("username"))
				{
					return LoginPage;
				}
				else
				{
					// A logged-in page seen before LoginPage has run means an old session. Logging
					// out forces a fresh login, and if no username box shows after three ticks the
					// run ends with a zero quote and the browser closes.
					if (LoginVisited == false)
					{
						browser.SpanByTextClick("Logout");
						CF.WaitUsingTicks(3);
						if (browser.TextBoxByIdExists("username") == false)
						{
							CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
							browser.Close();
							return null;
						}
					}

                    // Needs the Chrome driver to read the modal's class. A modal with the id but
                    // any other class string does not count as an expired password.
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome mc = (AutomateChrome)browser;
                        ReadOnlyCollection<IWebElement> modal = mc._driver.FindElements(By.Id("expired-pwd-modal"));
                        if (modal.Count > 0)
                        {
                            // Compares the whole class string exactly, so an extra or reordered
                            // class name would not match.
                            if (modal[0].GetAttribute("class") == "modal-open ng-scope")
                                return ExpiredPassword;
                        }
                    }

					// The credit-report consent page is tested before every page list, since its
					// text or radio button can appear together with other section headings.
					if (browser.DivByTextExists("Would you like to order a consumer credit-based insurance score report?", new[] { "NoRegEx" }) ||
						browser.DivByTextExists("Thank you for filling out our Homeowner's interview. The following consumer reports will be ordered:")||
						browser.RadioButtonByNameExists("insuredauthorize_1"))
						return InsuranceScoreCheck;
					else if (browser.DivByTextExists("Is this address correct for the home being insured?", new[] { "NoRegEx" }))
						return VerifyAddress;					
					else
					{
						
						// Home-form pages are recognized by section headings and radio-button
						// names. Order matters: "Date of Birth" is tested before "Type of
						// Insured", and "AOP Deductible" before "Additional Optional Coverages".
						if (!mobileHome)
						{
							if (browser.ButtonByTextExists(" NEW APPLICATION "))
								return Home;
							else if (browser.DivByTextExists("Policy Form", new[] { "NoRegEx" }))
								return QuoteType;
							else if (browser.DivByTextExists("Date of Birth", new[] { "NoRegEx" }) || (!PreQualifyVisited && browser.DivByTextExists("Type of Insured")))
								return PreQualify;
							else if (browser.DivByTextExists("Complex Verification", new[] { "NoRegEx" }))
								return Complex;
							else if (browser.DivByTextExists("Is this address correct for the home being insured?", new[] { "NoRegEx" }))
								return VerifyAddress;
							else if (browser.DivByTextExists("Mailing/Other Address", new[] { "NoRegEx" }))
								return Address;
							else if (browser.DivByTextExists("Roof Age", new[] { "NoRegEx" }) || browser.DivByTextExists("Acreage?", new[] { "NoRegEx" }))
								return Insured;						
							else if (browser.DivByTextExists("Dwelling Losses", new[] { "NoRegEx" }))
								return LossDetails;
							else if (browser.DivByTextExists("AOP Deductible", new[] { "NoRegEx" }))
							{
								// The same "AOP Deductible" heading leads to two callbacks:
								// without "Distance to Hydrant" it is AdditionalCoverage, with it
								// SurplusLine.
								if (!browser.DivByTextExists("Distance to Hydrant", new[] { "NoRegEx" }))
									return AdditionalCoverage;
								else
									return SurplusLine;
							}
							else if (browser.DivByTextExists("Additional Optional Coverages", new[] { "NoRegEx" }))
								return AdditionalCoverages2;
							else if (browser.DivByTextExists("Type of Insured", new[] { "NoRegEx" }))
								return AdditionalInsured;
							else if (browser.DivByTextExists("Secondary Water Resistance", new[] { "NoRegEx" }))
								return WindMitigation;
							else if (browser.DivByTextExists("Fire Alarm", new[] { "NoRegEx" }))
								return Dwelling;							
							else if (browser.DivByTextExists("Estimated Score Range", new[] { "NoRegEx" }))
								return CreditScoreEstimate;
							else if (browser.RadioButtonByNameExists("uw6_1") || browser.RadioButtonByNameExists("pool_1"))
								return Underwriting;
							else if (browser.DivByTextExists("Prior or Other Insurance", new[] { "NoRegEx" }))
								return PriorInsuranceCheck;
							else if (browser.RadioButtonByNameExists("uw35_1"))
								return UnderwritingLawsuit;
							else if (browser.DivByClassExists("multirate-container"))
								return RateSelection;
						}
						else
						{
							// On a mobile-home run the site first opens on the home tab, so the
							// Mobile Home tab is clicked until HomeVisited is true. The second
							// GETURL call runs only when the first returned text.
							if (!HomeVisited && !string.IsNullOrWhiteSpace(browser.GETURL()) && browser.GETURL().Contains("ho/home"))
							{
								CF.WaitUsingTicks(1);
								browser.SpanByTextClick("Mobile Home");
								CF.WaitUsingTicks(1);
							}

							// Looks for a span here, while the home branch looks for a button with
							// padded text.
							if (browser.SpanByTextExists("NEW APPLICATION", new[] { "NoRegEx" }))
								return Home;
							else if (browser.DivByTextExists("Policy Form", new[] { "NoRegEx" }))
								return MHQuoteType;
							else if (browser.DivByTextExists("Model Year", new[] { "NoRegEx" }))							
								return MHPreQualify;							
							else if (browser.DivByTextExists("Additional Addresses", new[] { "NoRegEx" }))
								return MHPriorAddress;
							else if (browser.DivByTextExists("Park/Subdivision Name", new[] { "NoRegEx" }))
								return MHCoverages;
							else if (browser.DivByTextExists("First Name", new[] { "NoRegEx" }))
								return MHInsured;
							else if (browser.DivByTextExists("Additional Coverages and Credits", new[] { "NoRegEx" }))
								return MHOptionalCoverages;							
							else if (browser.DivByTextExists("Mortgagee and Additional Interest Information", new[] { "NoRegEx" }))
								return MHMortgagee;
							else if (browser.RadioButtonByNameExists("uw10b_1"))
								return MHUnderwriting;
							else if (browser.RadioButtonByNameExists("MH21UW26_1"))
								return MHUnderwriting2;
							else if (browser.DivByTextExists("Manufactured Home Enhancement", new[] { "NoRegEx" }))
								return MHOptionalCoverages2;
						}

						// Reached when neither page list matched. A quote-summary link, a premium
						// block or the refusal message all go to Premium, so declined quotes are
						// handled by the same callback.
						if (browser.LinkByTextExists("Print Quote Summary") || browser.DivByClassExists("annual-premium") ||
							browser.DivByTextExists("We regret that we are unable to provide a premium quote for this applicant.", new[] { "NoRegEx" }))
							return Premium;
						else
							return null;
					}
				}
			}
		}

		/// <summary>
		/// Fills the login once per run (guarded by LoginVisited), then waits while the username
		/// box is still shown, until the user is through, NextSite is set or quoting is cancelled.
		/// It always returns an empty string.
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

			bool clicked = false;
			while (browser.TextBoxByIdExists("username") && !NextSite && !CancelQuoting)  //Still on login page
			{
				CF.WaitUsingTicks(1);
				if (browser.DivByClassExists("login-failed-notif ng-binding"))
				{
					string failed = browser.DivByClassGetText("login-failed-notif ng-binding");
					// Only a notice containing "Login failed" counts; an empty or different notice
					// keeps the loop waiting.
					if (!string.IsNullOrWhiteSpace(failed) && failed.Contains("Login failed"))
					{
						// Hands-free cannot ask anyone, so it records a zero quote, marks the
						// result as invalid logins and closes the browser.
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
							// clicked limits the credential prompt to one time per call of
							// LoginPage, even though the loop keeps running.
							if (!clicked)
							{
								clicked = true;
								infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
								// Keeps the earlier login info so it can be compared with what
								// GetQuotingLogins assigns after the credential check.
								var logins = CLI;
								LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
								GetQuotingLogins();
								bool changed = false;
								// Fills the form again only when the username or password really
								// changed; otherwise the user must fix the login by hand.
								if (logins.Username != CLI.Username || logins.Password != CLI.Password) changed = true;
								if (changed)
									FillLogin();
							}
						}
					}
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

			return "";
		}

		/// <summary>
		/// Clears modal and announcement popups, types the username and password, clicks the login
		/// button in Chrome, then waits on the login page and handles a failed login. Any "NoPage"
		/// result from a step ends the method at once.
		/// </summary>
		protected override void FillLogin()
		{
			if (browser.ButtonByClassExists("modal-button")) browser.ButtonByClassClick("modal-button");
            infoBox.Update(browser.SafehWnd(), "Looking for Announcements. . .", LogFileName, false);
            IWebElement popup = null;
            // The alert test runs after the info test, so when both exist the alert popup is the
            // one kept.
            if (browser.DivByClassExists("is-info", new[] { "UseRegEx" })) popup = GetAnnouncementPopupElementByCompoundClass(".modal-content.announcement-modal.news-transition.is-info", 3);
            if (browser.DivByClassExists("is-alert", new[] { "UseRegEx" })) popup = GetAnnouncementPopupElementByCompoundClass(".modal-content.announcement-modal.news-transition.is-alert", 3);
            if (popup != null)
            {
                infoBox.Update(browser.SafehWnd(), "Closing Announcement. . .", LogFileName, false);
                if (browser.ButtonByTextClick("Ok", new[] { "Highlight" }) == "NoPage") return;
            }

            CF.WaitUsingTicks(1);
            // The news modal must be closed before the username box can be typed into. Hands-free
            // clicks OK itself; otherwise the user is asked to read and close it.
            if (browser.SpanByTextExists("OK") && browser.DivByClassExists("news-modal modal-open ng-isolate-scope"))
            {
                if (handsFree)
                {
                    browser.SpanByTextClick("OK");                    
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Read carrier messages and click OK", LogFileName, true);
                }
                dtNow = DateTime.Now;
                while (browser.SpanByTextExists("OK") && browser.DivByClassExists("news-modal modal-open ng-isolate-scope") && !CancelQuoting && !NextSite)
                {
                    CF.WaitUsingTicks(1);
                    // In hands-free mode OK is clicked again after more than five time units, and
                    // the timer restarts, so a click that did not take is retried.
                    if (handsFree && CF.ElapsedTime(dtNow) > 5)
                    {
                        browser.SpanByTextClick("OK");
                        dtNow = DateTime.Now;
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Setting Username", LogFileName, false);
			// Types with a short per-key delay through the keyboard rather than setting the value,
			// and the password option is passed separately for that field.
			if (browser.TextBoxByIdTypeUsingKeyboard("username", CLI.Username, .01, new[] { "Highlight" }) == "NoPage") return;
			infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
			if (browser.TextBoxByIdTypeUsingKeyboard("password", CLI.Password, .01, new[] { "Highlight", "Password" }) == "NoPage") return;
            
            if (browser is AutomateChrome)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Login", LogFileName, false);

                AutomateChrome ac = (AutomateChrome)browser;
                // The XPath matches a button by its class "green-btn"; waiting at most three
                // seconds keeps a missing button from stopping the login.
                string xpath = XPathBuilder.Create("green-btn", LogFileName, "button", "class");
                IWebElement green_button = null;
                try
                {
                    WebDriverWait green_btn_wait = new WebDriverWait(ac._driver, TimeSpan.FromSeconds(3));
                    green_button = green_btn_wait.Until(ExpectedConditions.ElementExists(By.XPath(xpath)));
                }
                catch { }
                // When the wait times out the exception is swallowed and green_button stays null,
                // so no click is made and the loop below just waits.
                if (green_button != null)
                {
                    Logging.writeLog("CLICKING BUTTON by CLASS: green-btn", LogFileName);
                    ac.HighlightElement(green_button);
                    green_button.Click();
                    CF.WaitUsingTicks(5);
                }
            }


            // Waits while the username box is still shown. Only the exact failure text in a span
            // counts as a failed login.
            bool clicked = false;
			while (browser.TextBoxByIdExists("username") && !NextSite && !CancelQuoting)  //Still on login page
			{
				CF.WaitUsingTicks(1);
				if (browser.SpanByTextExists("Login failed. The username or password you entered is incorrect."))
				{
					// In an RCE-only run, a failed login ends the run in hands-free mode.
					// Interactively it re-checks the credentials once and calls FillLogin again,
					// which is recursive, when they changed, or records invalid logins and closes
					// when they did not.
					if (runRCEOnly)
					{
						infoBox.Update(browser.SafehWnd(), "Unable to get RCE. Invalid Login Credentials", LogFileName, false);
						if (handsFree)
						{
							result = "Invalid Logins";
							valid = false;
							browser.Close();
						}
						else
						{
							if (!clicked)
							{
								clicked = true;
								var logins = CLI;
								LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
								GetQuotingLogins();
								bool changed = false;
								if (logins.Username != CLI.Username || logins.Password != CLI.Password) changed = true;
								if (changed)
									FillLogin();
								else
								{
									result = "Invalid Logins";
									valid = false;
									browser.Close();
								}
							}
						}
					}
					else
                    {
						// Without RCE-only, hands-free closes with invalid logins, and interactive
						// mode only warns and logs once while the user fixes the login in the
						// page.
						if (handsFree)
						{
							result = "Invalid Logins";
							valid = false;
							browser.Close();
						}
						else if (!clicked)
						{
							clicked = true;
							infoBox.Update(browser.SafehWnd(), "Unable to Login. Invalid Credentials", LogFileName,true);
							Logging.writeLog("Unable to open policy. Invalid Login Credentials.", LogFileName);
						}

                        //* THIS check for credentials IS REMOVED BECAUSE CAB DOES NOT ALLOW SWITCHING FRANCHISES IN ONE SESSION.
                        //* UNTIL THIS IS CHANGED, WE WILL NOT BE ABLE TO RUN LOGIN CREDENTIALS CHECK ONCE WE ARE IN A SESSION.
                        //* THEY PREVENT MULTIPLE LOGINS. FOR NOW, WE ARE REMOVING CHECK
					}

				}
			}
		}

		/// <summary>
		/// Goes to the quote list after login and, for "SearchByName", filters it by the lead's
		/// last name and asks the user to pick a quote. Any other PolicyID only does the
		/// navigation. Every exception is swallowed, so a failure here leaves the browser where it
		/// stopped.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			try
			{
                //Navigate to Quote tab
                if (browser is AutomateChrome)
                {
                    AutomateChrome ac = (AutomateChrome)browser;
                    string class_name = "is-homeOwners";
                    DateTime dt = DateTime.Now;
                    while (ac._driver.FindElements(By.ClassName(class_name)).Count == 0 && CF.ElapsedTime(dt) < 20) CF.WaitUsingTicks(1);
                    if (ac._driver.FindElements(By.ClassName(class_name)).Count > 0)
                    {
                        var hoEle = ac._driver.FindElements(By.ClassName(class_name))[0];
                        var quoteTab = hoEle.FindElements(By.XPath(XPathBuilder.Create("QUOTES", LogFileName, "span"))); //tab
                        if (quoteTab.Count > 0)
                            quoteTab[0].Click();
                    }
                }
                dtNow = DateTime.Now;
                while (!browser.TextBoxByNameExists("insuredName") && CF.ElapsedTime(dtNow) < 10) CF.WaitUsingTicks(.1);
                if (browser.SpanByTextExists("Quotes", new[] { "NoRegEx" }))
				{
					if (browser.SpanByTextClick("Quotes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
				}

				if (PolicyID == "SearchByName")
				{
					if (browser.TextBoxByNameExists("insuredName"))
					{
						// Mobile-home forms keep their quotes under the Mobile Home tab, so it is
						// opened before the name is typed.
						if (QRGlobals.ho.FormType.Contains("MHO") || QRGlobals.ho.FormType.Contains("MDP"))
						{
							infoBox.Update(browser.SafehWnd(), "Clicking Go to Mobile Home", LogFileName, false);
							browser.SpanByTextClick("Mobile Home", new[] { "NoRegEx", "Highlight" });
							CF.WaitUsingTicks(3);
						}
                        infoBox.Update(browser.SafehWnd(), "Searching Quotes by Name", LogFileName, false);
                        browser.TextBoxByNameSetValue("insuredName", QRGlobals.client.NameLast);
						CF.WaitUsingTicks(3);
						// Clicking the grid filter applies the typed name. The run then waits for
						// the user to choose a policy from the filtered list.
						browser.DivByClassClick("grid-filter");
						infoBox.Update(browser.SafehWnd(), "Quotes matching leads last name are shown below. Select a Policy to continue.", LogFileName, true);
						CF.WaitUsingTicks(3);
					}
				}
			}
			catch { }
		}
	}
}
