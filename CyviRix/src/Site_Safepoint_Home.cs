/*
 * Automates the carrier's homeowners and dwelling-fire quoting website, mostly through Selenium
 * when the browser is AutomateChrome. ScanForPage is polled again and again; it recognises the
 * page on screen by marker elements and returns that page's handler. Each handler fills its page
 * once, guarded by a visited flag, and then waits until the page changes or quoting is skipped or
 * cancelled. CarrierSpecificTranslator turns ho and client values into the site's exact option
 * texts and keeps them in the private fields, so it must run before any handler reads them.
 * Failures end in CreateZeroQuote, while the summary page records the premium through CreateQuote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Diagnostics;

using RestSharp;
using WebDriverManager;
using WebDriverManager.Helpers;
using WebDriverManager.DriverConfigs.Impl;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Management;
using SeleniumExtras.WaitHelpers;
using System.Windows.Forms;
using AngleSharp.Dom;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Data;
using System.Runtime.InteropServices;
using CyviRix.EllaNia;

namespace CyviRix
{
	public sealed class Site_Safepoint_Home : CyviRix.Automation.WebSitePropertyCarrier
	{
		#region PAGE VARIABLES
		/********** WEBSITE VARIABLES **********/
		private bool goDaddy = false;
		/// <summary>
		/// Makes the window get maximised and brought to the front only the first time ScanForPage
		/// finds an open browser.
		/// </summary>
		private bool siteMaxed = false;
		private string product = "";
		private string coverageFormType = "";
		private string coverageFormType2 = "";
		private bool priorInsuranceDecline = false;
		private string propertyPolicyEffectiveDate = "";
		private string homeConstruction2 = "";
		private string zipCode = "";
		private string address2 = "";
		private string homeStories = "";
		private string homeFamilies = "";
		private string floodZone = "";
		private string waterDamageCoverage = "";
		private string homeStructureType = "";
		private string homeConstruction = "";
		private string foundationType = "";
		private string sidingType = "";
		private string homeRoofMaterial = "";
		private string roofShape = "";
		private string terrain = "";
		private string roofCover = "";
		private string roofWallAttachment = "";
		private string secondaryWaterResistance = "";
		private string roofDeckAttachment = "";
		private string openingProtection = "";
		private string windSpeedLocation = "";
		private string windSpeedDesign = "";
		private string numberOfStories = "";
		private string coverageA = "";
		private string coverageAType = "";
		private string coverageC = "";
		/// <summary>
		/// covBPct and covCPct hold the percentage chosen for the lead, or one computed from custom
		/// amounts. coverageBPct and coverageCPercentage hold the matching option text the site
		/// offers. For example, a Coverage B of 1% becomes the site's 2%.
		/// </summary>
		private string covBPct = "";
		private string coverageBPct = "";
		private string covCPct = "";
		private string coverageCPercentage = "";
		private string coverageE = "";
		private string coverageF = "";
		private string hurricaneDeductible = "";
		private string aopDeductible = "";
		private string hydrantDistance = "";
		private string fireStation = "";
		private string gatedCommunity = "";
		private string burglarAlarm = "";
		private string fireAlarm = "";
		private string homeUsageType = "";
		private string clientTitle = "";
		private string clientSuffix = "";
		private string maritalStatus = "";
		private string maritalStatus2 = "";
		private string pool = "";
		private string propertyAddress = "";
		private string propertyAddress2 = "";
		private string propertyCity = "";
		private string propertyState = "";
		private string propertyZip = "";
		private string propertyCounty = "";
		private string propertyPurchaseDate = "";
		private string bussinessOnPremises = "";
		private string circuitBreaker = "";
		private string residenceEmployees = "";
		private string houseForSale = "";
		private string canceledCoverage = "";
		private string sinkholeActivity = "";
		private string exoticOrFarmAnimals = "";
		private string pitBullOrWolf = "";
		private string trampoline = "";
		private string skateboardRamp = "";
		private string ramps = "";
		private string renovationOrConstruction = "";
		private string permanentHeatSource = "";
		private string phoneNumber = "";
		private string dateOfBirth = "";
		private string emailAddress = "";
		private string policyEffectiveDate = "";
		private string homeYearBuilt = "";
		/// <summary>
		/// Parsed from ho.YearBuilt in CarrierSpecificTranslator; it stays 0 when the digits do not
		/// fit a 16-bit integer or parsing fails.
		/// </summary>
		private Int16 yearBuilt = 0;
		private string updateRoofYear = "";
		private string updateHeatingYear = "";
		private string pprc = "";
		private string poolFenced = "";
		private string poolSlide = "";
		private string divingBoard = "";
		private string updateElectricalYear = "";
		private string screenCoverage = "";
		private string screenCarport = "";
		private string idTheft = "";
		private string equipmentBreakdown = "";
		private string currentCarrierVal = "";
		private string lossAssessment = "";
		private string ordinanceOrLaw = "";
		private string fungusMold = "";
		private string fungusMold2 = "";
		private string county = "";
		private string monthsUnoccupied = "";
		private string rentalToOthers = "";
		private string priorAddress = "";
		private string priorAddress2 = "";
		private string priorCity = "";
		private string priorState = "";
		private string priorZip = "";
		private string priorOccupancyDate = "";
		/// <summary>
		/// The visited flags let each page handler fill its page only once; later scans of the same
		/// page go straight to the handler's waiting loop.
		/// </summary>
		private bool HomePageVisited = false;
		private bool NewQuotePageVisited = false;
		private bool QuickQuoteVisited = false;
		private string entity = "";
		private string occupancy = "";
		private string floor = "";
		private string units = "";
		private string sprinklers = "";
		private string primaryHeating = "";
		private string plumbingType = "";
		private string electricalType = "";
		private string wiringType = "";
		private string windMitCredit = "";
		private string sinkholeCoverage = "";
		private string personalInjury = "";
		private string waterBackup = "";
		private string coAppRelation = "";
		private string updatePlumbingYear = "";
		private string increasedReplacementCost = "";
		private string dogLiability = "";
		private string floodLoss = "";
		private string biteHistory = "";
		private string breed = "";
		private string prohibitedAnimal = "";
		private string exoticOrDangerousAnimals = "";
		private string smokeDetectors = "";
		private string foreclosure = "";
		private string deadbolts = "";
		private string inNameOfABusiness = "";
		private string insuranceFraud = "";
		private string fiveOrMoreAcres = "";
		private string converted = "";
		private string yearsAtAddress = "";
		private string paymentPlan = "";
		private string pqAOPDeductible = "";
		private string pqHurricaneDeductible = "";
		private string unitsInFireDivision = "";
		private string yearsAtPriorAddress = "";
		private string floodPolicyInEffect = "";
		private string floodPolicyWithSafepoint = "";
		private string floodPolicyCarrierName = "";
		private string floodPolicyPolicyNumber = "";
		private string floodPolicyEffectiveDate = "";
		private string floodPolicyDwellingLimit = "";
		private string floodPolicyContentsLimit = "";
		/// <summary>
		/// The product link text clicked on the quick quote page, set by GetFormType; it stays
		/// empty when the form text is not one GetFormType lists.
		/// </summary>
		private string lobText = "";
		private int lobIndex = 0;
		/// <summary>
		/// Form flags set by GetFormType. Many translators and page steps branch on them, so
		/// GetFormType has to run before those helpers.
		/// </summary>
		private bool DP1 = false;
		private bool DP3 = false;
		private bool HO6 = false;
		private bool HO4 = false;
		private bool HO3 = false;
		/// <summary>
		/// Set once the replacement cost estimator step is reached on the quick quote page, whether
		/// or not its frame was found.
		/// </summary>
		private bool rceAlreadyRan = false;
		private string rentalTerm = "";
		private DateTime dtNow;
		private string protectionClass = "";
		private string roofLossSettlement = "";
		private string currentCarrier = "";
		private string fieldID = "";
		private string fieldIDy = "";
		private string company = "";
		private string specialPersonalPropertyCov = "";
		/// <summary>
		/// One-time flags for the two MFA pages, so the code is requested and typed only on the
		/// first scan that finds each page.
		/// </summary>
		private bool MultiFactorAuthenticationPageVisited = false;
		private bool MsEntraMFAPageVisited = false;
		/// <summary>
		/// Allows CheckForError to change the roof deck attachment only once per run;
		/// CarrierSpecificTranslator resets it.
		/// </summary>
		private bool errorMessageDisplayed = false;

		#endregion PAGE VARIABLES

		public override string CarrierName { get { return "Safepoint"; } }
		/// <summary>
		/// Passed to the MFA pass-through so that codes are looked up for this carrier.
		/// </summary>
		public override Guid Carrier_Id { get { return new Guid("a0fedc89-33b1-11ea-b9f6-000d3a7ae61a"); } }

		/// <summary>
		/// Returns a test environment address only when the login username is one of three fixed
		/// test accounts and CF.CheckQRIdMatch accepts the listed agency ids; every other login
		/// uses the base class address. CLI?.Username keeps a missing login from throwing.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
			if ((CLI?.Username == "TestAgent1" || CLI?.Username == "demouser0417" || CLI?.Username == "demo.user@mail.example") && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
			{
				return "https://uat.safepointdc.com/policy/default.aspx";
			}
			return base.GetCreateSiteURL();
		}

		/// <summary>
		/// One-shot guard for RetryLogin. The first call refreshes the page and waits for the login
		/// form; a second call gives up with a zero quote.
		/// </summary>
		private bool retryLogin = true;

		/// <summary>
		/// Passes every argument to the base carrier class; the carrier-specific state lives in the
		/// field initialisers above.
		/// </summary>
		public Site_Safepoint_Home(
			FormBelmeRo belmeRo,
			Client C,
			HO H,
			bool HandsFree = false,
			TreeNodeClass TreeNode = null,
			CyviRix.Automation.BrowserType BrowserType = CyviRix.Automation.BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType) { }

		/// <summary>
		/// Finds out which page is showing and returns the handler to run, or null when nothing
		/// known is on screen. The checks run in a fixed order: login forms first, then the MFA,
		/// home, quick quote, summary and system-error markers. The home check rules out quick
		/// quote and summary text because those pages share its navigation. Any exception during
		/// detection is swallowed and also gives null.
		/// </summary>
		protected override CyviRix.Automation.WebSiteCarrier.PageCallback ScanForPage()
		{
			// Reset on every scan; only the paths that recognise or create a page set it true.
			pageFound = false;
			// Ms Entra MFA
			// Mfa code
			// Regular login
			browser.AttachToPageByURL("safepointdc.com", AttachToPageTimeoutLength, true);
			// On the very first scan, an already open carrier window is handled before anything
			// else. A HandsFree run always closes it so the session starts fresh. A manual run
			// asks the user, then either reuses the window or logs out and closes it.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					// Close site because it's already open, carrier will keep active session
					infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
					// Logging out before closing keeps the carrier from holding on to the old
					// session; any 'Message from webpage' dialog raised by logging out is
					// dismissed first.
					browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
					if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
					browser.Close();
				}
				else
				{
					// Verify whether to use existing webpage or close page and make new session
					infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					// Answering No closes the existing window; Yes keeps it and goes on to normal
					// page detection.
					if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + this.CarrierName + " open." + Environment.NewLine + Environment.NewLine
																	   + "If this is the same lead you are running now, would you like to fill the existing page?"
																	   + Environment.NewLine + "(No will close window and start a new session)", this.CarrierName + " Already Open",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
					{
						// Close site because no to using existing window
						// log Out the session
						// Yes- Close and reopen
						infoBox.Update(browser.SafehWnd(), "Closing " + this.CarrierName, LogFileName);
						browser.LinkByIdClick("id_LogOut", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
						browser.Close();
						infoBox.Update(browser.SafehWnd(), "", LogFileName); // clear out old message after closing old page
					}
				}
			}
			// With no browser open, only the first scan creates the site through CreateSite; later
			// scans without a browser return null.
			if (!browser.Exists)
			{
				if (firstRun)
				{
					firstRun = false;
					pageFound = true;
					return CreateSite;
				}
			}
			else // Pages with browswer.Exists = true
			{
				// Maximising happens only once per run, and any exception from Maximize or
				// BringToFront is ignored so detection continues.
				if (!siteMaxed)
				{
					siteMaxed = true;
					//Get browser max size
					try
					{
						browser.Maximize();
						browser.BringToFront();
					}
					catch { }
				}
				// Any open carrier page ends the first run, so a browser that goes missing later
				// returns null instead of recreating the site.
				firstRun = false;
				pageFound = true;
				try
				{
					// The portal's own username box, the Microsoft sign-in name box and the
					// account picker all lead to LoginPage. This holds only until LoginVisited is
					// set, so a login form that reappears later falls through to the other checks.
					if ((browser.TextBoxByIdExists("username-inputEl") || browser.TextBoxByNameExists("loginfmt") || browser.DivByTextExists("Pick an account")) && !LoginVisited)
					{
						// Microsoft Login Page
						return LoginPage;
					}

					// A HandsFree run that reaches a non-login page without having logged in has
					// found a live session. It logs out, and if the username box does not come
					// back it lets RetryLogin force a login.
					if (!LoginVisited && handsFree)
					{
						// This should not happen becuase handsFree should closed and reopen site
						// I.E Force login when HandsFree
						browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
						CF.WaitUsingTicks(1);
						if (!browser.TextBoxByIdExists("username"))
							return RetryLogin();
					}

					// As of Nov 2023 this page will load all blank with "Loading..." displaying
					var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
					if (chromeBrowser != null)
					{
						// The refresh is not awaited; detection goes on against the current page,
						// and the next poll sees the reloaded one.
						if (chromeBrowser._driver.FindElement(By.TagName("body")).Text.Equals("Loading..."))
						{
							// Body only holds "Loading..." if page is not loaded completely, refresh
							browser.Refresh();
						} // End check for blank page load
					}
					// The one-time-code password box marks the carrier's own MFA page; it is
					// checked before the 'Send code' button that marks the Microsoft MFA page.
					if (browser.ElementByIdExists("idTxtBx_OTC_Password", new string[] { "NoRegEx" }))
					{
						// Safepoint Mfa Page
						return MfaPage;
					}
					if (browser.ButtonByTextExists("Send code", new string[] { "NoRegEx" }))
					{
						// Safepoint MS Entra Mfa Page
						return MsEntraMfaPage;
					}
					// The home page is recognised by a Tasks element or a Home link, but only when
					// neither the Quick Quote text nor the ' Summary ' text is present, since
					// those pages keep the same navigation.
					if ((browser.ElementByTextExists("Tasks", new string[] { "NoRegEx" }) || browser.LinkByTitleExists("Home", new string[] { "NoRegEx" })) &&
						 !browser.ElementByTextExists("Quick Quote", new string[] { "NoRegEx" }) && !browser.ElementByTextExists(" Summary ", new string[] { "NoRegEx" }))
					{
						// Home Page 
						return HomePage;
					}
					// QUICK QUOTE PAGE  -                                                      
					if (browser.ElementByTextExists("Quick Quote", new string[] { "NoRegEx" }))
					{
						return QuickQuotePage;
					}
					// The summary check comes after the quick quote check, so a page showing both
					// texts is handled as the quick quote page.
					if (browser.ElementByTextExists("Billing Summary", new string[] { "NoRegEx" }) || browser.ElementByTextExists(" Summary ", new string[] { "NoRegEx" }))
					{
						// QUICK QUOTE POLICY DETAILS                                                         
						return QuickQuotePolicyPage;
					}
					// Reached only when none of the earlier markers matched.
					if (browser.DivByTextExists("A System Error has Occurred"))
					{
						return SystemErrorPage;
					}
					
				}
				catch
				{
					// do nothing
				}
			}

			// no expected options are true //
			return null;
		}

		/// <summary>
		/// Handles the carrier's own one-time-code page. In HandsFree mode it needs an MFA-ready
		/// agency user, asks MultiFactorPassThrough for a code for this carrier and client, types
		/// the code and clicks Sign in; otherwise it prompts the user. In both cases it then waits
		/// while the Sign in button remains. A stop returns a non-empty string such as 'Closed
		/// Unexpectedly' or 'MFA Error'; a handled or already visited page returns an empty string.
		/// </summary>
		private string MfaPage()
		{
			infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);
			// Only the first visit fills the page and waits; later scans of this page only update
			// the status text and return.
			if (!MultiFactorAuthenticationPageVisited)
			{
				MultiFactorAuthenticationPageVisited = true;
				// At this point login page has been entered, and carrier asks for MFA passcode to Text or Call 
				// It may be automated but wants the code directly which cannot be sent automatically
				// Manually enter code to continue
				if (handsFree)
				{
					//Check Agency version
					if (!CF.GetQuotingAgencyUser().IsMfaReady())
					{
						// Without a phone number or email on the quoting user, no code can be
						// relayed. The run ends with a zero quote, 'MFA Requires Phone/Email', a
						// logout and a closed browser.
						infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
						CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
						result = "MFA Requires Phone/Email";
						browser.LinkByIdClick("lblLogOut");
						valid = false;
						browser.Close();
						return "";
					}

					infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

					// Try and pull mfa code in from appointments. If text or email has been entered into appointment,
					// It will check appointments for pending mfa code requests and load that code if sent
					var mfa = new CyviRix.MFA.MultiFactorPassThrough(LogFileName);
					// A blank or whitespace token means no code came back. The quote then ends as
					// 'MFA Error' and the browser is closed.
					string accessToken = mfa.StartPassThrough(this.Carrier_Id, client.Id);
					
					if (string.IsNullOrWhiteSpace(accessToken))
					{
						infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
						CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
						result = "MFA Error";
						valid = false;
						browser.Close();
						return result;
					}

					infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
					// When a browser call returns 'NoPage', the window is gone, so the handler
					// stops at once with 'Closed Unexpectedly'. Every other return value from the
					// call is ignored.
					if (browser.TextBoxByIdSetValue("idTxtBx_OTC_Password", accessToken, new string[] { "Highlight" }) == "NoPage")
						return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Clicked Sign in Button", LogFileName);
					if (browser.ButtonByValueClick("Sign in", new string[] { "Highlight" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click 'Sign in' to continue.", LogFileName, true);
				}
				// Waits while the Sign in button is still shown, so the next scan sees whatever
				// page follows the code check; NextSite or CancelQuoting ends the wait.
				while (browser.ButtonByValueExists("Sign in") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				{
					CF.WaitUsingTicks(1);
				}
			}
			return "";
		}

		/// <summary>
		/// Handles the Microsoft MFA page. HandsFree runs click 'Send code', get the code through
		/// the pass-through and type it into the first code box; manual runs prompt the user. The
		/// method then waits while the 'inner' div remains, and reacts to the message that the code
		/// is incorrect.
		/// </summary>
		private string MsEntraMfaPage()
		{
			infoBox.Update(browser.SafehWnd(), "MS Entra Multi Factor Authentication Page", LogFileName);
			if (!MsEntraMFAPageVisited)
			{
				MsEntraMFAPageVisited = true;
				// At this point login page has been entered, and carrier asks for MFA passcode to Text or Call 
				// It may be automated but wants the code directly which cannot be sent automatically
				// Manually enter code to continue
				if (handsFree)
				{
					//Check Agency version
					if (!CF.GetQuotingAgencyUser().IsMfaReady())
					{
						infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
						CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
						result = "MFA Requires Phone/Email";
						browser.LinkByIdClick("lblLogOut");
						valid = false;
						browser.Close();
						return "";
					}
					infoBox.Update(browser.SafehWnd(), "Clicked Send code", LogFileName);
					// The code is requested on the page first; WaitForComplete lets the page
					// settle before the pass-through is asked for the code.
					if (browser.ButtonByTextClick("Send code", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
						return "Closed Unexpectedly";

					browser.WaitForComplete();
					infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

					// Try and pull mfa code in from appointments. If text or email has been entered into appointment,
					// It will check appointments for pending mfa code requests and load that code if sent
					var mfa = new CyviRix.MFA.MultiFactorPassThrough(LogFileName);
					string accessToken = mfa.StartPassThrough(this.Carrier_Id, client.Id);

					if (string.IsNullOrWhiteSpace(accessToken))
					{
						infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
						CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
						result = "MFA Error";
						valid = false;
						browser.Close();
						return result;
					}

					infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
					// The code is typed into codeEntry-0 and no button is clicked, so the wait
					// loop below holds until the page moves on by itself.
					if (browser.TextBoxByIdTypeText("codeEntry-0", accessToken, new string[] { }) == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click 'Sign in' to continue.", LogFileName, true);
				}
				// A wrong code in a manual run only repeats the prompt and the loop keeps waiting.
				// In a HandsFree run it records a zero quote, closes the browser and returns null.
				while (browser.DivByIdExists("inner", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				{
					CF.WaitUsingTicks(1);
					if (browser.SpanByTextExists("That code is incorrect. Check the code and try again.", new string[] { "NoRegEx" }))
					{
						if (!handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "MFA Code Incorrect. Try again.", LogFileName, true);

						}
						else
						{
							CreateZeroQuote("Invalid MFA Code. Unable to complete quote.");
							browser.Close();
							return null;
						}
					}
				}
			}
			return "";
		}
		/// <summary>
		/// Forces a fresh login on AutomateChrome when the site did not show its login form. The
		/// first call refreshes and waits up to 20 seconds for the username box, then returns
		/// LoginPage if login has not been visited yet. A second call or a timeout records a zero
		/// quote, closes the browser and returns null. A browser other than Chrome, or an already
		/// visited login, also returns null, but without closing.
		/// </summary>
		private CyviRix.Automation.WebSiteCarrier.PageCallback RetryLogin()
		{
			// Used for Chrome
			// Force a clean login if the website didn't prompt us to log in
			var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
			if (chromeBrowser != null)
			{
				if (!retryLogin)
				{
					CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
					browser.Close();
					return null;
				}

				// Cleared before the refresh, so even a failed attempt counts as the single retry.
				retryLogin = false;
				browser.Refresh();
				try
				{
					var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(20));
					wait.Until(ExpectedConditions.ElementIsVisible(By.Id("username-inputEl")));
					if (!LoginVisited) return LoginPage;
				}
				catch
				{
					CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
					browser.Close();
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Fills the login once and stops the run if the third-party sign-in was detected. It then
		/// waits while the portal login link named 'home' is still shown and watches for the
		/// invalid credentials message. HandsFree runs end with a zero quote on bad credentials;
		/// manual runs offer one credentials check and fill the form again if the user picks
		/// different ones.
		/// </summary>
		protected override string LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
			if (!LoginVisited)
			{
				LoginVisited = true;

				FillLogin();
				// The flag FillLogin sets on finding the third-party sign-in page becomes a zero
				// quote with result 'GoDaddy' here; only HandsFree runs close the browser.
				if (goDaddy)
				{
					CreateZeroQuote("GoDaddy detected, unable to complete automation.");
					valid = false;
					result = "GoDaddy";
					if (handsFree) browser.Close();
					return result;
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
			// Limits the credentials check to the first invalid message seen during this wait, so
			// the dialog is not offered again on every tick.
			var invalid = false;
			// The login button FillLogin clicks is the link named 'home'; while that link remains,
			// the login has not gone through.
			while (browser.LinkByNameExists("home") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (browser.DivByTextExists("Invalid username or password."))
				{
					// In HandsFree mode, bad credentials give result 'Invalid Logins', clear valid
					// and close the browser.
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
						if (!invalid)
						{
							invalid = true;
							infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
							//Check if user chooses different login, if yes fill login again
							var oldlogin = CLI;
							// CheckForCredentials can let the user choose other logins, and
							// GetQuotingLogins reloads CLI; oldlogin still refers to the previous
							// login for the comparison below.
							LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
							GetQuotingLogins();
							bool notsame = false;
							// Only a changed username or password leads to dismissing the error
							// with OK and filling the form again; the same credentials are not
							// retried.
							if (oldlogin.Username != CLI.Username || oldlogin.Password != CLI.Password) notsame = true;
							if (notsame)
							{
								browser.SpanByTextClick("OK");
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
		/// Fills whichever login form is showing. The portal form (username-inputEl) takes the
		/// username and password and clicks the 'home' link. Otherwise it follows a Microsoft
		/// sign-in: name box or existing account tile, a URL check for the third-party page,
		/// password, Sign in, and then the optional 'Action Required', 'Stay signed in?', email
		/// proof with MFA and authenticator steps. Each step returns early on 'NoPage'; other
		/// failures are logged or ignored and the steps go on.
		/// </summary>
		protected override void FillLogin()
		{
			string url;
			// Select Existing Account
			if (browser.DivByTextExists("Pick an account", new string[] { "NoRegEx" }) && browser.DivByIdExists("otherTileText", new string[] { "NoRegEx" }))
			{
				// Use Another Account
				infoBox.Update(browser.SafehWnd(), "Selecting Use Another Account", LogFileName);
				// On the account picker, 'Use another account' is chosen so the steps below reach
				// a name box instead of a stored account.
				if (browser.DivByIdClick("otherTileText", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
					return;
				CF.WaitUsingTicks(2);
			}
			// The portal's own form is recognised by username-inputEl; the password goes into
			// password-inputEl with the Password option.
			if (browser.TextBoxByIdExists("username-inputEl"))
			{
				// Fill Msteams Login
				infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
				if (browser.TextBoxByIdSetValue("username-inputEl", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
					return;

				infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
				if (browser.TextBoxByIdSetValue("password-inputEl", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
					return;
				// Click Login Button
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
				// Clicking the 'home' link submits the portal form; LoginPage later waits on the
				// same link.
				if (browser.LinkByNameClick("home", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
					return;
			}
			else
			{
				// MS Entra Login
				if (browser.TextBoxByNameExists("loginfmt"))
				{
					// Fill MS Entra User Name
					infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
					// CLI?.Username passes null when there is no login; after the name,
					// idSIButton9 moves on to the password step and WaitForComplete is given 10.
					if (browser.TextBoxByNameSetValue("loginfmt", CLI?.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage")
						return;

					CF.WaitUsingTicks(2);
					// CLick Next Button
					infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
					if (browser.ButtonByIdClick("idSIButton9", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						return;
					CF.WaitUsingTicks(1);
					browser.WaitForComplete(10);
				}
				else // msEntra login options
				{
					// Select existing Login
					if (browser is CyviRix.Automation.AutomateChrome)
					{
						var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
						// With neither name box showing, an account tile is expected. The element
						// whose aria-label matches the username is waited for up to 10 seconds and
						// clicked; a timeout is only logged and the flow goes on to the password
						// step.
						var xPathAccount = XPathBuilder.Create(CLI?.Username, LogFileName, "div", "aria-label", 0, true);
						var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(10));
						IWebElement existingAccount = null;
						try
						{
							existingAccount = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPathAccount)));
						}
						catch (Exception ex)
						{
							Logging.writeLog("Error while waiting for pick an account screen: " + ex.Message, LogFileName);
						}
						if (existingAccount != null)
						{
							infoBox.Update(browser.SafehWnd(), "Clicked existing account: " + CLI?.Username, LogFileName);
							try
							{
								if (existingAccount == null)
								{
									return;
								}
								else
									existingAccount.Click();
								chromeBrowser.HighlightElement(existingAccount);
							}
							catch (Exception ex)
							{
								Logging.writeLog("Error while clicking existing account: " + ex.Message, LogFileName);
							}
						}
					}
				}
				// The URL is read after a short pause. A sign-in redirected to the third-party
				// page sets the flag and returns, leaving that page for a manual login.
				CF.WaitUsingTicks(2);
				url = browser.GETURL();
				if (url?.ToLower()?.Contains("godaddy") == true)
				{
					infoBox.Update(browser.SafehWnd(), "GoDaddy detected, manual login required.", LogFileName, true);
					goDaddy = true;
					return;
				}
				else
				{
					CF.WaitUsingTicks(1);
					// Some sign-ins offer another method first; clicking 'Use your password'
					// switches to the password box.
					if (browser.SpanByTextExists("Use your password", new string[] { "NoRegEx" }))
					{
						// select Use your password button
						infoBox.Update(browser.SafehWnd(), "Clicked Use your password", LogFileName);
						if (browser.SpanByTextClick("Use your password", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;
					}

					// Waits up to 10 seconds for the i0118 password input; a timeout is only
					// logged.
					if (browser is CyviRix.Automation.AutomateChrome)
					{
						var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
						string xPathAccount = XPathBuilder.Create("i0118", LogFileName, "input", "@id");
						var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(10));
						try
						{
							wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPathAccount)));
						}
						catch (Exception ex)
						{
							Logging.writeLog("Error while waiting for password field: " + ex.Message, LogFileName);
						}
					}
					infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
					// The password box has the id 'password' on one form variant and the name
					// 'passwd' on the other.
					if (browser.TextBoxByIdExists("password"))
					{
						if (browser.TextBoxByIdSetValue("password", CLI?.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
							return;
					}
					else
					{
						if (browser.TextBoxByNameSetValue("passwd", CLI?.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage")
							return;
					}
					CF.WaitUsingTicks(2);
					infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
					// The Sign in button is 'submitBtn' when that button exists and 'idSIButton9'
					// otherwise. A 'Next' button is clicked as well, and only 'NoPage' from either
					// click stops the login.
					var id = "";
					if (browser.ButtonByIdExists("submitBtn"))
						id = "submitBtn";
					else
						id = "idSIButton9";


					if (browser.ButtonByIdClick(id, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						return;
					if (browser.ButtonByTextClick("Next", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						return;
					CF.WaitUsingTicks(2);
					browser.WaitForComplete(10);
					// A password error only records a zero quote. The flow does not return, so the
					// prompts that follow are still checked.
					if (browser.DivByIdExists("passwordError")) // Enter message in info box that CLI may be wrong
						CreateZeroQuote("Microsoft account or password is incorrect. Please update email and password in BelmeRo.");
					// 'Action Required' is checked both before and after 'Stay signed in?', so it
					// is dismissed with btnAskLater wherever it shows up in this sequence.
					if (browser.DivByTextExists("Action Required")) // Click ask later
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Ask later", LogFileName);
						if (browser.ButtonByIdClick("btnAskLater", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;
					}

					// Three controls are tried to decline: the id declineButton, the id idBtn_Back
					// and the text 'No'. Only a 'NoPage' result stops the sequence.
					if (browser.ElementByTextExists("Stay signed in?")) // Click No
					{
						infoBox.Update(browser.SafehWnd(), "Clicked No", LogFileName);
						if (browser.ButtonByIdClick("declineButton", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;
						if (browser.ButtonByIdClick("idBtn_Back") == "NoPage")
							return;
						if (browser.ButtonByTextClick("No") == "NoPage")
							return;
						CF.WaitUsingTicks(3);
					}

					if (browser.DivByTextExists("Action Required")) // Click ask later
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Ask later", LogFileName);
						if (browser.ButtonByIdClick("btnAskLater", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;
					}
					// Account verification by email: the first proof option is chosen, and the
					// code is typed or waited for below.
					if (browser.DivByTextExists("Help us protect your account", new string[] { "UseRegEx"})) // Account verifcation
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Email", LogFileName);
						if (browser.RadioButtonByIdClick("iProof0", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;

						// Only the part of the username before '@' is typed, for example
						// 'name@domain' gives 'name'.
						var usernameVerify = CLI.Username.Split('@')[0];
						infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
						if (browser.TextBoxByIdSetValue("iProofEmail", usernameVerify, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							return;
						infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
						if (browser.ButtonByTextClick("Next", new string[] { "Highlight", "UseRegEx" }) == "NoPage")
							return;

						// HandsFree runs get the emailed code through the pass-through and type it
						// into iOttText. Manual runs wait while iOttText exists, until
						// CF.ElapsedTime reaches 300.
						if (handsFree)
						{
							//Check Agency version
							if (!CF.GetQuotingAgencyUser().IsMfaReady())
							{
								infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
								CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
								result = "MFA Requires Phone/Email";
								valid = false;
								browser.Close();
								return;
							}
							infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);

							// Try and pull mfa code in from appointments. If text or email has been entered into appointment,
							// It will check appointments for pending mfa code requests and load that code if sent
							var mfa = new CyviRix.MFA.MultiFactorPassThrough(LogFileName);
							string accessToken = mfa.StartPassThrough(this.Carrier_Id, client.Id);

							// A blank code records 'MFA Error' with a zero quote, clears valid and
							// closes the browser.
							if (string.IsNullOrWhiteSpace(accessToken))
							{
								infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
								CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
								result = "MFA Error";
								valid = false;
								browser.Close();
							}

							infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
							if (browser.TextBoxByIdSetValue("iOttText", accessToken, new string[] { "Highlight" }) == "NoPage")
								return;
							infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
							if (browser.ButtonByTextClick("Next", new string[] { "Highlight", "UseRegEx" }) == "NoPage")
								return;
						}
						else
						{
							// Give 5 minutes to fill MS Auth code after filling email
							DateTime msverify = DateTime.Now;
							infoBox.Update(browser.SafehWnd(), "Please enter your Microsoft Authenticator Code and click Next", LogFileName, true);
							while (browser.TextBoxByIdExists("iOttText") && CF.ElapsedTime(msverify) < 300 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
							{
								CF.WaitUsingTicks(1);
							}
						}
						// ASK LATER FOR HOME BRIDGE BIND
						if (browser.ButtonByTextExists("Skip for now"))
						{
							// After MFA the site can offer to set up more methods or to keep the
							// session; 'Skip for now' and 'No' decline both.
							infoBox.Update(browser.SafehWnd(), "Clicked Skip for now", LogFileName);
							if (browser.ButtonByTextClick("Skip for now", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
								return;
						}
						if (browser.ElementByTextExists("Stay signed in?")) // Click No
						{
							infoBox.Update(browser.SafehWnd(), "Clicked No", LogFileName);
							if (browser.ButtonByTextClick("No", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
								return;
						}
					} // END OF additional MS Enter Login Options

					// Waits up to 5 seconds for the signInAnotherWay link that marks an
					// authenticator approval page; not finding it is only logged.
					if (browser is CyviRix.Automation.AutomateChrome)
					{
						var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
						string xPathSignInOtherWay = XPathBuilder.Create("signInAnotherWay", LogFileName, "*", "@id");
						var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(5));
						try
						{
							wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(xPathSignInOtherWay)));
						}
						catch (Exception ex)
						{
							Logging.writeLog("Error while waiting for MFA page: " + ex.Message, LogFileName);
						}
					}
					// While that link is shown, the user approves in the authenticator app. The
					// wait ends when the link disappears or CF.ElapsedTime reaches 30.
					if (browser.LinkByIdExists("signInAnotherWay"))
					{
						DateTime msverify = DateTime.Now;
						infoBox.Update(browser.SafehWnd(), "Please enter your Microsoft Authenticator Code within 30 seconds", LogFileName, true);
						while (browser.LinkByIdExists("signInAnotherWay") && CF.ElapsedTime(msverify) < 30 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
						{
							CF.WaitUsingTicks(1);
						}
					}
				} // END OF MS ENTRA LOGIN (not msteams specific login)
			} // END OF LOGIN FILL
		} // END OF SAFEPOINT-HOME LOGIN

		/// <summary>
		/// Opens the carrier site for manual use instead of quoting. It creates the site, fills the
		/// login, then opens a given policy URL or searches a policy id, and saves the site
		/// cookies. Setting leaveSiteOpen first keeps the window open afterwards.
		/// </summary>
		public override void OpenWebsite(CyviRix.EllaNia.CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
		{
			leaveSiteOpen = true;
			// so the main QR class knows to leave the site open
			CreateInfoBox();
			CLI = carrierLoginInfo;
			// A franchise login from a non-enterprise agency may not open enterprise URLs
			// directly, so the given uri is dropped; the same condition later skips the login
			// entirely.
			if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null; //The user is not an enterprise user so they have no access to open enterprise sites directly have them use prod url
			// Initialize website
			ClearLogFile();
			SetBrowserSettings();
			//Create the site
			CreateSite();
			//Check CLI is not empty
			if (LoginsAreEmpty())
			{
				// With no logins, the message is shown and the site stays open without being
				// filled.
				infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
				CF.WaitUsingTicks(5);
			}
			else
			{

				if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
				{
					return;
				}
				FillLogin();
				// The third-party sign-in cannot be automated, so the target address is opened in
				// an incognito default browser, and the automated window is closed after a pause.
				if (goDaddy)
				{
					infoBox.Update(browser.SafehWnd(), "GoDaddy detected, manual login required.", LogFileName, true);
					//Try incognito for OpenSite on GoDaddy
					var url = GetCreateSiteURL();
					if (!string.IsNullOrWhiteSpace(uri?.ToString())) url = uri?.ToString();
					OpenDefaultBrowser.TryOpenIncognito(url);
					CF.WaitUsingTicks(10);
					browser.Close();
				}
				else
				{
					// A direct uri takes priority over PolicyID; with neither, only the logged-in
					// site is left open.
					if(uri != null)
					{
						OpenPolicyURL(uri);
					}
					else if (!string.IsNullOrWhiteSpace(PolicyID))
					{
						OpenPolicy(PolicyID);
					}
					//Screen is open
					SaveSiteCookies();
				}
			}
		}
		/// <summary>
		/// Searches the carrier site for PolicyID and opens it. It waits until CF.ElapsedTime
		/// reaches 20 or the Search control appears, types the id into the search box found by
		/// fieldref, clicks Search and waits for the spinner. On Chrome it then clicks the parent
		/// of the result link whose title equals the id. Any failure in that last step is ignored,
		/// which leaves the results list on screen.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			DateTime dtNow = DateTime.Now;
			while (CF.ElapsedTime(dtNow) < 20 && !browser.DivByTextExists("Search", new string[] { "NoRegEx" }))
				CF.WaitUsingTicks(1);

			var fieldid = GetTextFieldIdByFieldRef("PolicyHeaderInput.SearchText");
			infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);
			if (browser.TextBoxByIdSetValue(fieldid, PolicyID, new string[] { "NoRegEx", "Highlight", "ClickTab", "Blur" }) == "NoPage") return;
			infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
			if (browser.DivByTextClick("Search", new string[] { "NoRegEx", "Highlight", "ClickTab", "Blur" }) == "NoPage") return;
			infoBox.Update(browser.SafehWnd(), "Loading Results. . .", LogFileName);
			CF.WaitUsingTicks(1);
			WaitForSpinner();
			CF.WaitUsingTicks(1);
			if (browser.LinkByTitleExists(PolicyID))
			{
				try
				{
					var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
					if (chromeBrowser != null)
					{
						infoBox.Update(browser.SafehWnd(), "Opening Quote. . .", LogFileName);
						chromeBrowser.Parent(chromeBrowser._driver.FindElement(By.XPath("//a[@title=\"" + PolicyID + "\"]")), 1, "*").Click();
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Starts a new quote from the home page, once. It clicks New Quote, picks a producer when
		/// none is selected, sets the writing company, effective date and product, and clicks Start
		/// in HandsFree mode. On every call it then waits until the quick quote page appears,
		/// watching for the permissions message and clicking Start a second time in HandsFree runs.
		/// </summary>
		private string HomePage()
		{
			infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
			if (!HomePageVisited)
			{
				HomePageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
				if (browser.DivByTextClick("New Quote", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
					return "Closed Unexpectedly";
				CF.WaitUsingTicks(2);

				WaitForSpinner();
				CF.WaitUsingTicks(1);
				var id = GetIdByLabelFor("Producer:*");

				// A producer is picked only when Start is not offered yet and the producer box
				// still shows the placeholder text.
				if (!browser.SpanByTextExists("Start", new string[] { "UseRegEx" }) && browser.TextBoxByIdGetValue(id) == "(select producer)")
				{
					try
					{
						if (browser is CyviRix.Automation.AutomateChrome)
						{
							var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
							id = GetIdByLabelFor("Producer:*");
							if (!string.IsNullOrWhiteSpace(id))
							{
								// The dropdown trigger shares the input's id with 'inputEl'
								// replaced by 'trigger-picker', for example 'combo-7-inputEl'
								// opens 'combo-7-trigger-picker'.
								if (browser.DivByIdClick(id.Replace("inputEl", "trigger-picker"), new string[] { "NoRegEx" }) == "NoPage")
									return "Closed Unexpectedly";
								CF.WaitUsingTicks(1);
							}
							var elements = chromeBrowser._driver.FindElements(By.XPath("//ul[contains(@id,\"listEl\")]"));
							if (elements.Count > 0)
							{
								var dropdown = elements[0];
								var options = dropdown.FindElements(By.XPath(".//li"));
								// A list holding only the placeholder means this login has no
								// producer to choose.
								if (options.Count == 1 && options[0].Text == "(select producer)")
								{
									//Producer cannot be selected
									CreateZeroQuote("No Producer Available for selection, verify logins.");
									if (handsFree)
									{
										valid = false;
										result = "No Produer Available";
										browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
										if (browser.DialogBoxExist("Message from webpage"))
											browser.CloseDialogNoTitle();
										CF.WaitUsingTicks(1);
										if (browser.Exists)
											browser.Close();
										return "";
									}
									// Manual runs wait while the _currentAction value still
									// contains 'Basic_Basic', so they move on only once the page
									// has changed.
									infoBox.Update(browser.SafehWnd(), "No Producer Available for selection, Logout and close site to continue with next quote.", LogFileName, true);
									//Wait until selection has been made
									while (browser.TextBoxByIdGetValue("_currentAction")?.Contains("Basic_Basic") == true && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
									{
										CF.WaitUsingTicks(1);
									}
								}
								else
								{
									id = GetIdByLabelFor("Producer:*");
									if (!string.IsNullOrWhiteSpace(id))
									{
										// options[1] is the first entry after the placeholder. Its
										// text is typed into the producer box, so the first listed
										// producer is the one used.
										IWebElement producer = options[1];
										string producerText = producer.Text;
										infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName);
										if (browser.TextBoxByIdSetValue(id, producerText, new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
											return "Closed Unexpectedly";
									}
								}
							}
						}
					}
					catch { }
				}

				// HO4 quotes use the carrier's own writing company. All other forms use the
				// alternate writing company, and a note about that goes into pqMessages.
				if (HO4) company = "SafePoint"; else
				{
					company = "Manatee";
					pqMessages += "Quoted as Manatee.\r\n\r\n";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Writing Company", LogFileName);
				if (InputSetValueUsingToggle(company, "PolicyInput.WritingCompany", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";

				id = GetTextFieldIdByFieldRef("PolicyInput.EffectiveDate");
				if (!string.IsNullOrWhiteSpace(id))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
					// On Chrome the date is parsed and written back as a short date in the current
					// culture, and Convert.ToDateTime throws on text it cannot parse. Other
					// browsers get the text unchanged.
					propertyPolicyEffectiveDate = (int)this.browserType == (int)CyviRix.Automation.BrowserType.Chrome ? Convert.ToDateTime(propertyPolicyEffectiveDate).ToShortDateString() : propertyPolicyEffectiveDate;
					if (browser.TextBoxByIdSetValue(id, propertyPolicyEffectiveDate, new string[] { "NoRegEx", "Highlight", "DispatchChange", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}

				// The product text depends on the writing company, so it is chosen after the
				// company has been set.
				product = GetProduct(company);

				infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
				if (InputSetValueUsingToggle(product, "NewQuoteInput.ProductSelect", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
					return "Closed Unexpectedly";

				// No Start button after choosing the alternate company means this login cannot
				// quote with it. The carrier's own company and its product are chosen instead, and
				// the switch is noted in pqMessages.
				if (!browser.DivByTextExists("Start", new string[] { "UseRegEx" }))
				{
					//Manatee quote may not be available, reselect and submit as safepoint
					if (company == "Manatee")
					{
						company = "SafePoint";
						pqMessages += "You do not currently have permissions to start a new quote for Manatee. Quoted as SafePoint";
						infoBox.Update(browser.SafehWnd(), "Setting Writing Company", LogFileName);
						if (InputSetValueUsingToggle(company, "PolicyInput.WritingCompany", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
							return "Closed Unexpectedly";
						CF.WaitUsingTicks(2);
						product = GetProduct(company);
						infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
						if (InputSetValueUsingToggle(product, "NewQuoteInput.ProductSelect", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}

				// Still no Start button: a HandsFree run ends with a zero quote, and a manual run
				// waits while the Writing Company label remains, then returns.
				if (!browser.DivByTextExists("Start", new string[] { "UseRegEx" }))
				{
					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), "Unable to start quoting process, Start button not detected.", LogFileName);
						CreateZeroQuote("Quote could not start due to failure at detecting Start button. Please try again.");
						result = "Unable to start quote.";
						valid = false;
						browser.Close();
						return "";
					}
					infoBox.Update(browser.SafehWnd(), "Unable to start quoting process, Start button not detected. Please try again.", LogFileName, true);
					while (browser.LabelByTextExists("Writing Company", new string[] { "NoRegEx" }))
						CF.WaitUsingTicks(1);
					return "";

				}

				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Start", LogFileName);
					if (browser.DivByTextClick("Start", new string[] { "Highlight" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Start", LogFileName, true);
				}
			}
			// This part runs on every call, also after the first visit: it waits while New Quote
			// is shown and Quick Quote is not.
			DateTime dtNow = DateTime.Now;
			bool clickStart = false;
			while (browser.DivByTextExists("New Quote") && !browser.ElementByTextExists("Quick Quote", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				//If you cannot start a new quote (Invalid producers for test site)
				if (browser.DivByTextExists("You do not currently have permissions to start a new quote.", new string[] { "UseRegEx" }))
				{
					// The permissions message text is copied into the zero quote. HandsFree then
					// logs out and closes with result 'Address Validation Error'; manual runs wait
					// until the page changes.
					CreateZeroQuote(browser.DivByTextGetFullText("You do not currently have permissions to start a new quote.", new string[] { "UseRegEx" }));
					if (handsFree)
					{
						valid = false;
						result = "Address Validation Error";
						browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
						CF.WaitUsingTicks(1);
						if (browser.Exists)
							browser.Close();
						return "";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close Safepoint site to continue with next quote", LogFileName, true);
						while (browser.DivByTextExists("New Quote") && !browser.ElementByTextExists("Quick Quote", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							WaitForSpinner();
					}
				}

				CF.WaitUsingTicks(1);
				//Try clicking one more time in case it fail to click Start button
				if (handsFree)
				{
					// If the quick quote page has not appeared once the elapsed time passes 5,
					// Start is clicked once more; clickStart keeps this to a single retry.
					if (CF.ElapsedTime(dtNow) > 5 && !clickStart)
					{
						clickStart = true;
						infoBox.Update(browser.SafehWnd(), "Clicked Start Again", LogFileName);
						if (browser.DivByTextClick("Start", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		/// <summary>
		/// Maps the writing company to its product text. Empty gives empty, the alternate company
		/// gets its own product, and any other value gets the carrier's base product.
		/// </summary>
		private string GetProduct(string company)
		{
			if (!string.IsNullOrEmpty(company))
			{
				return company == "Manatee" ? "Manatee Product Base Personal Lines (2.0.0.0)" : "SFP Product Base Personal Lines (2.0.0.0)";
			}
			return "";
		}

		/// <summary>
		/// Fills the quick quote in one pass on the first visit: effective date, entity and names,
		/// contact data, address and its verification, product choice, dwelling details, roof and
		/// wind mitigation answers, the replacement cost estimate for HO3 and DP3, and the
		/// coverages. Values come from fields CarrierSpecificTranslator prepared, and many are read
		/// back and retried with a fallback when the site refuses them. Every call then reads the
		/// final deductibles, checks for errors, and saves or waits for the save.
		/// </summary>
		private string QuickQuotePage()
		{
			infoBox.Update(browser.SafehWnd(), "Quick Quote Page", LogFileName);
			string idref = "";
			string idxpath = "";
			// Becomes true once the screen enclosure limit is confirmed. It decides whether the
			// description and construction year are filled inside the block, or only the
			// description after it.
			bool screenCoverageSet = false;

			if (!QuickQuoteVisited)
			{
				QuickQuoteVisited = true;
				DateTime dtFill = DateTime.Now;
				idref = GetTextFieldIdByFieldRef("PolicyInput.EffectiveDate");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
					// Same date conversion as on the home page, applied again to the value already
					// stored there.
					propertyPolicyEffectiveDate = (int)this.browserType == (int)CyviRix.Automation.BrowserType.Chrome ? Convert.ToDateTime(propertyPolicyEffectiveDate).ToShortDateString() : propertyPolicyEffectiveDate;
					if (browser.TextBoxByIdSetValue(idref, propertyPolicyEffectiveDate, new string[] { "NoRegEx", "Highlight", "DispatchChange", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
				}

				// Entity Info
				idref = GetTextFieldIdByFieldRef("AccountInput.Entity");
				// The entity is picked before the names; its value decides below whether first and
				// last names or an entity name are filled.
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Entity", LogFileName);
					if (InputSetValueUsingToggle(entity, "AccountInput.Entity", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					CF.WaitUsingTicks(2);
				}

				// Insured Info
				string countyLabel = "";
				// Only 'Individual' gets first and last names; GetEntityType maps unknown entity
				// types to Individual, so that is the common case.
				if (entity == "Individual")
				{
					//REMOVE SPACES
					idref = GetTextFieldIdByFieldRef("AccountInput.FirstName");
					if (!string.IsNullOrWhiteSpace(idref))
					{
						infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
						// Dots are removed and CF.RemoveSpecialCharacters is applied before the
						// first name is typed.
						if (browser.TextBoxByIdSetValue(idref, CF.RemoveSpecialCharacters(client.NameFirst.Replace(".","")), new string[] { "NoRegEx", "Highlight", "NoBlur", "DispatchChange", "TabAgain" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner(15);
					}
					// eliminate " " in last name
					idref = GetTextFieldIdByFieldRef("AccountInput.LastName");
					if (!string.IsNullOrWhiteSpace(idref))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
						// Spaces and dots are removed before CF.RemoveSpecialCharactersAndNumbers,
						// for example 'St. John' becomes 'StJohn' before that call.
						if (browser.TextBoxByIdSetValue(idref, CF.RemoveSpecialCharactersAndNumbers(client.NameLast.Replace(" ", "").Replace(".","")), new string[] { "NoRegEx", "Highlight", "NoBlur", "DispatchChange", "TabAgain" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner();
						// If the last name box reads back empty after the spinner, the name is
						// typed once more after a short pause.
						if(string.IsNullOrEmpty(browser.TextBoxByIdGetValue(idref)))
						{
							CF.WaitUsingTicks(2);
							infoBox.Update(browser.SafehWnd(), "Attempting to Set Last Name again", LogFileName);
							if (browser.TextBoxByIdSetValue(idref, CF.RemoveSpecialCharactersAndNumbers(client.NameLast.Replace(" ", "").Replace(".","")), new string[] { "NoRegEx", "Highlight", "NoBlur", "DispatchChange", "TabAgain" }) == "NoPage")
								return "Closed Unexpectedly";
							WaitForSpinner();
						}

					}
				}
				else
				{
					WaitForSpinner();
					idref = GetTextFieldIdByFieldRef("AccountInput.EntityName");
					if (!string.IsNullOrWhiteSpace(idref))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Entity Name", LogFileName);
						if (browser.TextBoxByIdSetValue(idref, client.EntityName, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner();
					}
				}

				idref = GetTextFieldIdByFieldRef("PersonInput.BirthDate");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, dateOfBirth, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.Email");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, emailAddress, new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.PrimaryPhone");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, phoneNumber, new string[] { "NoRegEx", "Highlight", "ClickTab", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}

				// Property Address
				idref = GetTextFieldIdByFieldRef("AccountInput.Address1");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.Address, new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.Address2");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					if (!string.IsNullOrWhiteSpace(address2))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Apt/Unit/Ste", LogFileName);
						if (browser.TextBoxByIdSetValue(idref, "Unit " + address2, new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner();
					}
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.City");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.City, new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.State");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
					if (InputSetValueUsingToggle(ho.State, "AccountInput.State", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				// Chrome finds the county box by the label 'County'; other browsers add '*', which
				// GetIdByLabelFor removes again.
				countyLabel = "County";
				if (browserType != CyviRix.Automation.BrowserType.Chrome) countyLabel = countyLabel + "*";
				idref = GetIdByLabelFor(countyLabel);
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.County, new string[] { "NoRegEx", "Highlight", "ClickTab", "Blur", "PressTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("AccountInput.ZipCode");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.Zip, new string[] { "NoRegEx", "Highlight", "ClickTab", "Blur", "DispatchChange" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("Geocode.GeocodeDistanceToHydrant");
				// The hydrant distance is picked only when the field exists and differs from the
				// translated value.
				if (browser.TextBoxByIdExists(idref) && browser.TextBoxByIdGetValue(idref) != hydrantDistance)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Distance to Hydrant", LogFileName);
					if (InputSetValueUsingToggle(hydrantDistance, "Geocode.GeocodeDistanceToHydrant", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName);
				// Verify Address starts the carrier's address check; everything below reacts to
				// what it shows.
				if (browser.DivByTextClick("Verify Address", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
					return "Closed Unexpectedly";

				// Wait for div ID = "dc-sect8" background to populate with Geocode.GeocodeDistanceToCoast, this div should alway be present when site functioning normally
				// Find Div ID = dc-sect8
				var chromeIndividual = browser as CyviRix.Automation.AutomateChrome;
				// If the dc-sect8 section is missing, the wait below is skipped; otherwise it
				// holds until inputs appear or CF.ElapsedTime reaches 90.
				if (chromeIndividual != null)
				{
					// Does Div dc-sect8 exist
					if (chromeIndividual._driver.FindElements(By.Id("dc-sect8")).Count > 0)
					{
						IWebElement dcSect8Div = chromeIndividual._driver.FindElements(By.Id("dc-sect8"))[0];
						var inputsInSect8 = dcSect8Div.FindElements(By.TagName("input")).Count;
						DateTime sect8Timeout = DateTime.Now;
						// Wait 90 seconds to find input
						while (dcSect8Div.FindElements(By.TagName("input")).Count == 0 && CF.ElapsedTime(sect8Timeout) < 90)
							CF.WaitUsingTicks(1);
					} // end if
				} // end if

				// Wait for spinner
				WaitForSpinner();

				// An undeliverable address makes a HandsFree run log out and close with 'Address
				// Validation Error'; a manual run waits until the message goes away.
				if (browser.DivByTextExists("Address Unverified - Address is undeliverable"))
				{
					// User entered address is invalid, modify it and re run quote
					CreateZeroQuote("Carrier unable to Validate Address");
					if (handsFree)
					{
						valid = false;
						result = "Address Validation Error";
						browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
						CF.WaitUsingTicks(1);
						if (browser.Exists)
							browser.Close();
						return "";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close Safepoint site to continue with next quote", LogFileName, true);
						while (browser.DivByTextExists("Address Unverified - Address is undeliverable") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
				}
				// This check is separate from the one above; its else branch runs whenever the
				// street-name message is absent, including after the undeliverable wait.
				if (browser.DivByTextExists("Address Unverified -Please verify the street name"))
				{
					//User MUST enter "Verify street name"
					CreateZeroQuote("Carrier unable to Validate Address. Verify the Street Name");
					if (handsFree)
					{
						valid = false;
						result = "Address Validation Error";
						browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
						CF.WaitUsingTicks(1);
						if (browser.Exists)
							browser.Close();
						return "";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close Safepoint site to continue with next quote", LogFileName, true);
						while (browser.DivByTextExists("Address Unverified -Please verify the street name") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
				}
				else
				{
					// Wait for spinner again
					CF.WaitUsingTicks(1);
					// Gives the verification more time to finish before its output fields and
					// error messages are checked.
					WaitForSpinner();
					CF.WaitUsingTicks(1);
					//Check Account output fields for validation
					idref = GetTextFieldIdByFieldRef("AccountOutputNonShredded.AddressVerified");
					// fields still blank, wait
					if (string.IsNullOrEmpty(idref))
					{
						// When the AddressVerified field is not there yet, one more spinner wait
						// follows; the field's value is not checked further.
						CF.WaitUsingTicks(1);
						WaitForSpinner();
						CF.WaitUsingTicks(2);
					}

					// A server communication message gets one retry through BadGatewayError, which
					// clears valid if the message stays.
					if (browser.DivByTextExists("The browser was unable to communicate with the server"))
					{
						// Wait and then retry
						BadGatewayError();
						// if still can't do this after second attempt, veification is probably down
						if (!valid)
							return "";
					}
					else if (browser.DivByTextExists("A System Error has Occurred"))
					{
						// A system error goes to SystemErrorPage and filling stops.
						SystemErrorPage();
						return "";
					}
				}

				// In some cases, verify button reloads page, attempt to look again
				if (browser.DivByTextExists("The browser was unable to communicate with the server"))
				{
					// Checked again outside the else branch, because the Verify click can reload
					// the page and show the message later.
					BadGatewayError();
					if (!valid)
						return "";
				}

				// check to see if the LOB is available

				if (!browser.DivByTextExists(lobText))
				{
					// The product link text comes from GetFormType. When the link is missing,
					// HandsFree runs end here; manual runs wait until the Dwelling Info &
					// Coverages tab appears.
					CreateZeroQuote("Product link not found. Logins may not have access to quote or binding may be restricted.", "", "When area is under Tropical Storm or Hurricane warning, carrier removes product link buttons to stop quotes.");
					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), "Error Selecting Product", LogFileName);
						result = "Error";
						browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
						browser.Close();
						return "";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Product link not found, resolve or close site to continue.", LogFileName, true);
						while (browser.Exists && !browser.SpanByTextExists("Dwelling Info & Coverages") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
				}
				infoBox.Update(browser.SafehWnd(), "Checking Line of Business", LogFileName);
				// Clicking the product link is followed by waiting for the Dwelling Info &
				// Coverages tab.
				if (browser.DivByTextClick(lobText, new string[] { "Highlight" }) == "NoPage")
					return "Closed Unexpectedly";

				//Website slow
				var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
				// Chrome only: waits up to 20 seconds for the Dwelling Info & Coverages tab,
				// clicks it, and waits until CF.ElapsedTime reaches 45 for the dc-sect13 section;
				// exceptions from any of these waits are ignored.
				if (chromeBrowser != null)
				{
					try
					{
						infoBox.Update(browser.SafehWnd(), "Loading...", LogFileName);
						var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(20));
						wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("Dwelling Info & Coverages", LogFileName))));
					}
					catch
					{ }

					try
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Dwelling Info && Coverages", LogFileName);
						if (browser.DivByTextClick("Dwelling Info & Coverages", new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
							return "Closed Unexpectedly";
					}
					catch
					{ }
					//wait for the page to load, give it 45 seconds to timeout
					try
					{
						var chromeBrowser2 = browser as CyviRix.Automation.AutomateChrome;
						if (chromeBrowser2 != null)
						{
							DateTime timeout = DateTime.Now;
							while (chromeBrowser2._driver.FindElements(By.Id("dc-sect13")).Count == 0 && CF.ElapsedTime(timeout) < 45) // 20 was not long enough
							{
								var sect13 = chromeBrowser2._driver.FindElements(By.Id("dc-sect13"))[0];
								if (sect13.Text.ToString().Equals("Dwelling Information"))
								{
									break;
								}
							}
						}
					}
					catch { }
				}
				// Holds until the policy form input exists, since every dwelling step below needs
				// it; the loop also ends if the browser closes.
				while (browser.Exists && !browser.TextBoxByAttributeExists("fieldref", "DwellingInput.Form") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
					CF.WaitUsingTicks(1);

				// Dwelling Info & Coverages
				idref = "DwellingInput.Form";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrWhiteSpace(idxpath))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName);
					if (InputSetValueUsingToggle(coverageFormType, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					// A form value that does not stick means the login cannot quote this form.
					// HandsFree runs log out and close; manual runs wait on the Dwelling
					// Information page.
					if (browser.TextBoxByIdGetValue(idxpath) != coverageFormType)
					{
						CreateZeroQuote("Logins do not have access to quote " + coverageFormType);
						if (handsFree)
						{
							//the "webpage says" dialog that pops up when you wait to long is stopping chrome from log out function
							browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
							if (browser.DialogBoxExist("Message from webpage"))
								browser.CloseDialogNoTitle();
							CF.WaitUsingTicks(1);
							if (browser.Exists)
								browser.Close();
							return "";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Logins do not have access to quote " + coverageFormType, LogFileName, true);
							while (browser.DivByTextExists("Dwelling Information") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
								CF.WaitUsingTicks(1);
						}
					}
				}

				// The Distance To Coast message is opened with 'Show me', and UpdateMilesToCoast
				// shortens the value.
				if (browser.ListItemByTextExists("Distance To Coast"))
				{
					browser.SpanByTextClick("Show me");
					UpdateMilesToCoast();
				}
				idref = "DwellingInput.OccupancyType";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrWhiteSpace(idxpath))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
					if (InputSetValueUsingToggle(occupancy, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = "DwellingInput.UseType";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrWhiteSpace(idxpath))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
					if (InputSetValueUsingToggle(homeUsageType, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					// Rental use also asks for the rental duration, translated by GetRentalTerm.
					if (homeUsageType == "Rental")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Duration of Rental", LogFileName);
						if (InputSetValueUsingToggle(rentalTerm, "DwellingInput.DurationOfRental", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}


				//////// DWELLING INFO PAGE ////////
				CF.WaitUsingTicks(3);
				WaitForSpinner();
				CF.WaitUsingTicks(1);
				WaitForSpinner();
				idref = GetTextFieldIdByFieldRef("DwellingInput.YearBuilt");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				infoBox.Update(browser.SafehWnd(), "Setting Structure", LogFileName);
				// WaitBeforeClickingValue adds a pause between opening the structure list and
				// clicking the option.
				if (InputSetValueUsingToggle(homeStructureType, "DwellingInput.BuildingType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitBeforeClickingValue", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
				if (InputSetValueUsingToggle(homeFamilies, "DwellingInput.NumberOfFamilies", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
				if (InputSetValueUsingToggle(homeStories, "DwellingInput.NumberOfStories", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
				if (InputSetValueUsingToggle(homeConstruction, "DwellingInput.Construction", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Type", LogFileName);
				if (InputSetValueUsingToggle(sidingType, "DwellingInput.ExteriorWallType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
				if (InputSetValueUsingToggle(foundationType, "DwellingInput.FoundationType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				WaitForSpinner();
				idref = GetTextFieldIdByFieldRef("DwellingInput.SquareFeet");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				//if months unoccupied
				if (browser.ElementByTagAndAttributeValueExists("button", "data-toggle", "DwellingInput.MonthsUnoccupied", new string[] { "NoRegEx" }))
				{
					// Months unoccupied is set only when its toggle button is on the page.
					infoBox.Update(browser.SafehWnd(), "Setting # of Months Unoccupied", LogFileName);
					if (InputSetValueUsingToggle(monthsUnoccupied, "DwellingInput.MonthsUnoccupied", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				// The floor question uses one of two fieldrefs; the second is tried when the first
				// is missing.
				idref = GetTextFieldIdByFieldRef("DwellingInput.FloorUnitLocatedOn");
				if (string.IsNullOrEmpty(idref))
					idref = GetTextFieldIdByFieldRef("DwellingInput.NumberOfFloor");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting What floor is unit located on?", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, floor, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					// If the box does not read back the floor value, the value is set again
					// through JavaScript.
					if (browser.TextBoxByIdGetValue(idref) != floor)
					{
						//There may be an issue with this page, we have to complete again completely
						infoBox.Update(browser.SafehWnd(), "Attempting to set what floor is unit located on again", LogFileName);
						if (browser.TextBoxByIdSetValue(idref, floor, new string[] { "NoRegEx", "Highlight", "UseJavaScript" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}
				// units is empty unless ho.UnitsInBuilding was given, and then holds either '1-4'
				// or '5+'.
				if (!string.IsNullOrEmpty(units))
				{
					infoBox.Update(browser.SafehWnd(), "Setting # of Units in Building", LogFileName);
					if (InputSetValueUsingToggle(units, "DwellingInput.NumberOfUnitsInBuilding", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Fire Protection Device", LogFileName);
				if (InputSetValueUsingToggle(fireAlarm, "DwellingInput.FireAlarm", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
				if (InputSetValueUsingToggle(sprinklers, "DwellingInput.Sprinkler", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Number of Units in Fire Division*", LogFileName);
				if (InputSetValueUsingToggle(unitsInFireDivision, "DwellingInput.NumberOfUnits", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Feet To Hydrant", LogFileName);
				if (InputSetValueUsingToggle(hydrantDistance, "DwellingInput.DistanceToHydrant", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				// Typed into the combo and confirmed with the DownAndEnter option, not picked from
				// a toggle list.
				idref = GetIdByLabelFor("Approved Loss Mitigation Program Credit");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Approved Loss Mitigation Program Credit", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, windMitCredit, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab", "DownAndEnter" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				//Need a little bit of time to let things settle down in case of error pop ups
				CF.WaitUsingTicks(1);
				WaitForSpinner();
				infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Type", LogFileName);
				if (InputSetValueUsingToggle(primaryHeating, "DwellingInput.PrimaryHeatType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				//Need a little bit of time to let things settle down in case of error pop ups
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
				if (InputSetValueUsingToggle(burglarAlarm, "DwellingInput.BurglarAlarm", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
				if (InputSetValueUsingToggle(gatedCommunity, "DwellingInput.SecuredCommunity", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
				if (InputSetValueUsingToggle(homeRoofMaterial, "DwellingInput.RoofType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Plumbing", LogFileName);
				if (InputSetValueUsingToggle(plumbingType, "DwellingInput.PlumbingType", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Electrical System", LogFileName);
				if (InputSetValueUsingToggle(electricalType, "DwellingInput.ElectricalSystem", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
					return "Closed Unexpectedly";
				idref = GetTextFieldIdByFieldRef("DwellingInput.NumberOfAmps");
				// The number of amps is filled only when the site left it empty, and always with
				// 100.
				if (!string.IsNullOrWhiteSpace(idref) && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(idref)))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Number of Amps", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, "100", new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				infoBox.Update(browser.SafehWnd(), "Setting Wiring", LogFileName);
				if (InputSetValueUsingToggle(wiringType, "DwellingInput.Wiring", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				WaitForSpinner();
				idref = GetTextFieldIdByFieldRef("DwellingInput.PurchaseDate");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, propertyPurchaseDate, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				idref = GetTextFieldIdByFieldRef("DwellingInput.RoofCover");
				// The roof cover is picked only when the site's current value differs from the
				// translated one.
				if (browser.TextBoxByIdGetValue(idref) != roofCover)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
					if (InputSetValueUsingToggle(roofCover, "DwellingInput.RoofCover", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = GetTextFieldIdByFieldRef("DwellingInput.RoofDeckAttachment");
				// 'N/A' from the translator means the question does not apply, so the deck
				// attachment stays as the site shows it. The same rule skips 'Unknown' terrain and
				// opening protection and an 'N/A' roof-to-wall attachment below.
				if (roofDeckAttachment != "N/A" && browser.TextBoxByIdGetValue(idref) != roofDeckAttachment)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
					if (InputSetValueUsingToggle(roofDeckAttachment, "DwellingInput.RoofDeckAttachment", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = GetTextFieldIdByFieldRef("DwellingInput.Terrain");
				if (terrain != "Unknown" && browser.TextBoxByIdGetValue(idref) != terrain)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
					if (InputSetValueUsingToggle(terrain, "DwellingInput.Terrain", new string[] { "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = GetTextFieldIdByFieldRef("DwellingInput.OpeningProtection");
				if (openingProtection != "Unknown" && browser.TextBoxByIdGetValue(idref) != openingProtection)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
					if (InputSetValueUsingToggle(openingProtection, "DwellingInput.OpeningProtection", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = GetTextFieldIdByFieldRef("DwellingInput.RoofToWallAttachment");
				if (roofWallAttachment != "N/A" && browser.TextBoxByIdGetValue(idref) != roofWallAttachment)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName);
					if (InputSetValueUsingToggle(roofWallAttachment, "DwellingInput.RoofToWallAttachment", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
				if (InputSetValueUsingToggle(roofShape, "DwellingInput.RoofGeometry", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				CF.WaitUsingTicks(1);
				idref = GetTextFieldIdByFieldRef("DwellingInput.SecondaryWaterResistance");
				// Secondary water resistance is picked only when the current value differs from
				// the translated one.
				if (secondaryWaterResistance != browser.TextBoxByIdGetValue(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
					if (InputSetValueUsingToggle(secondaryWaterResistance, "DwellingInput.SecondaryWaterResistance", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}

				// If the value still differs after picking, 'Unknown' is picked, water damage
				// coverage falls to Basic, and the change is noted in pqMessages.
				if (browser.TextBoxByIdGetValue(idref) != secondaryWaterResistance)
				{
					pqMessages = pqMessages + "Changing Secondary Water Resistance from " + secondaryWaterResistance + " to Unknown.";
					waterDamageCoverage = "Basic";
					if (InputSetValueUsingToggle("Unknown", "DwellingInput.SecondaryWaterResistance", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}

				// Replacement cost block, only for HO3 or DP3 on Chrome. It reads the current
				// estimate, sets the hurricane deductible, runs the estimator when no estimate
				// exists yet, returns to the carrier page and reads the estimate again to set
				// Coverage A. Coverage C, and custom B and C percentages, are then worked out
				// again from the new Coverage A.
				if ((HO3 || DP3) && browser is CyviRix.Automation.AutomateChrome)
				{
					if (ho.RCE)
					{
						bool rceFailed = false;
						// The replacement cost field can appear late, so the lookup is tried once
						// more after a pause.
						idref = GetTextFieldIdByFieldRef("ReplacementCostDwellingInput.ReplacementCostValue");
						if (string.IsNullOrWhiteSpace(idref))
						{
							CF.WaitUsingTicks(2);
							idref = GetTextFieldIdByFieldRef("ReplacementCostDwellingInput.ReplacementCostValue");
						}
						string belmeroRceBeforeRCE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(idref));

						// The hurricane deductible is set before the estimator runs; if the site
						// rejects it, GetNewHurricaneDeductible chooses another value from the
						// site's list.
						idref = GetTextFieldIdByFieldRef("DwellingInput.HurricaneDeductibleHO3");
						if (!string.IsNullOrWhiteSpace(idref))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
							if (InputSetValueUsingToggle(hurricaneDeductible, "DwellingInput.HurricaneDeductibleHO3", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
								return "Closed Unexpectedly";
							if (browser.TextBoxByIdGetValue(idref) != hurricaneDeductible)
							{
								if (InputSetValueUsingToggle(GetNewHurricaneDeductible(idref), "DwellingInput.HurricaneDeductibleHO3", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
									return "Closed Unexpectedly";
							}
						}
						// An estimate of '0' is treated as no estimate run yet on this quote, so
						// the RCE tab is opened.
						if (belmeroRceBeforeRCE == "0") // BEFORE RCE - no RCE run yet, run 360Value
						{
							infoBox.Update(browser.SafehWnd(), "Clicked RCE", LogFileName);
							browser.DivByTextClick("RCE", new string[] { "Highlight" });
							CF.WaitUsingTicks(3);
							try
							{
								// A server error while opening the estimator stops the run when
								// there is no entered Coverage A: HandsFree runs end and manual
								// runs wait. With an entered Coverage A, rceFailed keeps that
								// value, and a note goes into addDesc.
								if (browser.SpanByTextExists("Server Error in '/Policy' Application.", new string[] { "UseRegEx" }))
								{
									if (string.IsNullOrWhiteSpace(coverageA) || (coverageA == "0"))
									{
										if (handsFree)
										{
											infoBox.Update(browser.SafehWnd(), "360Value ran into a Server Error", LogFileName);
											CreateZeroQuote("360Value Runtime Error, Server Error in '/Policy' Application.");
											result = "Error";
											browser.AttachToPageByURL("safepointdc.com", AttachToPageTimeoutLength, true);

											browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });

											if (browser.DialogBoxExist("Message from webpage"))
												browser.CloseDialogNoTitle();
											browser.Close();
											return "";
										}
										else
										{
											infoBox.Update(browser.SafehWnd(), "Error opening RCE, resolve or close site to continue.", LogFileName, true);
											while (browser.SpanByTextExists("Server Error in '/Policy' Application.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
												CF.WaitUsingTicks(1);
										}
									}
									else
									{
										infoBox.Update(browser.SafehWnd(), "Error opening 360Value, using Coverage A entered in BelmeRo.", LogFileName);
										addDesc = addDesc + "RCE Server Error, Coverage A entered in QR was used instead.";
										rceFailed = true;
									}
								}
								else
								{
									// Gives the estimator frame one more tick to appear before
									// attaching to it.
									if (!browser.CheckFrameExistsBySrc("Verisk360", new string[] { "UseRegEx" }))
									{
										CF.WaitUsingTicks(1);
									}
									browser.FrameAttachById("Verisk360", new string[] { "UseRegEx" });
									if (browser.CheckFrameExistsBySrc("Verisk360", new string[] { "UseRegEx" }))
									{
										// 360Value Logic
										using (var value = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
										{
											// The estimator helper works the frame with the same
											// browser and lead data. Its exceptions are written to
											// the general log and to the helper's log, and they do
											// not stop this quote.
											try
											{
												value.StartRCE();
											}
											catch (System.Exception ex)
											{
												Logging.writeLog("Error occurred in " + value.CarrierName + " and recorded to the "
													+ value.LogFileName + " Log File", "BelmeRo");
												Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, value.LogFileName);
											}
										}
									}
									// Done with 360Value, mark that it ran for later
									rceAlreadyRan = true;
								}
							}
							catch { }
						}// END OF BEFORE RCE RUN

						// Reattach to the carrier page after rce and read the replacement cost value
						// This data is used to determine what Coverage A gets set to.
						browser.AttachToPageByURL("safepointdc.com", AttachToPageTimeoutLength, true);
						// Attaching again brings the code back to the carrier page after the
						// estimator's frame; the estimate read next is what Coverage A is set
						// from.
						CF.WaitUsingTicks(2);

						idref = GetTextFieldIdByFieldRef("ReplacementCostDwellingInput.ReplacementCostValue");
						belmeroRceBeforeRCE = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(idref));

						if (!rceFailed)
						{
							// With QRGlobals.RCEValue empty, the entered Coverage A is kept and
							// noted. Otherwise, because ho.RCE is set in this branch, Coverage A
							// becomes the estimate read back from the site. Without an RCE request
							// at all, addDesc warns that the premium may change once the estimate
							// is run.
							if (String.IsNullOrEmpty(QRGlobals.RCEValue))
								pqMessages = pqMessages + "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + System.Environment.NewLine;
							else
							{
								if (ho.RCE)
									coverageA = belmeroRceBeforeRCE;
								else if (CF.ConvertStringToInteger(belmeroRceBeforeRCE) > 0)
								{
									if (CF.ConvertStringToInteger(coverageA) < CF.ConvertStringToInteger(belmeroRceBeforeRCE))
									{
										coverageA = belmeroRceBeforeRCE;
										addDesc = addDesc + "Coverage A value increased to minimum of $" + coverageA + ". ";
									}
									else if (CF.ConvertStringToInteger(coverageA) > CF.ConvertStringToDouble(belmeroRceBeforeRCE) * 1.25)
									{
										coverageA = CF.RoundDown((CF.ConvertStringToDouble(belmeroRceBeforeRCE) * 1.25).ToString(), 1000);
										addDesc = addDesc + "Coverage A value decreased to max of $" + coverageA + ". ";
									}
								}
							}
						}
					}
					else
						addDesc = addDesc + "RCE is required for application. Premium subject to change once RCE is run.";

					// Coverage C is worked out again from the new Coverage A when a fixed
					// percentage was chosen; 'Custom', or a Coverage A of '0', keeps the entered
					// amount.
					if (!string.IsNullOrEmpty(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
						coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
					else
						coverageC = ho.CoverageC;
					// Custom B and C amounts are turned back into percentages of the new Coverage
					// A, and then into site options.
					if (ho.CoverageBPercent == "Custom")
					{
						covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
						coverageBPct = GetCoverageBPct(covBPct);

					}
					if (ho.CoverageCPercent == "Custom")
					{
						covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
						coverageCPercentage = GetCoverageCPercentage(covCPct, ho.OptionalPersonalPropertyReplacementCost);
					}
				}
				WaitForSpinner();

				//// Coverages ////
				CF.WaitUsingTicks(3);
				idref = GetTextFieldIdByFieldRef("CoverageADwellingInput.Limit");
				if (!string.IsNullOrWhiteSpace(idref))
				{
					if (browser.TextBoxByIdGetValue(idref) != coverageA)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName);
						if (browser.TextBoxByIdSetValue(idref, coverageA, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab", "DispatchChange" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner();
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Coverage A Type", LogFileName);
				if (InputSetValueUsingToggle(coverageAType, "CoverageADwellingInput.Type", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Other Structures Percentage (B)", LogFileName);
				if (InputSetValueUsingToggle(coverageBPct, "CoverageBOtherStructuresInput.OtherStructurePercentage", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				// The percentage field shows only on some forms, so it is set only when found; the
				// advanced Coverage C limit below is typed only when its box exists.
				idref = "CoverageCPersonalPropertyHO3Input.PersonalPropertyPercentage";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrEmpty(idxpath))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Personal Property Percentage (C)*", LogFileName);
					if (InputSetValueUsingToggle(coverageCPercentage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = GetTextFieldIdByFieldRef("AdvCoverageCPersonalPropertyInput.Limit");
				if (!string.IsNullOrWhiteSpace(idref) && browser.TextBoxByIdExists(idref))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Personal Property Limit", LogFileName);
					if (browser.TextBoxByIdSetValue(idref, coverageC, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					WaitForSpinner();
				}
				infoBox.Update(browser.SafehWnd(), "Setting Personal Liability Limit", LogFileName);
				if (InputSetValueUsingToggle(coverageE, "CoverageELiabilityInput.Limit", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				idref = GetTextFieldIdByFieldRef("CoverageFMedicalInput.Limit");
				// Medical payments is skipped when the field is disabled or already holds the
				// wanted value.
				if (!browser.TextBoxByIdIsDisabled(idref) && browser.TextBoxByIdGetValue(idref) != coverageF)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Medical Payments Limit (F)", LogFileName);
					if (InputSetValueUsingToggle(coverageF, "CoverageFMedicalInput.Limit", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting All Other Perils Deductible", LogFileName);
				if (InputSetValueUsingToggle(aopDeductible, "DwellingInput.Deductible", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				// The hurricane deductible field has a different fieldref on each form; the HO3
				// name, the HO4/HO6 name and the plain name are tried in that order.
				idref = "DwellingInput.HurricaneDeductibleHO3";
				if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
					idref = "DwellingInput.HurricaneDeductibleHO46";
				if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
					idref = "DwellingInput.HurricaneDeductible";
				idxpath = GetTextFieldIdByFieldRef(idref);
				// A disabled field cannot be changed. If it shows 'Excluded' although something
				// else was asked for, a note goes into pqMessages.
				if (browser.TextBoxByIdIsDisabled(idxpath))
				{
					if (ho.HurricaneDeductible != "Excluded" && browser.TextBoxByIdGetValue(idxpath) == "Excluded")
					{
						pqMessages = pqMessages + "Hurricane Deductible set to Excluded by Carrier.\r\n\r\n";
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
					if (InputSetValueUsingToggle(hurricaneDeductible, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";

					// If the picked value did not stick, GetNewHurricaneDeductible opens the list
					// and chooses a replacement.
					if (browser.TextBoxByIdGetValue(GetTextFieldIdByFieldRef(idref)) != hurricaneDeductible)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
						if (InputSetValueUsingToggle(GetNewHurricaneDeductible(idxpath), idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
					CF.WaitUsingTicks(2);
				}
				infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost on Contents", LogFileName);
				if (InputSetValueUsingToggle(pprc, "ReplacementCostContentsInput.Indicator", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Limit", LogFileName);
				if (InputSetValueUsingToggle(lossAssessment, "LossAssessmentInput.Limit", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				idref = "DwellingInput.WaterDamageCoverage";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrWhiteSpace(idxpath) && browser.TextBoxByIdExists(idxpath) && !browser.TextBoxByIdIsDisabled(idxpath))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
					if (InputSetValueUsingToggle(waterDamageCoverage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					// A requested water damage exclusion is noted in addDesc as unavailable.
					if (ho.WaterDamageExclusion) addDesc = addDesc + "Water Damage exclusion unavailable. ";

					// If the choice did not stick, water damage coverage falls back to Basic and
					// is picked again, with a note.
					if (browser.TextBoxByIdGetValue(idxpath) != waterDamageCoverage)
					{
						pqMessages = pqMessages + "Changing Water Damage Coverage from " + waterDamageCoverage + " to Basic.";
						waterDamageCoverage = "Basic";
						if (InputSetValueUsingToggle(waterDamageCoverage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}

				//ho.AdditionalLawOrdinance=10% auto is set to 25%
				//ho.AdditionalLawOrdinance=25% is set to 25% default
				//ho.AdditionalLawOrdinance=50% is set to 50% default
				infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law Limit", LogFileName);
				if (InputSetValueUsingToggle(ordinanceOrLaw, "OrdinanceOrLawInput.Limit", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Home Computer Coverage", LogFileName);
				// Home computer coverage is always set to 'No Coverage'.
				if (InputSetValueUsingToggle("No Coverage", "SectionICoverages.HomeComputerCoverage", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				idref = "CarportsPoolCagesInput.Limit";
				idxpath = GetTextFieldIdByFieldRef(idref);
				infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure and Carport Hurricane Limit", LogFileName);
				if (InputSetValueUsingToggle(screenCoverage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				// A screen limit that did not stick is picked once more and counts as set when its
				// field exists; a matching value counts as set directly.
				if (browser.TextBoxByIdGetValue(idxpath) != screenCoverage)
				{
					if (!string.IsNullOrWhiteSpace(idxpath))
					{
						CF.WaitUsingTicks(2);
						screenCoverageSet = true;
						if (InputSetValueUsingToggle(screenCoverage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}
				else
				{
					screenCoverageSet = true;
				}

				///// COVERAGES PAGE ////
				WaitForSpinner();
				// The description and year constructed are asked only after a limit is in place;
				// the construction year reuses the home's year built.
				if (screenCoverageSet)
				{
					idref = "CarportsPoolCagesInput.Description";
					idxpath = GetTextFieldIdByFieldRef(idref);
					if (!string.IsNullOrWhiteSpace(idxpath))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Carport, Pool Cage and Screen Enclosure Description", LogFileName);
						if (InputSetValueUsingToggle(screenCarport, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
					idref = GetTextFieldIdByFieldRef("CarportsPoolCagesInput.YearConstructed");
					if (!string.IsNullOrWhiteSpace(idref))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Year Constructed", LogFileName);
						if (browser.TextBoxByIdSetValue(idref, homeYearBuilt, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
							return "Closed Unexpectedly";
						WaitForSpinner();
					}
				}
				// Sinkhole uses one of two fieldrefs. A disabled field showing 'Excluded' is only
				// noted when sinkhole was requested; otherwise the translated value, always 'No',
				// is picked.
				idref = "SinkholeInput.Indicator";
				if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
					idref = "SinkholeInput.Select";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (browser.TextBoxByIdIsDisabled(idxpath))
				{
					if (ho.SinkholeCoverage && browser.TextBoxByIdGetValue(idxpath) == "Excluded")
						pqMessages = pqMessages + "Sinkhole Coverage set to Excluded by Carrier.\r\n\r\n";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName);
					if (InputSetValueUsingToggle(sinkholeCoverage, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);
				if (InputSetValueUsingToggle(personalInjury, "PersonalInjuryInput.Select", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Water Backup And Sump Overflow Coverage", LogFileName);
				// Unlike its neighbours, this pick does not wait for the spinner before clicking
				// the value.
				if (InputSetValueUsingToggle(waterBackup, "WaterBackupAndSumpOverflowInput.Select", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Identity Theft And Resolution Services Coverage", LogFileName);
				if (InputSetValueUsingToggle(idTheft, "IdentityFraudExpenseCoverageInput.Select", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";
				// The section 1 and section 2 fungi limits are set only when their fields exist.
				idref = "LimitedFungiBacteriaInput.Limit";
				if (!string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
				{
					infoBox.Update(browser.SafehWnd(), "Limited Fungi - Section 1", LogFileName);
					if (InputSetValueUsingToggle(fungusMold, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				idref = "LimitedFungiBacteriaInput.LimitSection2";
				if (!string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi - Section 2", LogFileName);
					if (InputSetValueUsingToggle(fungusMold2, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
				//RiskInput.EquipmentBreakdown In Observer stating "Equipment breakdown must be completed on all HO4, HO6, DP1, and DP3 policies"- Yes/No fields
				idref = "RiskInput.EquipmentBreakdown";
				// Equipment breakdown sits under one of two fieldrefs; the second is used when the
				// first is missing.
				if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
					idref = "EquipmentBreakdownInput.Included";
				infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
				if (InputSetValueUsingToggle(equipmentBreakdown, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
					return "Closed Unexpectedly";

				//Specific to HO6, cov_has_rented_units
				idref = "UnitsRegularlyRentedToOthersInput.Indicator";
				idxpath = GetTextFieldIdByFieldRef(idref);
				// Rental to others is asked only for HO6, even when the field shows on other
				// forms.
				if (!string.IsNullOrEmpty(idxpath) && HO6)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Rental to Others", LogFileName);
					if (InputSetValueUsingToggle(rentalToOthers, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";

				}
				idref = "SpecialPersonalPropertyCoverageInput.Indicator";
				idxpath = GetTextFieldIdByFieldRef(idref);
				// Special personal property is forced to 'No' whenever the site shows anything
				// else.
				if (!string.IsNullOrEmpty(idxpath) && browser.TextBoxByIdGetValue(idxpath) != "No")
				{
					specialPersonalPropertyCov = "No";
					infoBox.Update(browser.SafehWnd(), "Setting Special Personal Property Coverage", LogFileName);
					if (InputSetValueUsingToggle(specialPersonalPropertyCov, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
						return "Closed Unexpectedly";
					CF.WaitUsingTicks(1);
				}
				idref = "SectionICoverages.DogLiability";
				if (!string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Dog Liability Coverage", LogFileName);
					if (InputSetValueUsingToggle(dogLiability, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
					// Bite history and breed are asked only when dog liability is chosen.
					if (dogLiability == "Yes")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Past Bite History", LogFileName);
						if (InputSetValueUsingToggle(biteHistory, "SectionICoverages.DogLiabilityBiteHistory", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
						infoBox.Update(browser.SafehWnd(), "Setting Breed", LogFileName);
						if (InputSetValueUsingToggle(breed, "SectionICoverages.DogLiabilityBreed", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
							return "Closed Unexpectedly";
					}
				}
				//RiskInput.RoofSurfacesLossSettlement
				idref = "RiskInput.RoofSurfacesLossSettlement";
				idxpath = GetTextFieldIdByFieldRef(idref);
				if (!string.IsNullOrWhiteSpace(idxpath))
				{
					// 'Yes' here means the roof surfaces settle at actual cash value, which is
					// noted in both addDesc and pqMessages.
					if (roofLossSettlement == "Yes")
					{
						addDesc = addDesc + " Roof Loss Settlement at Actual Cash Value. ";
						pqMessages = pqMessages + "Roof Loss Settlement at Actual Cash Value.\r\n";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Roof Surfaces Loss Settlement", LogFileName);
					if (InputSetValueUsingToggle(roofLossSettlement, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
						return "Closed Unexpectedly";
				}
			}
			// Save Coverages (Cleanup)
			idref = GetTextFieldIdByFieldRef("DwellingInput.Deductible");
			// From here on the code runs on every call: the final deductibles are read back from
			// the page for GetCurrentCoverages.
			if (!string.IsNullOrWhiteSpace(idref))
				pqAOPDeductible = CF.GetNumbersOnly(browser.TextBoxByIdGetValue(idref));

			idref = "DwellingInput.HurricaneDeductibleHO3";
			if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
				idref = "DwellingInput.HurricaneDeductibleHO46";
			if (string.IsNullOrEmpty(GetTextFieldIdByFieldRef(idref)))
				idref = "DwellingInput.HurricaneDeductible";

			idref = GetTextFieldIdByFieldRef(idref);
			if (!string.IsNullOrWhiteSpace(idref))
			{
				var deduct = browser.TextBoxByIdGetValue(idref);
				// 'Excluded' is kept as text; any other value is reduced with CF.GetNumbersOnly.
				pqHurricaneDeductible = deduct == "Excluded" ? deduct : CF.GetNumbersOnly(deduct);
			}

			// If no limit was confirmed above, only the description is set, using the translated
			// 'None' or 'Screen Enclosure'.
			if (!screenCoverageSet)
			{
				screenCoverageSet = true;
				idref = "CarportsPoolCagesInput.Description";
				if (InputSetValueUsingToggle(screenCarport, idref, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange" }) == "NoPage")
					return "Closed Unexpectedly";
			}
			CF.WaitUsingTicks(3);
			try
			{
				browser.BringToFront();
			}
			catch { }
			infoBox.Update(browser.SafehWnd(), "Checking for errors", LogFileName);
			// CheckForError can end the run and clear valid; in that case nothing more is clicked.
			CheckForError("Complete an Application");
			if (!valid) return "";

			// HandsFree runs click Save Quick Quote after a pause; manual runs wait for the user
			// to click it.
			if (handsFree)
			{
				CF.WaitUsingTicks(3);
				infoBox.Update(browser.SafehWnd(), "Clicked Save Quick Quote", LogFileName);
				if (browser.DivByTextClick("Save Quick Quote", new string[] { "NoRegEx", "Highlight", "RealClick" }) == "NoPage")
					return "Closed Unexpectedly";
				CF.WaitUsingTicks(1);
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Save Quick Quote", LogFileName, true);
			}
			dtNow = DateTime.Now;
			// While the save button remains, errors are checked on every tick, and HandsFree runs
			// click the button again each time the elapsed time passes 10.
			while (browser.DivByTextExists("Save Quick Quote", new string[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				CheckForError("Complete an Application");
				if (handsFree && CF.ElapsedTime(dtNow) > 10)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Next Button Again", LogFileName);
					if (browser.DivByTextClick("Save Quick Quote", new string[] { "NoRegEx", "Highlight", "RealClick" }) == "NoPage")
						return "Closed Unexpectedly";

					dtNow = DateTime.Now;
				}
			}
			CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Reads the written premium from the summary and records a quote once for each new
		/// premium. The premium text is reduced to digits and the decimal point and compared with
		/// wo. A non-zero, different value is stored in wo, the coverages are read, the policy
		/// number is taken on Chrome, CreateQuote runs, and HandsFree runs then log out. The method
		/// then waits while the Summary text shows and leaves early when the new-premium field
		/// changes.
		/// </summary>
		private string QuickQuotePolicyPage()
		{
			infoBox.Update(browser.SafehWnd(), "Quick Quote Policy Page", LogFileName);
			string idref = "";
			idref = GetPTextByFieldRef("PolicySummary.WrittenPremium");
			idref = CF.GetNumbersAndDecimalOnly(idref);
			if (idref != "0" && idref != wo)
			{
				wo = idref;
				GetCurrentCoverages();
				infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
				if (browser is CyviRix.Automation.AutomateChrome)
				{
					try
					{
						var bro = (CyviRix.Automation.AutomateChrome)browser;
						// A missing policy number field is ignored, and PQ.PolicyId then keeps its
						// earlier value.
						this.PQ.PolicyId = CF.GetNumbersAndDecimalOnly(bro.FindElementByXPath("//p[@fieldref=\"PolicyActionsOutput.PolicyNumber\"]").Text);
					}
					catch { }
				}
				PQ.PremiumText = wo;
				if (handsFree)
				{
					CreateQuote();
					infoBox.Update(browser.SafehWnd(), "Logging out...", LogFileName);
					browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
					if (browser.DialogBoxExist("Message from webpage"))
						browser.CloseDialogNoTitle();

					CF.WaitUsingTicks(1);
					if (browser.Exists) browser.Close();
				}
				else
				{
					// Manual runs are told to adjust the description before CreateQuote runs, and
					// the site is left for the user to close.
					infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
					CreateQuote();
					//Let the user close the site
					infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
				}
			}
			while (browser.ElementByTextExists("Summary", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				string premium = "";
				if (browser is CyviRix.Automation.AutomateChrome)
				{
					try
					{
						var bro = (CyviRix.Automation.AutomateChrome)browser;
						premium = CF.GetNumbersAndDecimalOnly(bro.FindElementByXPath("//p[@fieldref=\"Transactions_UI.NewPremium\"]").Text);
					}
					catch { }
				}
				// A non-zero premium that differs from wo means the quote was adjusted. Breaking
				// returns to scanning, where the summary page is handled again and the new premium
				// recorded.
				if (premium != wo && premium != "0")
				{
					// Adjustment, do not need to close window
					break;
				}
			}
			return "";
		}

		/// <summary>
		/// Shortens the distance to coast to at most four characters and types it back, for example
		/// '12.3456' becomes '12.3'. An empty value or a missing field is left alone. 'Show me' is
		/// clicked again if the message still shows.
		/// </summary>
		private string UpdateMilesToCoast()
		{
			CF.WaitUsingTicks(1);
			var fieldid = GetIdByLabelFor("Distance to Coast (miles)");
			if (!string.IsNullOrEmpty(fieldid))
			{
				String dtoC = browser.TextBoxByIdGetValue(fieldid);
				if (!string.IsNullOrEmpty(dtoC))
				{
					if (dtoC.Length > 4)
					{
						dtoC = dtoC.Substring(0, 4);
					}
					infoBox.Update(browser.SafehWnd(), "Setting Distance To Coast", LogFileName);
					if (browser.TextBoxByIdSetValue(fieldid, dtoC, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
						return "Closed Unexpectedly";
					if (browser.ListItemByTextExists("Distance To Coast"))
						browser.SpanByTextClick("Show me");
				}
			}
			return "";
		}

		/// <summary>
		/// Retries the address check once after the server communication message: it clicks Verify
		/// Address again and waits for the spinner. If the message is still there, valid is
		/// cleared; HandsFree runs then record a zero quote and close, and manual runs wait until
		/// the message goes away. QuickQuotePage checks valid afterwards to stop.
		/// </summary>
		private void BadGatewayError()
		{
			CF.WaitUsingTicks(2);
			// Reclick Verify Address
			infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName);
			if (browser.SpanByTextClick("Verify Address", new string[] { "NoRegEx", "Highlight", "Blur" }) == "NoPage")
				return;

			CF.WaitUsingTicks(1);
			WaitForSpinner();
			CF.WaitUsingTicks(1);
			if (browser.DivByTextExists("The browser was unable to communicate with the server"))
			{
				valid = false;
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Error Verifying Address", LogFileName);
					CreateZeroQuote("Error Verifying Address - The browser was unable to communicate with the server");
					result = "Error";
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Error Verifying Address, resolve or close site to continue.", LogFileName, true);
					while (browser.DivByTextExists("The browser was unable to communicate with the server") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
						CF.WaitUsingTicks(1);
				}
			}
		}

		/// <summary>
		/// Handles the system error page. HandsFree runs put the text of the InformationDiv into a
		/// zero quote and close; manual runs wait until the error text goes away and return
		/// 'Error'.
		/// </summary>
		private string SystemErrorPage()
		{
			// if system error, page probably only has error site in view window
			var div = browser.DivByClassGetText("InformationDiv");
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "A System Error has Occurred", LogFileName);
				CreateZeroQuote("System Error has Occurred - " + div);
				result = "Error";
				browser.Close();
				valid = false;
				return "";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "System Error, resolve or close site to continue.", LogFileName, true);
				while (browser.DivByTextExists("A System Error has Occurred") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
					CF.WaitUsingTicks(1);
				return "Error";
			}
		}
		/// <summary>
		/// Looks for three kinds of problems on Chrome after a save or continue: the invalid-entry
		/// dialog, the ineligibility prompt, and error messages on fields or at the top of the
		/// page. NextText is the button clicked again after a dialog is dismissed. Depending on
		/// what it finds, it retries, repairs the roof shape or the roof deck attachment, or
		/// records a zero quote and clears valid; in manual runs it waits for the user instead. All
		/// exceptions are swallowed.
		/// </summary>
		private void CheckForError(string NextText = "Next")
		{
			try
			{
				var chrome = browser as CyviRix.Automation.AutomateChrome;
				if (chrome != null)
				{
					string pqMessage;
					var elements = chrome._driver.FindElements(By.XPath("//div[text()=\"There is an invalid entry on the page.  Please make any necessary corrections before continuing.\"]"));
					// The account reference is added to zero quotes when the page shows one.
					var accountRef = browser.DivByIdGetText("activeAccountReferenceId");
					if (elements.Count > 0 && elements[0].Displayed)
					{
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
							// button-1005 is the dialog's OK. NextText is then clicked to try
							// again, and the dialog is looked for once more.
							if (browser.LinkByIdClick("button-1005", new string[] { "NoRegEx", "Highlight", "Blur", "RealClick" }) == "NoPage")
								return;
							infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
							if (browser.SpanByTextClick(NextText, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
								return;
							CF.WaitUsingTicks(2);
							browser.WaitForComplete();
							CF.WaitUsingTicks(2);
							elements = chrome._driver.FindElements(By.XPath("//div[text()=\"There is an invalid entry on the page.  Please make any necessary corrections before continuing.\"]"));
							if (elements.Count > 0 && elements[0].Displayed)
							{// check for roof shape and secondary water res
								// The list under 'The following field(s) must be corrected:' names
								// the failing fields; only a Roof Shape entry is repaired, through
								// FillRoofShapeAgain.
								var refData = chrome.FindElementsByText("*", "The following field(s) must be corrected:");
								if (refData.Count > 0)
								{
									try
									{
										var par = chrome.Parent(refData[0], 1, "*");
										var data = par.FindElements(By.XPath(".//li"));
										foreach (var item in data)
										{
											if (item.Text == "Roof Shape")
											{
												FillRoofShapeAgain(NextText);
											}
										}
										// re-check and see if there are any errors left
										elements = chrome._driver.FindElements(By.XPath("//div[text()=\"There is an invalid entry on the page.  Please make any necessary corrections before continuing.\"]"));
										// If the dialog is gone after the repair, the check ends;
										// otherwise the run stops with a zero quote.
										if (elements.Count == 0)
										{
											return;
										}
									}
									catch { } // do nothing, continue executing quote completion
								}
								infoBox.Update(browser.SafehWnd(), "There is an invalid entry on the page.", LogFileName);
								if (!string.IsNullOrWhiteSpace(accountRef))
									CreateZeroQuote("There is an invalid entry on the page.", accountRef);
								else
									CreateZeroQuote("There is an invalid entry on the page.");
								result = "Error";

								//the "webpage says" dialog that pops up when you wait to long is stopping chrome from log out function
								browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });

								if (browser.DialogBoxExist("Message from webpage"))
									browser.CloseDialogNoTitle();
								browser.Close();
								valid = false;
								return;
							}

						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Invalid entry on the page, resolve error or close site to continue.", LogFileName, true);
							// Manual runs wait while the dialog stays displayed.
							while (elements[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
								CF.WaitUsingTicks(1);
						}
					}

					// ineligible ie: wind excluded
					elements = chrome._driver.FindElements(By.XPath("//div[text()=\"The policy is ineligible and will produce a declination? Are you sure?\"]"));
					// The ineligibility prompt lists its reasons as items with the class
					// rateFlag_ineligible; each reason is collected and appended to pqMessages.
					if (elements.Count > 0 && elements[0].Displayed)
					{
						var eligible = chrome._driver.FindElements(By.XPath("//ul[@id=\"justMessages\"]"));
						if (eligible.Count > 0)
						{
							var data = new List<string>();
							var items = eligible[0].FindElements(By.XPath(".//li"));
							foreach (var item in items)
							{
								if (item.GetAttribute("class").Contains("rateFlag_ineligible"))
								{
									data.Add(item.Text);
									pqMessages = pqMessages + item.Text + "\n";
								}
							}
							pqMessage = "Policy ineligible and will produce a declination. Check Messages.";
							// With no listed reason, the zero quote message says none was given
							// instead of pointing to the messages.
							if (data.Count == 0)
							{
								pqMessage = pqMessage.Replace("Check Messages.", "No reason for ineligibility provided on site quote.");
							}
							// windstorm exclusion (x-wind)
							if (!string.IsNullOrWhiteSpace(pqMessages) && pqMessages.ToLower().Contains("policy may not be bound with the excluded windstorm peril"))
							{
								// A windstorm exclusion that cannot be bound is answered No and
								// the application is submitted again, keeping wind coverage, with
								// a note in addDesc; this returns before the zero quote below.
								infoBox.Update(browser.SafehWnd(), "Wind Excluded Not eligible", LogFileName);
								addDesc += "Quote with Wind Coverage, X-Wind not available. ";
								// Click No
								infoBox.Update(browser.SafehWnd(), "Clicked No", LogFileName);
								if (browser.SpanByTextClick("No", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
									return;

								// Click Next again
								infoBox.Update(browser.SafehWnd(), "Clicked Next Button Again", LogFileName);
								if (browser.SpanByTextClick("Complete an Application", new string[] { "NoRegEx", "Highlight", "RealClick" }) == "NoPage")
									return;
								return;

							}
							if (handsFree)
							{
								infoBox.Update(browser.SafehWnd(), "Policy ineligible and will produce a declination", LogFileName);
								if (!string.IsNullOrWhiteSpace(accountRef))
									CreateZeroQuote(pqMessage, accountRef, pqMessages);
								else
									CreateZeroQuote(pqMessage, "", pqMessages);
								result = "Error";

								//the "webpage says" dialog that pops up when you wait to long is stopping chrome from log out function
								browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });

								if (browser.DialogBoxExist("Message from webpage"))
									browser.CloseDialogNoTitle();
								browser.Close();
								valid = false;
								return;
							}
							else
							{
								infoBox.Update(browser.SafehWnd(), "Inegibility errors on the page, resolve or close site to continue.", LogFileName, true);
								if (!string.IsNullOrWhiteSpace(accountRef))
									CreateZeroQuote(pqMessage, accountRef, pqMessages);
								else
									CreateZeroQuote(pqMessage, "", pqMessages);
								while (browser.ListItemByClassExists("rateFlag_ineligible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
									CF.WaitUsingTicks(1);
							}
						}
					}
					// generic error(s) message displayed
					try
					{
						// Field errors: the icon inside each 'field all-shrink' container
						// classifies its message. 'announcement' or 'warning' icons go to
						// reasonsWhyCantBind, and 'alert' icons go to allExceptions. The message
						// for container i is the i-th 'field all-auto' element, so the two lists
						// are paired by position.
						var allExceptions = new List<string>();
						var reasonsWhyCantBind = new List<string>();
						//fieldContainer indicates and area designated to display an error
						var fieldContainer = chrome.FindElementsByXPath(XPathBuilder.Create("field-container", LogFileName, "div", "class"));
						bool bind = true;
						string pqsMessage = "One or more errors occurred, please check messages";
						// If one marked as a field container, continue to give site all the messages
						if (fieldContainer != null && fieldContainer.Any())
						{
							// get the parent node of the first field container, as that has all the 
							// container and error sibling data
							var elementsWithErrors = fieldContainer.FirstOrDefault()
								.FindElements(By
								.XPath(XPathBuilder.Create("field all-shrink", LogFileName, "div", "class")));
							// The error messages are siblings of the containers.  Select them all and loop.
							var errorMessages = chrome.FindElementsByXPath(XPathBuilder.Create("field all-auto", LogFileName, "div", "class"));
							for (int i = 0; i < elementsWithErrors.Count; i++)
							{
								IWebElement errorElement = null;
								try
								{
									// Check if container has an icon and check error type
									errorElement = elementsWithErrors[i].FindElement(By.TagName("i"));
								}
								catch { }
								if (errorElement != null)
								{// check class of error icon
									if (errorElement.GetAttribute("class").Contains("announcement") || errorElement.GetAttribute("class").Contains("warning"))
									{
										reasonsWhyCantBind.Add(errorMessages[i].Text);
									}
									else if (errorElement.GetAttribute("class").Contains("alert"))
									{
										allExceptions.Add(errorMessages[i].Text);
									}
								}
							}
						}
						// If there were other errors not marked with a field-container
						// These are at the top of the page in a list format
						var otherErrorElements = chrome.FindElementsByXPath(XPathBuilder.Create("alert-message", LogFileName, "p", "class"));
						// Top-of-page 'alert-message' paragraphs are added as exceptions; blanks
						// and duplicates are then dropped.
						if (otherErrorElements != null && otherErrorElements.Any())
							allExceptions.AddRange(otherErrorElements.Select(x => x.Text.Trim()));
						allExceptions = allExceptions.Distinct().Where(x => !string.IsNullOrEmpty(x)).ToList();

						if (allExceptions.Any())
						{
							foreach (string exception in allExceptions)
							{
								if (!pqMessages.Contains(exception)) pqMessages = pqMessages + exception + ".\r\n\r\n";
								// A 'not currently accepting new business' message, or an
								// ineligibility message, becomes the zero quote headline instead
								// of the generic text.
								if (exception.Contains("We are not currently accepting new business in") || (exception.Contains("ineligible") && !pqsMessage.Contains(exception)))
									pqsMessage = exception;
							}
						}
						else
						{
							// bind stays true only when at least one exception was found, and that
							// is what triggers the zero quote below; warnings alone only add to
							// pqMessages.
							bind = false;
						}

						if (reasonsWhyCantBind.Any())
						{
							foreach (string reason in reasonsWhyCantBind)
							{
								if (!pqMessages.Contains(reason)) pqMessages = pqMessages + reason + ".\r\n\r\n";
							}
						}

						// The roof deck message is handled once by picking 'Wood Deck - Type II
						// only'. bind is cleared so this round does not end the run, and
						// errorMessageDisplayed stops a second automatic change.
						if (!errorMessageDisplayed)
						{
							if (browser.ParaByTextExists("The Roof Deck Attachment value can only be Wood Deck - Type II only, Metal Deck - Type II or III or Reinforced Concrete Roof Deck for Type II or Type III structures."))
							{
								// Roof Deck Attach - Modify key attributes, Wood Deck - Type II only
								pqMessages += "Roof deck attachment adjusted to Wood Deck - Type II only\r\n";
								infoBox.Update(browser.SafehWnd(), "Roof deck attachment adjusted to Wood Deck - Type II only", LogFileName);
								if (InputSetValueUsingToggle("Wood Deck - Type II only", "DwellingInput.RoofDeckAttachment", new string[] { "NoRegEx", "Highlight", "UseJavaScript", "DispatchChange", "WaitForSpinner" }) == "NoPage")
								{
									return;
								}
								bind = false;
								errorMessageDisplayed = true;
								CF.WaitUsingTicks(2);
							}
						}

						if (bind)
						{
							if (handsFree)
							{
								infoBox.Update(browser.SafehWnd(), "One or more errors occured. Logging out...", LogFileName);
								// write to PQ
								CreateZeroQuote(pqsMessage, "", pqMessages);
								//the "webpage says" dialog that pops up when you wait to long is stopping chrome from log out function
								browser.ButtonByTitleClick("Log Out", new string[] { "HighLight", "NoRegEx", "NoWait" });
								if (browser.DialogBoxExist("Message from webpage"))
									browser.CloseDialogNoTitle();
								infoBox.Update(browser.SafehWnd(), "Closing site", LogFileName);
								CF.WaitUsingTicks(1);
								if (browser.Exists) browser.Close();
								result = "Error";
								valid = false;
								return;
							}
							else
							{
								infoBox.Update(browser.SafehWnd(), "One or more errors occured, resolve or close site to continue.", LogFileName, true);
								// write to PQ
								CreateZeroQuote(pqsMessage, "", pqMessages);
								result = "Error";
								valid = false;
								// Manual runs wait while any alert icon or non-empty alert
								// paragraph remains.
								while ((chrome.FindElementsByXPath(XPathBuilder.Create("field all-shrink", LogFileName, "div", "class"))?.Any(x => x.FindElements(By.XPath(".//i[contains(@class,\"alert\")]")).Any()) == true
									|| chrome.FindElementsByXPath(XPathBuilder.Create("alert-message", LogFileName, "p", "class"))?.Any(x => !string.IsNullOrEmpty(x.Text.Trim())) == true)
									&& !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
									CF.WaitUsingTicks(1);
							}
						}
					}
					catch { }
				}
			}
			catch { }
		}

		/// <summary>
		/// Repairs the roof shape and secondary water resistance after the invalid-entry dialog
		/// named Roof Shape, then clicks the dialog's OK and NextText again. The roof shape box is
		/// found by its label; the water resistance box is found by fieldref and confirmed with
		/// DownAndEnter.
		/// </summary>
		private void FillRoofShapeAgain(string NextText = "Next")
		{
			// Reset Roof Shape
			var fieldid = GetIdByLabelFor("Roof Shape*");
			if (!string.IsNullOrWhiteSpace(fieldid))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
				if (browser.TextBoxByIdSetValue(fieldid, roofShape, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
					return;
			}

			var swrFieldId = GetTextFieldIdByFieldRef("DwellingInput.SecondaryWaterResistance");
			infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
			if (browser.TextBoxByIdSetValue(swrFieldId, secondaryWaterResistance, new string[] { "NoRegEx", "Highlight", "NoBlur", "DownAndEnter" }) == "NoPage")
				return;
			CF.WaitUsingTicks(2);

			// If water resistance does not read back, the note is appended, water damage coverage
			// becomes Basic, and the same value is typed once more.
			if (browser.TextBoxByIdGetValue(swrFieldId) != secondaryWaterResistance)
			{
				pqMessages = pqMessages + "Changing Secondary Water Resistance from " + secondaryWaterResistance + " to Unknown.";
				waterDamageCoverage = "Basic";
				if (browser.TextBoxByIdSetValue(swrFieldId, secondaryWaterResistance, new string[] { "NoRegEx", "Highlight", "NoBlur", "NoTab" }) == "NoPage")
					return;
			}
			infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
			if (browser.LinkByIdClick("button-1005", new string[] { "NoRegEx", "Highlight", "Blur", "RealClick" }) == "NoPage")
				return;
			infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
			if (browser.SpanByTextClick(NextText, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
				return;
			CF.WaitUsingTicks(1);
		}
		/// <summary>
		/// Fills PQ coverage amounts from the summary's read-only paragraphs, opening the Coverage
		/// Summary tab first when it is shown. HO4 and HO6 read personal property from a separate
		/// fieldref. The deductibles come from the values QuickQuotePage read back, formatted
		/// through DeductibleFormatter.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			if (browser.ElementByTextExists("Coverage Summary & Additional Interest"))
			{
				infoBox.Update(browser.SafehWnd(), "Clicking Coverage Summary //& Additional Interest", LogFileName);
				if (browser.ElementByTextClick("Coverage Summary & Additional Interest", new string[] { "NoRegEx" }) == "NoPage")
					return;
			}
			var fieldid = "Policy.CoverageALimit";
			PQ.CoverageA = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));

			fieldid = "Policy.OtherStructureLimit";
			PQ.CoverageB = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));

			if (HO4 || HO6) fieldid = "Policy.PersonalPropertyLimitHO46";
			else fieldid = "Policy.PersonalPropertyLimit";
			PQ.CoverageC = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));

			fieldid = "Policy.LossOfUseLimit";
			PQ.CoverageD = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));

			fieldid = "Policy.PersonalLiabilityLimit";
			PQ.CoverageE = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));

			fieldid = "Policy.MedicalPaymentsLimit";
			PQ.CoverageF = CF.GetNumbersOnly(GetPTextByFieldRef(fieldid));
			PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
			PQ.AllOtherPerils = pqAOPDeductible;
			PQ.HurricaneDeductible = pqHurricaneDeductible;
			// format for error popup
			PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}
		/// <summary>
		/// The override does nothing for this carrier.
		/// </summary>
		protected override void GetDefaults()
		{
		}
		/// <summary>
		/// Turns ho and client values into the site's option texts and stores them in the fields
		/// the page handlers use, adding notes to pqMessages and addDesc along the way. GetFormType
		/// runs first because it sets the form flags that many translators below branch on. Flood
		/// policy, claims and previous address data come from the front-door client. It always
		/// returns true.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			coverageFormType = GetFormType(ho.FormType);
			coverageFormType2 = GetFormType2(ho.FormType);
			// Reset for each run, so the roof deck correction in CheckForError can happen once for
			// this quote.
			errorMessageDisplayed = false;

			pqMessages = pqMessages + "An assumed credit and insurance score is used for the premium returned. Premium is subject to change once reports are run." + System.Environment.NewLine;

			// A new purchase never sets the flag; otherwise the 30-day limit is measured by
			// CF.GetDaysDifferenceBetweenDates from the effective date to the prior policy's
			// expiration date.
			priorInsuranceDecline = false;
			// If no prior expiration date, and prior insurance = no - decline
			if (ho.CurrentlyInsured == "No" && ho.NewPurchase != "Yes")
			{
				if (string.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate))
					priorInsuranceDecline = true;
				else
				{
					if (CF.GetDaysDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PropertyCurrentPolicyExpDate) > 30) priorInsuranceDecline = true;
				}
			}
			// Set site minimum, if QR max is under site minimum change QR effective date to the 60 days max.
			// This will not affect the QR data as this data is just set for the site
			propertyPolicyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, this.LogFileName);
			if (CF.GetDaysDifferenceFromDate(propertyPolicyEffectiveDate) > 60)
			{
				propertyPolicyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
			} // End of site effective dates
			// Mixed masonry-frame becomes 'ALL'; any other construction type is upper-cased.
			if (ho.ConstructionType == "Mixed Masonry-Frame") homeConstruction2 = "ALL";
			else homeConstruction2 = ho.ConstructionType.ToUpper();
			// Zip codes longer than five characters keep only the first five, for example
			// '33101-1234' gives '33101'.
			if (ho.Zip.Length > 5) zipCode = ho.Zip.Substring(0, 5);
			else zipCode = ho.Zip;
			// Double spaces left after removing special characters are deleted, not reduced to
			// one, for example 'Apt  4' gives 'Apt4'.
			address2 = CF.RemoveSpecialCharacters(ho.Address2).Replace("  ", "");
			homeStories = GetStories(ho.Stories);
			floor = CF.GetNumbersOnly(ho.Floor);
			// A floor that reduces to '0' is sent as '1'.
			if (floor == "0") floor = "1";
			if (!string.IsNullOrEmpty(ho.UnitsInBuilding))
				units = CF.ConvertStringToInteger(ho.UnitsInBuilding) > 5 ? "5+" : "1-4";
			homeFamilies = GetNumberOfFamilies(ho.Families);
			if (!string.IsNullOrWhiteSpace(ho.FloodZone)) floodZone = GetFloodZone(ho.FloodZone);
			floodPolicyInEffect = "No";
			// Flood policy data comes from the front-door client. It counts as in effect only when
			// the carrier name, expiration date and building limit are all present. The policy
			// number is always sent as 'Unknown', and lookup errors are ignored, which leaves
			// 'No'.
			if (ho.FloodPolicy)
			{
				try
				{
					var floodPolicy = CyviRix.EllaNia.QRFrontDoorClient.GetFloodById(client.Id);
					if (floodPolicy != null)
					{
						floodPolicyCarrierName = floodPolicy.FloodCarrier;
						floodPolicyPolicyNumber = "Unknown";
						floodPolicyDwellingLimit = CF.GetNumbersOnly(floodPolicy.BuildingCoverage);
						floodPolicyContentsLimit = CF.GetNumbersOnly(floodPolicy.ContentsCoverage);
						floodPolicyEffectiveDate = floodPolicy.FloodExpirationDate;
					}
					// requirement for YES in-effect data
					if (!string.IsNullOrWhiteSpace(floodPolicyCarrierName) && !string.IsNullOrWhiteSpace(floodPolicyEffectiveDate) && !string.IsNullOrWhiteSpace(floodPolicyDwellingLimit))
					{
						floodPolicyInEffect = "Yes";
						// A flood carrier name that contains the carrier's own name also marks the
						// policy as written with it.
						if (floodPolicyCarrierName.ToLower().Contains("safepoint")) floodPolicyWithSafepoint = "Yes";
					}
				}
				catch { }
			}

			homeStructureType = GetStructureType(ho.StructureType, ho.FormType);
			homeConstruction = GetConstruction(ho.Construction);
			foundationType = GetFoundation(ho.FoundationType);
			sidingType = GetSidingType(ho.Construction);
			primaryHeating = GetPrimaryHeatSource(ho.PrimaryHeatSource);
			homeRoofMaterial = GetRoofMaterial(ho.RoofMaterial);
			roofShape = GetRoofShape(ho.RoofShape);
			terrain = GetTerrainExposure(ho.Terrain);
			plumbingType = GetPlumbingType(ho.PlumbingType);
			electricalType = GetElectricType(ho.ElectricalType);
			wiringType = GetWiringType(ho.ElectricalType);
			// With a wind mitigation form, the roof and opening answers come from the form.
			// Without one, homes passing CF.IsHomeSameOrNewerThanYear for the threshold year get
			// the newer-code values, and older homes get the non-code values with several answers
			// set to N/A.
			if (ho.HaveWindMitForm) windMitCredit = "Yes";
			else windMitCredit = "No";
			if (ho.HaveWindMitForm)
			{
				// For example, a covering of 'Reinf Concrete Roof Deck' translates to the deck
				// text, which is then replaced by 'FBC Equivalent'.
				if (ho.RoofDeckAttachment == "Reinforced Concrete Roof Deck")
				{//site only takes Roof Cover with Reinforced Concrete Roof Deck not normal values, if that's what we build with...
					roofCover = GetRoofCovering(ho.RoofCovering);
					if (roofCover == "Reinforced Concrete Roof Deck") roofCover = "FBC Equivalent";
					roofWallAttachment = "N/A";
				}
				else
				{
					roofCover = GetRoofCovering(ho.RoofCovering);
					roofWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
				}
				openingProtection = GetOpeningProtection(ho.OpeningProtection);
				roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
				secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
			}
			else
			{
				if (CF.IsHomeSameOrNewerThanYear(ho.YearBuilt, 2002))
				{
					roofCover = "FBC Equivalent";
					roofWallAttachment = "Toe Nails";
					secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
					roofDeckAttachment = "A - 6d @ 6''/12''";
				}
				else
				{
					roofCover = "Non FBC Equivalent";
					roofWallAttachment = "N/A";
					secondaryWaterResistance = "No";
					roofDeckAttachment = "N/A";
				}
				openingProtection = "Unknown";
			}
			windSpeedLocation = GetWindSpeed(ho.WindSpeedDesign);
			windSpeedDesign = GetWindDesign(ho.WindSpeedDesign);
			numberOfStories = CF.RoundUpToNextWholeNumber(ho.Stories);
			coverageA = CF.GetNumbersOnly(ho.CoverageA);
			// HO-3 Coverage A below 250000 is raised to 250000, for example 180000 becomes 250000;
			// Convert.ToInt32 throws when the digits exceed the int range.
			if (!string.IsNullOrEmpty(coverageA) && Convert.ToInt32(coverageA) < 250000 && ho.FormType.Contains("HO-3"))
			{
				coverageA = "250000";
			}
			// The condo structure check comes before the form check; HO4 is contents only, and
			// every other case is dwelling only.
			if (ho.StructureType == "Condo")
				coverageAType = "Condo";
			else if (coverageFormType == "HO4")
				coverageAType = "Tenant Contents Only";
			else
				coverageAType = "Dwelling Only";
			// Coverage C minimums are 25000 for HO4 and 15000 for HO6, and each raise is noted in
			// addDesc, for example HO6 with 10000 becomes 15000.
			coverageC = ho.CoverageC.Replace("$", "").Replace(",", "");
			if (coverageFormType == "HO4")
			{//minimum of 25
				if (CF.ConvertStringToInteger(coverageC) < 25000)
				{
					coverageC = "25000";
					addDesc = addDesc + "Coverage C updated to site minimum of $25k";
				}
			}
			else if (coverageFormType == "HO6")
			{//minimum of 15
				if (CF.ConvertStringToInteger(coverageC) < 15000)
				{
					coverageC = "15000";
					addDesc = addDesc + "Coverage C updated to site minimum of $15k";
				}
			}

			if (ho.CoverageBPercent == "Custom")
				covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
			else
				covBPct = ho.CoverageBPercent;
			coverageBPct = GetCoverageBPct(covBPct);
			if (ho.CoverageCPercent == "Custom")
				covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
			else
				covCPct = ho.CoverageCPercent;
			// The Coverage C option depends on replacement cost on contents; with it, the site's
			// lowest percentage is 40%.
			coverageCPercentage = GetCoverageCPercentage(covCPct, ho.OptionalPersonalPropertyReplacementCost);
			coverageE = GetCoverageE(ho.CoverageE);
			coverageF = GetCoverageF(ho.CoverageF);
			// HO4 medical payments follow the liability limit and replace GetCoverageF's result:
			// $100,000 gives 1,000, $500,000 gives 5,000, and any other limit 2,500.
			if (HO4)
			{
				if (coverageE == "$100,000") coverageF = "1,000";
				else if (coverageE == "$500,000") coverageF = "5,000";
				else coverageF = "2,500";
			}

			hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, coverageFormType);
			aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

			// Polybutylene plumbing forces Basic water damage coverage, just as a requested
			// exclusion does.
			waterDamageCoverage = (ho.WaterDamageExclusion || plumbingType == "Polybutylene") ? "Basic" : "Broad & Managed Repair";

			// DP3 fields
			if (DP3)
			{
				fireStation = GetFireStation(ho.FireStation);
			}

			hydrantDistance = GetHydrantDistance(ho.FireHydrant);
			gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
			burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
			fireAlarm = GetFireAlarm(ho.FireAlarm);
			sprinklers = GetSprinklers(ho.Sprinklers);
			unitsInFireDivision = CF.GetNumbersOnly(ho.UnitsInFirewall);
			if (unitsInFireDivision == "0") unitsInFireDivision = "1";
			// HO4 is always a tenant-occupied rental use; other forms translate ho.UsageType, and
			// ask for a rental term only for 'Rental'.
			if (HO4)
			{
				homeUsageType = "Rented to Tenant";
				occupancy = "Tenant Occupied";
			}
			else
			{
				occupancy = GetOccupancy(ho.UsageType);
				homeUsageType = GetUsageType(ho.UsageType);
				if (homeUsageType == "Rental")
				{
					rentalTerm = GetRentalTerm(ho.underwriting.RentalTerm);
				}
			}
			clientTitle = GetTitle(client.NamePrefix);
			clientSuffix = GetSuffix(client.NameSuffix);
			entity = GetEntityType(client.EntityType);
			maritalStatus = GetMaritalStatus(client.MaritalStatus);
			maritalStatus2 = GetMaritalStatus(client.CoApplicantMaritalStatus);
			coAppRelation = GetRelationshipToInsured(client.CoApplicantRelationship);
			pool = GetPoolType(ho.Pool);
			propertyAddress = ho.Address;
			propertyAddress2 = ho.Address2;
			propertyCity = ho.City;
			propertyState = ho.State;
			propertyZip = ho.Zip;
			propertyCounty = ho.County;
			propertyPurchaseDate = CF.DateWithSlash224(ho.PurchaseDate);
			// Only a business or daycare on the premises answers Yes; a blank answer is turned
			// into No further down.
			if (ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare") bussinessOnPremises = "Yes";
			smokeDetectors = "Yes";

			// Each underwriting answer is only ever set to Yes here; anything still blank
			// afterwards becomes No, so a missing underwriting object leaves them all No.
			if (ho.underwriting != null)
			{   // check Responses in belmero entry page header. This is the only UW Question on the site, to get smooth underwriting these must be Reported accurately
				if (ho.underwriting.CircuitBreakerType) circuitBreaker = "Yes";
				if (ho.underwriting.DomesticEmployee) residenceEmployees = "Yes";
				if (ho.underwriting.ForSale) houseForSale = "Yes";
				if (ho.underwriting.InsuranceCanceled) canceledCoverage = "Yes";
				if (ho.underwriting.SinkholeActivity) sinkholeActivity = "Yes";
				if (ho.underwriting.ExoticAnimals || ho.underwriting.FarmAnimals) exoticOrFarmAnimals = "Yes";
				if (ho.underwriting.DogWithBiteHistory) biteHistory = "Yes";
				else biteHistory = "No";
				if (ho.DogLiability) breed = GetDogBreed(ho.underwriting.DogBreeds ?? "");
				// Pit bull, wolf or Staffordshire breeds, a bite history, or a vicious dog set the
				// prohibited animal answer to Yes.
				if ((!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds) &&
				   (ho.underwriting.DogBreeds.Contains("Pit Bull")
				|| ho.underwriting.DogBreeds.Contains("Wolf")
				|| ho.underwriting.DogBreeds.Contains("Staffordshire Bull Terrier")))
				|| ho.underwriting.DogWithBiteHistory
				|| ho.underwriting.ViciousDog)
				{
					prohibitedAnimal = "Yes";
				}
				if (ho.underwriting.Trampoline) trampoline = "Yes";
				if (ho.underwriting.SkateboardRamp) skateboardRamp = "Yes";
				if (ho.underwriting.Foreclosure) foreclosure = "Yes";
				if (ho.underwriting.Deadbolts) deadbolts = "Yes";
                // A corporation, trust, LLC or INC entity means the property is held in a business
                // name.
                if (client.EntityType == "Corporation" || client.EntityType == "Trust" || client.EntityType == "LLC" || client.EntityType == "INC")
                    inNameOfABusiness = "Yes";
				if (ho.underwriting.Conviction) insuranceFraud = "Yes";
				if (ho.underwriting.MoreThan5Acres) fiveOrMoreAcres = "Yes";
				if (ho.underwriting.PropertyConverted) converted = "Yes";
			}
			if (string.IsNullOrWhiteSpace(bussinessOnPremises)) bussinessOnPremises = "No";
			if (string.IsNullOrWhiteSpace(circuitBreaker)) circuitBreaker = "No";
			if (string.IsNullOrWhiteSpace(residenceEmployees)) residenceEmployees = "No";
			if (string.IsNullOrWhiteSpace(houseForSale)) houseForSale = "No";
			if (string.IsNullOrWhiteSpace(canceledCoverage)) canceledCoverage = "No";
			if (string.IsNullOrWhiteSpace(sinkholeActivity)) sinkholeActivity = "No";
			if (string.IsNullOrWhiteSpace(exoticOrFarmAnimals)) exoticOrFarmAnimals = "No";
			if (string.IsNullOrWhiteSpace(prohibitedAnimal)) prohibitedAnimal = "No";
			if (string.IsNullOrWhiteSpace(trampoline)) trampoline = "No";
			if (string.IsNullOrWhiteSpace(skateboardRamp)) skateboardRamp = "No";
			if (string.IsNullOrWhiteSpace(foreclosure)) foreclosure = "No";
			if (string.IsNullOrWhiteSpace(deadbolts)) deadbolts = "No";
			if (string.IsNullOrWhiteSpace(inNameOfABusiness)) inNameOfABusiness = "No";
			if (string.IsNullOrWhiteSpace(insuranceFraud)) insuranceFraud = "No";
			if (string.IsNullOrWhiteSpace(fiveOrMoreAcres)) fiveOrMoreAcres = "No";
			if (string.IsNullOrWhiteSpace(converted)) converted = "No";

			// ramps combines the skateboard ramp and trampoline answers; exoticOrDangerousAnimals
			// combines exotic or farm animals with the prohibited animal answer.
			ramps = (CF.GetBoolFromString(skateboardRamp, "Yes") || CF.GetBoolFromString(trampoline, "Yes")) ? "Yes" : "No";
			exoticOrDangerousAnimals = (CF.GetBoolFromString(exoticOrFarmAnimals, "Yes") || CF.GetBoolFromString(prohibitedAnimal, "Yes")) ? "Yes" : "No";

			if (ho.UnderConstruction || ho.UnderRenovation) renovationOrConstruction = "Yes";
			else renovationOrConstruction = "No";
			// There is no permanent heat source only when both the primary heat source and the
			// fireplaces are 'None'.
			if (ho.PrimaryHeatSource == "None" && ho.Fireplaces == "None") permanentHeatSource = "No";
			else permanentHeatSource = "Yes";
			//All PV need to be changed but set it here
			if (propertyCity.ToUpper().Contains("PEMBROKE PNES")) propertyCity = "PEMBROKE PINES";
			// Two known misspelled city names are corrected before the address is used.
			if (propertyCity.ToUpper() == "N FT MYERS") propertyCity = "NORTH FORT MYERS";
			// The phone number is the first non-empty one of home, alternate and cell, reduced to
			// digits.
			if (!string.IsNullOrEmpty(client.PhoneNumber)) phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
			else if (!string.IsNullOrEmpty(client.PhoneNumberAlt)) phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
			else if (!string.IsNullOrEmpty(client.PhoneCell)) phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
			if (!string.IsNullOrEmpty(client.DateOfBirth)) dateOfBirth = CF.DateWithSlash224(client.DateOfBirth);
			emailAddress = CF.GetValidEMail(client.EmailAddress);
			policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, this.LogFileName);
			homeYearBuilt = ho.YearBuilt;
			try
			{
				// Years that are not numeric, or too large, leave yearBuilt at 0.
				yearBuilt = Convert.ToInt16(CF.GetNumbersOnly(ho.YearBuilt));
			}
			catch
			{ }
			// The roof year falls back to the year built; the heating, electrical and plumbing
			// years are kept only when they are later than the year built.
			if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && ho.UpdateRoofYear != ho.YearBuilt) updateRoofYear = ho.UpdateRoofYear;
			else updateRoofYear = ho.YearBuilt;
			if (!string.IsNullOrEmpty(ho.UpdateHeatingYear) && CF.ConvertStringToInteger(ho.UpdateHeatingYear) > CF.ConvertStringToInteger(ho.YearBuilt))
				updateHeatingYear = ho.UpdateHeatingYear;
			if (!string.IsNullOrEmpty(ho.UpdateElectricalYear) && CF.ConvertStringToInteger(ho.UpdateElectricalYear) > CF.ConvertStringToInteger(ho.YearBuilt))
				updateElectricalYear = ho.UpdateElectricalYear;
			if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && CF.ConvertStringToInteger(ho.UpdatePlumbingYear) > CF.ConvertStringToInteger(ho.YearBuilt))
				updatePlumbingYear = ho.UpdatePlumbingYear;
			if (ho.OptionalPersonalPropertyReplacementCost) pprc = "Yes";
			else pprc = "No";
			if (ho.PoolFence || ho.PoolScreenedEnclosure) poolFenced = "Yes";
			else poolFenced = "No";
			if (ho.PoolDivingboardSlide)
			{
				poolSlide = "Yes";
				divingBoard = "Yes";
			}
			else
			{
				poolSlide = "No";
				divingBoard = "No";
			}
			// Screen coverage comes from CF.GetScreenedEnclosureAmount. A real limit gets a '$'
			// prefix on Chrome, or on DP3 when its digits are not zero. For example '$10,000'
			// becomes '10,000', then '$10,000' again to match the option text.
			screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
			if (screenCoverage != "No Coverage" && (browser is CyviRix.Automation.AutomateChrome || (this.DP3 && CF.GetNumbersOnly(screenCoverage) != "0")))
			{
				screenCoverage = "$" + screenCoverage;
			}
			// Any screen limit describes the structure as a screen enclosure; no coverage gives
			// 'None'.
			if (screenCoverage != "No Coverage") screenCarport = "Screen Enclosure";
			else screenCarport = "None";
			// Sinkhole is always quoted without coverage; a request only adds the underwriting
			// note.
			sinkholeCoverage = "No";
			if (ho.SinkholeCoverage) // sinkhole isn't always created with a "Require"
			{
				pqMessages += "Requests for Sinkhole coverage must be reviewed by Underwriting and added after issuance.\n";
			}
			if (ho.WaterBackup) waterBackup = "Yes";
			else waterBackup = "No";
			if (ho.PersonalInjuryCoverage) personalInjury = "Yes";
			else personalInjury = "No";
			if (ho.IdentityTheft) idTheft = "Yes";
			else idTheft = "No";
			if (ho.EquipmentBreakdown) equipmentBreakdown = "Yes";
			else equipmentBreakdown = "No";
			roofLossSettlement = GetRoofLossSettlement(ho.RoofLossSettlement);
			if (!string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) currentCarrierVal = "Yes";
			else currentCarrierVal = "No";
			lossAssessment = GetLossAssessment(ho.LossAssessment);
			ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
			fungusMold = GetFungusMold(ho.FungusMold);
			fungusMold2 = GetFungusMold2(ho.FungusMold);
			if (ho.IncreaseReplacementCostOnDwelling) increasedReplacementCost = "Yes";
			else increasedReplacementCost = "No";
			if (ho.DogLiability) dogLiability = "Yes";
			else dogLiability = "No";
			floodLoss = "No";
			// Flood loss is Yes when any claim for the lead has the detail 'Flood'; claims are
			// fetched only when ho.Claims is 'Yes'.
			if (ho.Claims == "Yes")
			{
				var claims = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
				if (claims.Count > 0)
				{
					foreach (var claim in claims)
					{
						if (claim.ClaimDetail == "Flood")
						{
							floodLoss = "Yes";
						}
					}
				}

			}
			county = ho.County.ToUpper();

			protectionClass = GetProtectionClass(ho.ProtectionClass);
			// When no phone number was found, HandsFree runs use a fixed placeholder of ten fives.
			if (handsFree)
			{//must be set to something or it doesn't match
				if (string.IsNullOrEmpty(phoneNumber)) phoneNumber = "5555555555";
			}
			// rentalToOthers depends on the usage type alone.
			monthsUnoccupied = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);
			rentalToOthers = ho.UsageType == "Rental" ? "Yes" : "No";

			// Ownership is measured as the days since purchase divided by 365. Below the limit, a
			// previous address is looked up to fill the prior address fields and the years at
			// address.
			if (!(CF.GetDaysDifferenceFromDate(ho.PurchaseDate) / 365 > 5)) // Less then 5 years ownership
			{
				var prevAddress = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
				if (prevAddress != null && !string.IsNullOrEmpty(prevAddress.Address))
				{
					priorAddress = prevAddress.Address;
					priorAddress2 = prevAddress.Address2;
					priorCity = prevAddress.City;
					priorState = prevAddress.State;
					priorZip = prevAddress.Zip;
					if (!string.IsNullOrWhiteSpace(prevAddress.LastMonth) && !string.IsNullOrWhiteSpace(prevAddress.LastYear))
					{
						// The prior occupancy date is built from the last month and year lived
						// there, as month/01/year, and then bucketed by GetYearsAtAddress.
						priorOccupancyDate = prevAddress.LastMonth + "/01/" + prevAddress.LastYear;
						yearsAtAddress = GetYearsAtAddress(priorOccupancyDate);
					}
					else if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
					{
						priorOccupancyDate = ho.PurchaseDate;
						yearsAtAddress = GetYearsAtAddress(priorOccupancyDate);
					}
					else
					{
						//let carrier handle this
						priorAddress = "";
						// Without any date, the prior address is blanked and the five-or-more
						// answer is used.
						yearsAtAddress = "5 or More";
					}
				}
			}
			// The years at the prior address mirror the years at the current one so that both add
			// up to five, for example '2' here gives '3' there; '5 or More' leaves the prior
			// answer blank.
			if (string.IsNullOrWhiteSpace(yearsAtAddress)) yearsAtAddress = "5 or More";
			if (yearsAtAddress == "4") yearsAtPriorAddress = "1 or Less";
			if (yearsAtAddress == "3") yearsAtPriorAddress = "2";
			if (yearsAtAddress == "2") yearsAtPriorAddress = "3";
			if (yearsAtAddress == "1 or Less") yearsAtPriorAddress = "4";
			return true;
		}

		/// <summary>
		/// Actual cash value answers Yes; replacement cost and any other value answer No.
		/// </summary>
		private string GetRoofLossSettlement(string Submitted)
		{
			switch (Submitted)
			{
				case "Actual Cash Value":
					return "Yes";
				case "Replacement Cost":
					return "No";
				default:
					return "No";
			}
		}
		/// <summary>
		/// Buckets the months since occupancyDate into the site's answer: up to 12 months gives '1
		/// or Less', up to 24 gives '2', 36 gives '3', 48 gives '4', and more gives '5 or More'.
		/// For example, 30 months gives '3'. A blank date or a failed calculation also gives '5 or
		/// More'.
		/// </summary>
		private string GetYearsAtAddress(string occupancyDate)
		{
			if (string.IsNullOrWhiteSpace(occupancyDate))
			{
				return "5 or More";
			}
			else
			{
				try
				{
					var totalNumMonths = CF.GetMonthsDifferenceFromDate(occupancyDate);
					if (totalNumMonths <= 12) return "1 or Less";
					if (totalNumMonths <= 24) return "2";
					if (totalNumMonths <= 36) return "3";
					if (totalNumMonths <= 48) return "4";
					return "5 or More";
				}
				catch
				{ }
				return "5 or More";
			}
		}
		/// <summary>
		/// Known flood zones pass through. Other values containing 'A' keep their text when their
		/// number is 1 to 17 and become 'A' otherwise. Values containing 'V' keep their text for 10
		/// to 21 and become 'V' otherwise, and anything else becomes 'X'. For example 'A12' stays,
		/// while 'A30' becomes 'A' and 'V5' becomes 'V'. The caller passes only non-blank zones.
		/// </summary>
		private string GetFloodZone(string Submitted)
		{
			switch (Submitted)
			{
				case "A": return Submitted;
				case "AE": return Submitted;
				case "AH": return Submitted;
				case "AO": return Submitted;
				case "B": return Submitted;
				case "C": return Submitted;
				case "D": return Submitted;
				case "V": return Submitted;
				case "VE": return Submitted;
				case "X": return Submitted;
				default:
					if (Submitted.Contains("A"))
					{
						var num = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
						if (num == 0) return "A";
						else if (num <= 17) return Submitted;
						else return "A";
					}
					else if (Submitted.Contains("V"))
					{
						var num = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
						if (num == 0) return "V";
						else if (num >= 10 && num <= 21) return Submitted;
						else return "V";
					}
					else
					{
						return "X";
					}
			}
		}

		/// <summary>
		/// Low or blank requests get the site minimum, $2,000 for HO6 and $1,000 otherwise; $2,000
		/// to $5,000 round up to $5,000, and $10,000 to $25,000 map to $10,000.
		/// </summary>
		private string GetLossAssessment(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "$0":
				case "$1,000":
					if (HO6)
						return "$2,000";
					else
						return "$1,000";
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
					return "$1,000";
			}
		}
		/// <summary>
		/// Exterior wall type from the construction answer. Mixed construction calls this method
		/// again on the frame part for 50/50 and 67/33, and on the masonry part for 75/25; unlisted
		/// values give None.
		/// </summary>
		private string GetSidingType(string Submitted)
		{
			switch (Submitted)
			{
				case "Concrete Block":
					return "None";
				case "Concrete Block - Stucco":
					return "Stucco";
				case "Solid Brick":
				case "Solid Stone":
					return "Brick/Concrete/Stone Veneer";
				case "Superior":
					return "None";
				case "Frame":
					return "None";
				case "Frame - Stucco":
					return "Stucco";
				case "Aluminum Siding":
					return "Aluminum/Metal";
				case "Vinyl Siding":
					return "Vinyl Siding";
				case "Wood Siding":
					return "Wood Siding/Clapboard";
				case "Hardiplank Siding":
					return "Hardieplank/Hardiepanel";
				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					return "Brick/Concrete/Stone Veneer";
				case "Logs":
					return "Other";
				case "Asbestos":
					return "Asbestos";
				case "Masonry 50% - Frame 50%":
				case "Masonry 67% - Frame 33%":
					return GetSidingType(ho.FrameConstruction);
				case "Masonry 75% - Frame 25%":
					return GetSidingType(ho.MasonryConstruction);
				default:
					return "None";
			}
		}

		/// <summary>
		/// Fire station distance as the site's answer: within five miles or blank gives '3', more
		/// than five miles gives '6'.
		/// </summary>
		private string GetFireStation(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Within 5 Miles":
					return "3";
				case "More than 5 Miles":
					return "6";
				default:
					return "3";
			}
		}
		/// <summary>
		/// Turns months the owner lives there into months unoccupied. A number from 0 to 12 gives
		/// 12 minus it, for example '3' gives '9'; the range answers give 0, 4 or 9, and anything
		/// else gives 0.
		/// </summary>
		private string GetMonthsOwnerOccupied(string Submitted)
		{
			switch (Submitted)
			{
				case "0":
				case "1":
				case "2":
				case "3":
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				case "11":
				case "12":
					return (12 - CF.ConvertStringToInteger(Submitted)).ToString();
				case "9 months or more":
					return "0";
				case "4 - 8 months":
					return "4";
				case "0 - 3 months":
					return "9";
				default:
					return "0";
			}
		}
		/// <summary>
		/// Drops the leading '$' from the supported limits; any other amount means no screen
		/// coverage.
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			switch (Submitted)
			{
				case "$5,000":
					return "5,000";
				case "$10,000":
					return "10,000";
				case "$15,000":
					return "15,000";
				case "$20,000":
					return "20,000";
				case "$25,000":
					return "25,000";
				case "$30,000":
					return "30,000";
				case "$40,000":
					return "40,000";
				case "$50,000":
					return "50,000";
				default:
					return "No Coverage";
			}
		}
		/// <summary>
		/// A blank request means no ordinance coverage and adds the rejection form note; 10% is
		/// raised to 25%, and other values pass through.
		/// </summary>
		private string GetOrdinanceOrLaw(string Submitted)
		{
			switch (Submitted)
			{
				case "":
					pqMessages = pqMessages + "A selection of None for Ordinance or Law Coverage requires completion of the MIE OLN rejection form." + "\r\n";
					return "None";
				case "10%":
				case "25%":
					return "25%";
				case "50%":
					return "50%";
				default:
					return Submitted;
			}
		}
		/// <summary>
		/// Section 1 fungi limit: a single space, $0 or any unlisted value gives $10,000.
		/// </summary>
		private static string GetFungusMold(string Submitted)
		{
			switch (Submitted)
			{
				case " ":
				case "$0":
				case "$10,000":
					return "$10,000";
				case "$25,000":
					return "$25,000";
				case "$50,000":
					return "$50,000";
				default:
					return "$10,000";
			}
		}
		/// <summary>
		/// The section 2 limit sits one step above section 1: $50,000 for requests up to $25,000
		/// and $100,000 for $50,000.
		/// </summary>
		private static string GetFungusMold2(string Submitted)
		{
			switch (Submitted)
			{
				case " ":
				case "$0":
				case "$10,000":
				case "$25,000":
					return "$50,000";
				case "$50,000":
					return "$100,000";
				default:
					return "$50,000";
			}
		}
		/// <summary>
		/// Other structures percentage with a floor of 2%, so excluded or 1% become 2%; unlisted
		/// values also become 2%.
		/// </summary>
		private string GetCoverageBPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded":
				case "1%":
				case "2%":
					return "2%";
				case "5%":
					return "5%";
				case "10%":
					return "10%";
				case "15%":
					return "15%";
				case "20%":
					return "20%";
				default:
					return "2%";
			}
		}
		/// <summary>
		/// With replacement cost on contents the lowest allowed percentage is 40%, so 0% to 40% all
		/// give 40%. Without it, 0% stays 0% and 20% is raised to 25%. Unlisted values give 50% in
		/// both cases.
		/// </summary>
		private string GetCoverageCPercentage(string Submitted, bool PPRC)
		{
			if (PPRC)
			{
				switch (Submitted)
				{
					case "0% - Excluded":
					case "20%":
					case "25%":
					case "30%":
					case "35%":
					case "40%":
						return "40%";
					case "45%":
						return "45%";
					case "50%":
						return "50%";
					case "55%":
						return "55%";
					case "60%":
						return "60%";
					case "65%":
						return "65%";
					case "70%":
						return "70%";
					case "75%":
						return "75%";
					default:
						return "50%";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "0% - Excluded":
						return "0%";
					case "20%":
					case "25%":
						return "25%";
					case "30%":
						return "30%";
					case "35%":
						return "35%";
					case "40%":
						return "40%";
					case "45%":
						return "45%";
					case "50%":
						return "50%";
					case "55%":
						return "55%";
					case "60%":
						return "60%";
					case "65%":
						return "65%";
					case "70%":
						return "70%";
					case "75%":
						return "75%";
					default:
						return "50%";
				}
			}
		}
		/// <summary>
		/// Any in-ground size, attached or detached, is 'In-ground'; above ground either way is
		/// 'Above Ground'.
		/// </summary>
		private string GetPoolType(string Submitted)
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
					return "In-ground";
				case "Above Ground":
				case "Above Ground - Detached":
					return "Above Ground";
				default:
					return "None";
			}
		}
		/// <summary>
		/// Maps a single breed to the site's plural label. A list joined with '*' falls to the
		/// default, which gives 'Any Mix Of These Breeds' when any part is on the prohibited list
		/// and 'Other' otherwise. For example 'Akita*Beagle' gives the mix answer and 'Beagle'
		/// gives 'Other'.
		/// </summary>
		private string GetDogBreed(string Submitted)
		{

			List<string> dogs = new List<string>();
			// A null Submitted throws here. The only caller passes ho.underwriting.DogBreeds, with
			// null turned into "", when ho.DogLiability is set.
			dogs = Submitted.Split('*').ToList<string>();
			List<string> prohibited = new List<string>
			{
"Akita",
"Doberman Pinscher",
"Wolf",
"American Bulldog",
"German Shepherd",
"Presa Canario",
"Beauceron",
"Great Dane",
"Rottweiler",
"Caucasian Mountain Dog",
"Keeshond",
"Staffordshire Bull Terrier",
"Chow Chow",
"Pit Bull"
			};
			switch (Submitted)
			{
				case "Akita": return "Akitas";
				case "Doberman Pinscher": return "Doberman Pinschers";
				case "Wolf": return "Wolf/ Wolf Hybrid";
				case "American Bulldog": return "American Bull Dogs";
				case "German Shepherd": return "German Shepherds";
				case "Presa Canario": return "Presa Canarios";
				case "Beauceron": return "Beaucerons";
				case "Great Dane": return "Great Danes";
				case "Rottweiler": return "Rottweilers";
				case "Caucasian Mountain Dog": return "Caucasian Mountain Dogs";
				case "Keeshond": return "Keeshonds";
				case "Staffordshire Bull Terrier": return "Staffordshire Terriers";
				case "Chow Chow": return "Chow Chows";
				case "Pit Bull": return "Pit Bulls";
				// any mix go with "any" case all dogs are the same breed
				default:
					if (dogs.Any(prohibited.Contains))
						return "Any Mix Of These Breeds";
					else
						return "Other";
			}
		}
		/// <summary>
		/// Keeps only the titles the site lists; every other title becomes empty.
		/// </summary>
		private string GetTitle(string Submitted)
		{
			switch (Submitted)
			{
				case "Mr.":
				case "Mrs.":
				case "Ms.":
					return Submitted;
				case "Mx.":
					return "";
				case "Miss":
				case "Rev.":
				case "Hon.":
				case "Dr.":
					return Submitted;
				case "Father":
				case "Prof.":
					return "";
				default:
					return "";
			}
		}
		/// <summary>
		/// Keeps only II, III, IV, Sr., Jr. and Esq.; all other suffixes become empty.
		/// </summary>
		private string GetSuffix(string Submitted)
		{
			switch (Submitted)
			{
				case "I":
					return "";
				case "II":
				case "III":
				case "IV":
				case "Sr.":
				case "Jr.":
				case "Esq.":
					return Submitted;
				case "D.D.S.":
				case "M.D.":
				case "Ph.D.":
					return "";
				default:
					return "";
			}
		}
		/// <summary>
		/// 'Entity' maps to Association and 'INC' to Partnership; unknown types become Individual.
		/// </summary>
		private string GetEntityType(string Submitted)
		{
			switch (Submitted)
			{
				case "Individual":
					return "Individual";
				case "Corporation":
					return "Corporation";
				case "Entity":
					return "Association";
				case "Estate":
					return "Estate";
				case "INC":
					return "Partnership";
				case "LLC":
					return "LLC";
				case "Trust":
					return "Trust";
				default:
					return "Individual";
			}
		}
		/// <summary>
		/// Only Widowed is renamed; every other value passes through unchanged.
		/// </summary>
		private string GetMaritalStatus(string Submitted)
		{
			switch (Submitted)
			{
				case "Single":
					return "Single";
				case "Married":
					return "Married";
				case "Widowed":
					return "Widow(er)";
				case "Divorced":
					return "Divorced";
				case "Separated":
					return "Separated";
				default:
					return Submitted;
			}
		}
		/// <summary>
		/// Grandchildren, grandparents and other relatives become 'Relative'; blank or unknown
		/// relationships become 'Other'.
		/// </summary>
		private string GetRelationshipToInsured(string Submitted)
		{
			switch (Submitted)
			{
				case "":
					return "Other";
				case "Spouse":
					return "Spouse";
				case "Child":
					return "Child";
				case "Parent":
					return "Parent";
				case "Grandchild":
				case "Grandparent":
				case "Other Relative":
					return "Relative";
				case "Roommate":
					return "Roommate";
				default:
					return "Other";
			}
		}

		/// <summary>
		/// Usage answer by form. DP3 under construction gives empty. Seasonal use on DP1 or DP3
		/// splits on months owner occupied. Rental is 'Rental' on DP forms and 'Rented to Tenant'
		/// otherwise, and vacant is sent as Secondary.
		/// </summary>
		private string GetUsageType(string Submitted)
		{
			if ((DP3 && ho.UnderConstruction))
			{
				return "";
			}

			switch (Submitted)
			{
				case "Primary":
					return "Primary";
				case "Secondary":
					return "Secondary";
				case "Seasonal":
					if (DP3 || DP1)
					{
						// A short seasonal stay is '0 - 3 months' or a number of at most two
						// characters that is no greater than 3. For example '2' gives the 3-6
						// month answer, while '7' or '4 - 8 months' give the longer one.
						if (ho.MonthsOwnerOccupied == "0 - 3 months" || (ho.MonthsOwnerOccupied.Length < 3 && 
							!(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) > 3)))
							return "Seasonal (3-6 Mths)";
						return "Seasonal (> 6 Mths)";
					}
					return "Seasonal";
				case "Rental":
					if ((DP3 || DP1)) return "Rental";
					else return "Rented to Tenant";
				case "Vacant":
					return "Secondary";
				default:
					return "Primary";
			}
		}
		/// <summary>
		/// Monthly up to semi-annual rentals give 'Monthly (1 to 6 months)'; annual and unknown
		/// terms give the longer monthly answer.
		/// </summary>
		private string GetRentalTerm(string Submitted)
		{
			switch (Submitted)
			{
				case "Daily":
					return "Daily";
				case "Weekly":
					return "Weekly";
				case "Monthly":
				case "Quarterly":
				case "Semi-Annual":
					return "Monthly (1 to 6 months)";
				case "Annual":
					return "Monthly (>6 months)";
				default:
					return "Monthly (>6 months)";
			}
		}
		/// <summary>
		/// Only Rental is tenant occupied and only Vacant is vacant; every owner-use answer and any
		/// unknown value is owner occupied.
		/// </summary>
		private string GetOccupancy(string Submitted)
		{
			switch (Submitted)
			{
				case "Primary":
					return "Owner Occupied";
				case "Secondary":
					return "Owner Occupied";
				case "Seasonal":
					return "Owner Occupied";
				case "Rental":
					return "Tenant Occupied";
				case "Vacant":
					return "Vacant";
				default:
					return "Owner Occupied";
			}
		}
		/// <summary>
		/// Only central station reporting earns a fire alarm answer, with a different label on DP3;
		/// local alarms and smoke alarms give None.
		/// </summary>
		private string GetFireAlarm(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "None":
					return "None";
				case "Smoke Alarm":
					return "None";
				case "Rep to Central Station":
					if (DP3) 
						return "Central Station Reporting";
					return "Central Monitoring Station";
				case "Local Fire Alarm":
					return "None";
				default:
					return "None";
			}
		}
		/// <summary>
		/// Local and central station burglar alarms map to their site labels; anything else is
		/// None.
		/// </summary>
		private string GetBurglarAlarm(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "None":
					return "None";
				case "Local Burglar Alarm":
					return "Local";
				case "Rep to Central Station":
					return "Central Monitoring Station";
				default:
					return "None";
			}
		}
		/// <summary>
		/// Single entry and 24 hour security share one answer, and manned and passkey gates share
		/// the other.
		/// </summary>
		private string GetGatedCommunity(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "No":
					return "No";
				case "Single Entry":
				case "24 hr Security":
					return "Single Entry or 24 Hour Patrol";
				case "24 hr Manned Gate":
				case "Passkey Gate":
					return "24-Hour Manned or Pass Key Gates";
				default:
					return "No";
			}
		}
		/// <summary>
		/// DP3 tells partial sprinklers (Class A) from full ones (Class B); other forms only count
		/// full sprinklers.
		/// </summary>
		private string GetSprinklers(string Submitted)
		{
			if (DP3)
			{
				switch (Submitted)
				{
					case "None":
						return "None";
					case "Partial":
						return "Class A-Partial";
					case "Full":
						return "Class B-Full";
					default:
						return "None";
				}
			}
			switch (Submitted)
			{
				case "None":
				case "Partial":
					return "None";
				case "Full":
					return "Full";
				default:
					return "None";
			}
		}
		/// <summary>
		/// Unknown distances are treated as within 1000 feet.
		/// </summary>
		private string GetHydrantDistance(string Submitted)
		{
			switch (Submitted)
			{
				case "Within 1000 Feet":
					return "Within 1000 ft";
				case "More than 1000 Feet":
					return "Greater than 1000 ft";
				default:
					return "Within 1000 ft";
			}
		}
		/// <summary>
		/// DP3 caps the all-other-perils deductible at $2,500; unknown requests give $1,000.
		/// </summary>
		private string GetAOPDeductible(string Submitted)
		{
			switch (Submitted)
			{
				case "$500":
					return "$500";
				case "$1,000":
					return "$1,000";
				case "$2,500":
					return "$2,500";
				case "$5,000":
					if (DP3)
						return "$2,500";
					return "$5,000";
				default:
					return "$1,000";
			}
		}
		/// <summary>
		/// Chooses a replacement hurricane deductible from the site's own list when the translated
		/// one did not stick. It opens the list, collects the non-empty options, and considers
		/// those containing the same sign as the request ('%' or '$'). An option is taken when
		/// nothing is chosen yet or its digits are lower than the request's, so the last lower
		/// option wins; for example a 5% request with '2%' and '10%' offered gives '2%'. If no
		/// option matched, the second list entry is used.
		/// </summary>
		private string GetNewHurricaneDeductible(string fieldID)
		{
			// The picker ids come from the field id, for example 'combo-9-inputEl' gives
			// 'combo-9-trigger-picker' and 'combo-9-picker-listEl'.
			var triggerPickerId = fieldID.Replace("-inputEl", "-trigger-picker");
			var pickerlistId = fieldID.Replace("-inputEl", "-picker-listEl");
			var newhurricaneDeductible = "";
			var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
			if (chromeBrowser != null)
			{
				//try to set the hurricane deductible. 
				try
				{
					var allelements = new List<string>();
					browser.DivByIdClick(triggerPickerId);
					CF.WaitUsingTicks(1);
					var list = chromeBrowser._driver.FindElement(By.Id(pickerlistId));
					var elem = list.FindElements(By.TagName("li"));
					for (int i = 0; i < elem.Count; i++)
					{
						if (!string.IsNullOrEmpty(elem[i].Text))
						{
							allelements.Add(elem[i].Text);
						}
					}
					//whatever we were trying to use as the hurricane deductible didn't work...try a % or $
					var tryagain = "";
					if (hurricaneDeductible.Contains("%")) tryagain = "%";
					else if (hurricaneDeductible.Contains("$")) tryagain = "$";
					for (int i = 0; i < allelements.Count; i++)
					{
						if (allelements[i].Contains(tryagain)
							// let's not set the hurricane deductible greater.
							&& (newhurricaneDeductible == "" || Decimal.Parse(new string(allelements[i].ToCharArray().Where(Char.IsDigit).ToArray())) < Decimal.Parse(new string(hurricaneDeductible.ToCharArray().Where(Char.IsDigit).ToArray()))
							))
						{
							newhurricaneDeductible = allelements[i];
						}
					}
					if (newhurricaneDeductible == "")
						newhurricaneDeductible = allelements[1];

					// The change is noted in pqMessages; any exception skips the note and returns
					// whatever was chosen so far.
					pqMessages = pqMessages + "Changed hurricane deductible from " + hurricaneDeductible + " to " + newhurricaneDeductible;
				}
				catch { }
			}
			return newhurricaneDeductible;
		}

		/// <summary>
		/// Hurricane deductible by form. HO3 and the DP forms round to the site's options: $1,000
		/// becomes $500, and 1% to 3% become 2%. HO4 and HO6 keep $500, $1,000 or Excluded, and
		/// turn a percentage into a dollar option from Coverage A. For example 2% of 200000 is
		/// 4000, which gives $5,000, and 2% of 40000 is 800, which gives $1,000. A Coverage A that
		/// does not parse gives $1,000, and unknown forms give empty.
		/// </summary>
		private string GetHurricaneDeductible(string Submitted, string FormType)
		{
			switch (FormType)
			{
				case "HO3":
				case "DP1":
				case "DP3":
				case "DP3C":
					switch (Submitted)
					{
						case "Excluded":
							return "Excluded";
						case "$500":
						case "$1,000":
							return "$500";
						case "1%":
						case "2%":
						case "3%":
							return "2%";
						case "5%":
							return "5%";
						case "10%":
							return "10%";
						default:
							return "2%";
					}
				case "HO4":
				case "HO6":
					if (Submitted == "Excluded") return "Excluded";
					else if (Submitted == "$500") return "$500";
					else if (Submitted == "$1,000") return "$1,000";
					else
					{
						try
						{
							// '10%' is read from its first two characters, and any other
							// percentage from its first character.
							double percentage;
							// determine single digit or double digit
							if (Submitted.Contains("10"))
								percentage = Convert.ToInt16(Submitted.Substring(0, 2));
							else
								percentage = Convert.ToInt16(Submitted.Substring(0, 1));
							int covA = Convert.ToInt32(ho.CoverageA);
							var d = percentage * covA * .01;
							if (d <= 1000) return "$1,000";
							else if (d <= 2500) return "$2,500";
							else return "$5,000";
						}
						catch { }
						return "$1,000";
					}
				default:
					return "";
			}
		}

		/// <summary>
		/// Medical payments round to $1,000, $2,500 or $5,000; unknown amounts give $1,000.
		/// </summary>
		private string GetCoverageF(string Submitted)
		{
			switch (Submitted)
			{
				case "$1,000":
					return "$1,000";
				case "$2,000":
				case "$2,500":
					return "$2,500";
				case "$3,000":
				case "$4,000":
				case "$5,000":
				case "$10,000":
					return "$5,000";
				default:
					return "$1,000";
			}
		}

		/// <summary>
		/// DP3 gives no coverage for blank or $0 and otherwise $100,000 or $300,000; other forms
		/// cap at $500,000 and default to $300,000.
		/// </summary>
		private string GetCoverageE(string Submitted)
		{
			if (DP3)
			{
				switch (Submitted)
				{
					case "":
					case "$0":
						return "No Coverage";
					case "$100,000":
						return "$100,000";
					case "$200,000":
					case "$300,000":
					case "$400,000":
					case "$500,000":
					case "$1,000,000":
					default:
						return "$300,000";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$100,000":
						return "$100,000";
					case "$200,000":
						return "$200,000";
					case "$300,000":
						return "$300,000";
					case "$400,000":
					case "$500,000":
					case "$1,000,000":
						return "$500,000";
					default:
						return "$300,000";
				}
			}
		}

		/// <summary>
		/// DP3 answers only Yes or No, with anything else sent as No; other forms send Unknown for
		/// blank or unlisted values.
		/// </summary>
		private string GetSecondaryWaterResistance(string Submitted)
		{
			if (DP3)
			{
				switch (Submitted)
				{
					case "Yes":
						return "Yes";
					case "No":
						return "No";
					default:
						return "No"; // DP3 doesn't accept
				}
			}
			switch (Submitted)
			{
				case "":
					return "Unknown";
				case "Yes":
					return "Yes";
				case "No":
					return "No";
				default:
					return "Unknown";
			}
		}
		/// <summary>
		/// Design wind speed labels; unlisted values pass through unchanged.
		/// </summary>
		private string GetWindDesign(string Submitted)
		{
			switch (Submitted)
			{
				case "100":
					return "100 mph";
				case "110":
					return "110 mph";
				case "120":
					return "120 mph or greater";
				default:
					return Submitted;
			}
		}
		/// <summary>
		/// Same labels as GetWindDesign, plus the WBDR variant for 120.
		/// </summary>
		private string GetWindSpeed(string Submitted)
		{
			switch (Submitted)
			{
				case "100":
					return "100 mph";
				case "110":
					return "110 mph";
				case "120":
					return "120 mph or greater";
				case "120 and WBDR":
					return "120 mph or greater and WBDR";
				default:
					return Submitted;
			}
		}
		/// <summary>
		/// Terrain B and C pass through, HVHZ becomes 'H', and anything else is 'Unknown', which
		/// QuickQuotePage then skips.
		/// </summary>
		private string GetTerrainExposure(string TerrainExposure)
		{
			switch (TerrainExposure)
			{
				case "B":
					return "B";
				case "C":
					return "C";
				case "HVHZ":
					return "H"; //should be changed to terrain
				default:
					return "Unknown";
			}
		}
		/// <summary>
		/// Unknown attachments default to toe nails; structural counts as N/A, which QuickQuotePage
		/// skips.
		/// </summary>
		private string GetRoofWallConnection(string Submitted)
		{
			switch (Submitted)
			{
				case "Unknown":
				case "Toe Nails":
					return "Toe Nails";
				case "Clips":
					return "Clips";
				case "Single Wraps":
					return "Single Wraps";
				case "Double Wraps":
					return "Double Wraps";
				case "N/A":
				case "Structural":
					return "N/A";
				default:
					return "Toe Nails";
			}
		}

		/// <summary>
		/// Blank or unknown deck attachment gives nailing level A, and DP3 also maps the metal and
		/// wood deck types to level A. Unlisted values give N/A, which QuickQuotePage skips.
		/// </summary>
		private string GetRoofDeckAttachment(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Unknown":
				case "Level A":
					return "A - 6d @ 6''/12''";
				case "Level B":
					return "B - 8d @ 6''/12''";
				case "Level C":
					return "C - 8d @ 6''/6''";
				case "Reinf Concrete Roof Deck":
				case "Reinforced Concrete Roof Deck":
					return "Reinforced Concrete Roof Deck";
				case "Metal Deck - Type II or III":
					if (DP3) return "A - 6d @ 6''/12''";
					return "Metal Deck - Type II or III";
				case "Wood Deck - Type II only":
					if (DP3) return "A - 6d @ 6''/12''";
					return "Wood Deck - Type II only";
				default:
					return "N/A";
			}
		}
		/// <summary>
		/// Roof covering rating. An unlisted covering is rated by age through
		/// CF.IsHomeSameOrNewerThanYear, giving FBC Equivalent for newer homes.
		/// </summary>
		private string GetRoofCovering(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Unknown":
				case "Non-FBC":
					return "Non FBC Equivalent";
				case "Meets FBC 2001":
				case "Meets FBC 1994":
					return "FBC Equivalent";
				case "Reinf Concrete Roof Deck":
					return "Reinforced Concrete Roof Deck"; //wasn't asking this till later new roofing types added(07/06/2020)
				default:
					if (CF.IsHomeSameOrNewerThanYear(ho.YearBuilt, 2002))
						return "FBC Equivalent";
					else
						return "Non FBC Equivalent";
			}
		}
		/// <summary>
		/// Unknown or unlisted protection is None.
		/// </summary>
		private string GetOpeningProtection(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Unknown or None":
					return "None";
				case "Basic":
					return "Basic (Class B)";
				case "Hurricane Protection":
					return "Hurricane (Class A)";
				default:
					return "None";
			}
		}
		/// <summary>
		/// Hip roofs add a documentation note to pqMessages and use 'Hip' on DP forms and 'Hip
		/// Roof' otherwise. N/A becomes Gable on DP3, and unlisted shapes are Other.
		/// </summary>
		private string GetRoofShape(string Submitted)
		{
			switch (Submitted)
			{
				case "Gable":
					return "Gable";
				case "Hip":
					pqMessages += "Acceptable documentation for hip roof credit includes photos of all sides or OIR-B1-1802 form.\r\n";
					if (DP3 || DP1) return "Hip";
					return "Hip Roof";
				case "Flat":
					return "Flat";
				case "N/A":
					if (DP3) return "Gable";
					return "N/A";
				default:
					return "Other";
			}
		}
		/// <summary>
		/// Roof material labels come in two sets. fromPolicyPage selects the shorter labels, while
		/// the default set matches the quick quote's roof type list, where architectural shingles
		/// use the composition label on DP3.
		/// </summary>
		private string GetRoofMaterial(string Submitted, bool fromPolicyPage = false)
		{
			if (fromPolicyPage)
			{
				switch (Submitted)
				{
					case "Asphalt Shingle":
						return "Asphalt Shingle";
					case "Superior Construction w/Poured Concrete":
						return "Concrete";
					case "Wood Shingle":
						return "Wood Shingles (Including Shakes)";
					case "Composite Shingle":
						return "Composition Shingle";
					case "Architectural Shingles":
						return "Architectural Shingle";
					case "Clay Tile":
					case "Barrel Tile":
						return "Tile (Clay, or Concrete S-Curve/Barrel Tile)";
					case "Flat Tile":
					case "Tile":
					case "Tile-Concrete":
						return "Tile (Clay or Concrete)";
					case "Metal":
						return "Metal";
					case "Tar and Gravel":
						return "Built-up/Tar & Gravel";
					case "Poured Concrete":
						return "Built-Up: Concrete Fill";
					case "Rolled Roofing":
					case "Rubber":
					case "Other":
						return "Other";
					default:
						return "Asphalt Shingle";
				}
			}
			switch (Submitted)
			{
				case "Asphalt Shingle":
					return "Shingles: Asphalt or Composition";
				case "Superior Construction w/Poured Concrete":
					return "Built-Up: Concrete Fill";
				case "Wood Shingle":
					return "Shingles: Wood or Wood Shake";
				case "Composite Shingle":
					return "Shingles: Asphalt or Composition";
				// architectural was combined with asphalt/composition but now they have Architectural
				case "Architectural Shingles":
					// Composition for dp3, architectural for ho.
					if (DP3) return "Shingles: Asphalt or Composition";
					return "Shingles: Architectural";
				case "Clay Tile":
				case "Barrel Tile":
					return "Tile: S Curve Concrete, Clay, or Composite";
				case "Flat Tile":
					return "Tile: Flat Concrete, Clay, or Composite";
				case "Tile":
					return "Tile: S Curve Concrete, Clay, or Composite";
				case "Tile-Concrete":
					return "Tile: S Curve Concrete, Clay, or Composite";
				case "Metal":
					return "Metal: Standing Seam";
				case "Tar and Gravel":
					return "Built-Up: Roof Ballasted";
				case "Poured Concrete":
					return "Built-Up: Concrete Fill";
				case "Rolled Roofing":
				case "Rubber":
					return "Built-Up: Single Ply Membrane - Roof Ballasted";
				case "Other":
					return "Other";
				default:
					return "Shingles: Asphalt or Composition";
			}
		}
		/// <summary>
		/// Central heat and air always gives Electric, and next a DP3 wood stove gives Woodburning
		/// Stove. Otherwise the listed sources are mapped, and anything unlisted falls through to
		/// Electric.
		/// </summary>
		private string GetPrimaryHeatSource(string Submitted)
		{
			//heating source site options:
			////Electric
			////Gas
			////Central Electric or Gas
			////Oil
			////Propane
			////Woodburning Stove (DP-3, HO-3, HO-6 and BP)
			////Other
			if (ho.CentralHeatAndAir == "Yes")
			{
				return "Electric";
			} // END OF STATEMENT
			else if (DP3 && ho.WoodBurningStove)
			{
				return "Woodburning Stove";
			}
			else
			{
				switch (Submitted)
				{
					case "None":
						return "Other";
					case "Gas":
						return "Gas";
					case "Electric":
						return "Electric";
					case "Propane":
					case "Oil tank located inside":
					case "Oil tank located outside above ground":
					case "Oil tank located outside underground":
						return "Other";
				}
			}
			return "Electric";
		}
		/// <summary>
		/// Unknown plumbing is treated as PVC/CPVC.
		/// </summary>
		private string GetPlumbingType(string Submitted)
		{
			//plumbing type site options:
			////Galvanized
			////Polybutylene
			////Copper
			////PVC/CPVC
			////PE/PEX
			switch (Submitted)
			{
				case "Copper":
					return "Copper";
				case "Galvanized":
					return "Galvanized Steel";
				case "PEX":
					return "PE/PEX";
				case "Polybutylene":
					return "Polybutylene";
				case "PVC":
					return "PVC/CPVC";
				default:
					return "PVC/CPVC";
			}
		}
		/// <summary>
		/// Knob and tube is 'Other'; anything unlisted is Breaker.
		/// </summary>
		private string GetElectricType(string Submitted)
		{
			//ElecSystemType site options:
			////Breaker
			////Fuse
			////Other
			switch (Submitted)
			{
				case "Circuit Breakers":
					return "Breaker";
				case "Fuses":
					return "Fuse";
				case "Knob and Tube":
					return "Other";
				default:
					return "Breaker";
			}
		}
		/// <summary>
		/// Wiring is derived from the electrical answer: knob and tube stays as it is, and
		/// everything else is Copper.
		/// </summary>
		private string GetWiringType(string Submitted)
		{
			//Wiring site options:
			////Copper
			////Aluminium or Copper
			////Aluminum
			////Knob and Tube
			switch (Submitted)
			{
				case "Circuit Breakers":
				case "Fuses":
					return "Copper";
				case "Knob and Tube":
					return "Knob and Tube";
				default:
					return "Copper";
			}
		}
		/// <summary>
		/// Construction by form, with different label sets for DP3 and for the other forms. Mixed
		/// construction calls this method again on the frame part for 50/50 and 67/33, and on the
		/// masonry part for 75/25; unlisted values are Masonry.
		/// </summary>
		private string GetConstruction(string Submitted)
		{
			if (DP3)
			{
				switch (Submitted)
				{
					case "Concrete Block":
					case "Concrete Block - Stucco":
					case "Solid Brick":
					case "Solid Stone":
						return "Masonry";
					case "Frame":
					case "Frame - Stucco":
						return "Frame";
					case "Aluminum Siding":      //site only had: Vinyl Siding,Aluminum,Masonry Non-Combustible, Superior Type Non-Combustible, Frame, HardiePlank
						return "Aluminu";          //but also has, Wood Siding, Vinyl Siding
					case "Vinyl Siding":
						return "Frame";
					case "Wood Siding":
						return "Frame";
					case "Hardiplank Siding":
						return "Frame-Hardieplan";
					case "Masonry Veneer":
					case "Brick Veneer":
					case "Stone Veneer":
						return "Masonry Veneer";   //this might need to be vinyl
					case "EIFS":
					case "Logs":
						return "Frame";// EIFS is not an option, not sure what the proper deferal should be; Logs is not an option
					case "Asbestos":
						return "Asbestos";
					case "Superior": //not an option
						return "Superior";
					case "Masonry 50% - Frame 50%":
					case "Masonry 67% - Frame 33%":
						return GetConstruction(ho.FrameConstruction);
					case "Masonry 75% - Frame 25%":
						return GetConstruction(ho.MasonryConstruction);
					default:
						return "Masonry";
				}
			}
			//construction type site available options:
			////Frame
			////Hardieplank 
			////Masonry
			////Masonry Veneer
			////Superior Construction(Masonry Non - Combustible)
			switch (Submitted)
			{
				case "Concrete Block":
				case "Concrete Block - Stucco":
				case "Solid Brick":
				case "Solid Stone":
					return "Masonry";
				case "Frame":
				case "Frame - Stucco":
				case "Aluminum Siding":      //site only had: Vinyl Siding,Aluminum,Masonry Non-Combustible, Superior Type Non-Combustible, Frame, HardiePlank
				case "Vinyl Siding":
				case "Wood Siding":
					return "Frame";
				case "Hardiplank Siding":
					return "Hardieplank";
				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					return "Masonry Veneer";   //this might need to be vinyl
				case "EIFS":
				case "Logs":
				case "Asbestos":
					return "Frame";// EIFS is not an option, not sure what the proper deferal should be; Logs is not an option
				case "Superior":
					return "Superior Construction (Masonry Non-Combustible)";
				case "Masonry 50% - Frame 50%":
				case "Masonry 67% - Frame 33%":
					return GetConstruction(ho.FrameConstruction);
				case "Masonry 75% - Frame 25%":
					return GetConstruction(ho.MasonryConstruction);
				default:
					return "Masonry";
			}
		}
		/// <summary>
		/// DP3 only knows Open, Closed and Basement, while other forms use the detailed labels;
		/// unknown foundations are treated as a slab.
		/// </summary>
		private string GetFoundation(string Submitted)
		{
			if (DP3)
			{
				switch (Submitted)
				{
					case "Slab":
						return "Closed"; //site: Open, Closed, Basement
					case "Open Foundation":
					case "Crawl Space (25%)":
					case "Crawl Space (50%)":
					case "Crawl Space (100%)":
					case "Piers (elevated)":
						return "Open";
					case "Basement":
						return "Basement";
					default:
						return "Closed";
				}
			}
			//foundation site options:
			////Basement
			////Close - Concrete Slab
			////Open - Permanently Enclosed with Brick or Block
			////Open-Pilings, Piers, Stilts
			////Open-Vinyl, Lattice, or Crawl Space
			switch (Submitted)
			{
				case "Slab":
					return "Closed - Concrete Slab";
				case "Open Foundation":
					return "Open - Permanently Enclosed with Brick or Block";
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)":
					return "Open - Vinyl, Lattice, or Crawl Space";
				case "Piers (elevated)":
					return "Open - Pilings, Piers, Stilts";
				case "Basement":
					return "Basement";
				default:
					return "Closed - Concrete Slab";
			}
		}
		/// <summary>
		/// Structure by form, checked in this order: HO-4, HO-6, the DP-3 text or the DP1 flag, and
		/// otherwise the HO-3 set. Condos on HO-4, and condos or apartments on HO-6, split at 5
		/// units; for example 4 units give 'Condo (2-4 units)'.
		/// </summary>
		private string GetStructureType(string Submitted, string FormType)
		{
			if (FormType.Contains("HO-4"))
			{
				switch (Submitted)
				{
					case "Single Family":
						return "Dwelling";
					case "Townhouse (End Unit)":
					case "Townhouse (Center Unit)":
					case "Rowhouse(End Unit)":
					case "Rowhouse(Center Unit)":
						return "Townhouse";
					case "Duplex":
						return "Duplex";
					case "Triplex":
						return "Triplex";
					case "Quadplex":
						return "Fourplex";
					case "Condo":
						if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.UnitsInBuilding)) < 5)
							return "Condo (2-4 units)";
						return "Condo (5+ units)";
					case "Apartment":
						return "Apartment (5+ units)";
					case "Mobile Home":
					default:
						return "Dwelling";
				}
			}
			//HO 6
			if (FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "Single Family":
						return "Dwelling";
					case "Townhouse (End Unit)":
					case "Townhouse (Center Unit)":
					case "Rowhouse(End Unit)":
					case "Rowhouse(Center Unit)":
						return "Townhouse";
					case "Duplex":
					case "Triplex":
					case "Quadplex":
						return "Dwelling";
					case "Condo":
					case "Apartment":
						if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.UnitsInBuilding)) < 5)
							return "Condo (2-4 units)";
						return "Condo (5+ units)";
					case "Mobile Home":
					default:
						return "Dwelling";
				}
			}
			if (FormType.Contains("DP-3") || DP1)
			{
				switch (Submitted)
				{
					case "Single Family":
						return "Dwelling";
					case "Townhouse (End Unit)":
					case "Townhouse (Center Unit)":
						return "Townhouse";
					case "Rowhouse(End Unit)":
					case "Rowhouse(Center Unit)":
						return "Rowhouse";
					case "Duplex":
					case "Triplex":
					case "Quadplex":
						return "Dwelling";
					case "Condo":
						return "Condo";
					case "Apartment":
						return "Apartment";
					case "Mobile Home":
					default:
						return "Dwelling";
				}
			}
			switch (Submitted)
			{
				case "Single Family":
					return "Dwelling";
				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)":
					return "Townhouse";
				case "Duplex":
					return "Duplex";
				case "Triplex":
				case "Quadplex":
				case "Condo":
				case "Apartment":
				case "Mobile Home":
					return "Dwelling";
				default:
					return "Dwelling";
			}
		}
		/// <summary>
		/// Five to nine families give '5+' on DP3 and '4' otherwise; unknown values give '4'.
		/// </summary>
		private string GetNumberOfFamilies(string Submitted)
		{
			switch (Submitted)
			{
				case "1":
					return "1";
				case "2":
					return "2";
				case "3":
					return "3";
				case "4":
					return "4";
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
					if (DP3) return "5+";//DP3 this is 5+, 4 only for HO3
					return "4";
				default:
					return "4";
			}
		}
		/// <summary>
		/// For condos and apartments the label comes from the number of stories: 1 or less gives
		/// '1.0', 2 and 3 gain '.0', 4 to 6 are plain numbers, and 7 or more gives '7 or More'.
		/// Other structures map the listed values, count bi-level and tri-level as 2 and 3 stories,
		/// and default to '1.0'.
		/// </summary>
		private string GetStories(string Submitted)
		{
			if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
			{
				var condoStories = CF.ConvertStringToInteger(Submitted);
				if (condoStories <= 1) return "1.0";
				else if (condoStories == 2) return "2.0";
				else if (condoStories == 3) return "3.0";
				else if (condoStories == 4) return "4";
				else if (condoStories == 5) return "5";
				else if (condoStories == 6) return "6";
				else return "7 or More";
			}
			else
			{
				switch (Submitted)
				{
					case "1":
						return "1.0";
					case "1.5":
						return "1.5";
					case "2":
						return "2.0";
					case "2.5":
						return "2.5";
					case "3":
						return "3.0";
					case "4":
						return "4";
					case "Bi-Level":
						return "2.0";
					case "Tri-Level":
						return "3.0";
					default:
						return "1.0";
				}
			}
		}
		/// <summary>
		/// Maps the form text to a short code and also sets lobText, lobIndex and the matching form
		/// flag. Homeowner forms share one product link, and DP1 and DP3 share the dwelling-fire
		/// link. An unlisted form returns 'HO3' without setting any flag or link text, so steps
		/// that check the flags, such as the RCE block, do not run.
		/// </summary>
		private string GetFormType(string Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
					lobText = "FL Advantage Homeowners";
					lobIndex = 0; HO3 = true;
					return "HO3";
				case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					lobText = "FL Advantage Homeowners";
					lobIndex = 0; HO4 = true;
					return "HO4";
				case "HO-6: Condo Owners Policy":
					lobText = "FL Advantage Homeowners";
					lobIndex = 0; HO6 = true;
					return "HO6";
				case "DP-1: Dwelling Fire (Basic)":
					lobText = "FL Advantage Dwelling Fire";
					lobIndex = 1; DP1 = true;
					return "DP1";
				case "DP-3 Dwelling Fire/Renters":
					lobText = "FL Advantage Dwelling Fire";
					lobIndex = 1; DP3 = true;
					return "DP3";
				default:
					return "HO3";
			}
		}

		/// <summary>
		/// HO3, HO4 and DP3 are houses and HO6 is a condo; other values pass through unchanged.
		/// </summary>
		private string GetFormType2(string Submitted)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
					return "HOUSE";
				case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					return "HOUSE";
				case "HO-6: Condo Owners Policy":
					return "CONDO";
				case "DP-3 Dwelling Fire/Renters":
					return "HOUSE";
				default:
					return Submitted;
			}
		}
		/// <summary>
		/// Pads protection classes 1 to 9 with a leading zero; anything else gives '10'.
		/// </summary>
		private string GetProtectionClass(string Submitted)
		{
			switch (Submitted)
			{
				case "1": return "01";
				case "2": return "02";
				case "3": return "03";
				case "4": return "04";
				case "5": return "05";
				case "6": return "06";
				case "7": return "07";
				case "8": return "08";
				case "9": return "09";
				case "10": return "10";
				default: return "10";
			}
		}

		// cleanup
		private string InputSetValueUsingToggle(string value, string dataToggle, params string[] args)
		{
			// Picks a value from a toggle dropdown on Chrome. It finds the button whose
			// data-toggle equals dataToggle, clicks it, then clicks the link whose text is exactly
			// the value inside the menu that follows the button. It returns '' for a disabled
			// button, after the pick whether or not it worked, and on other browsers; it returns
			// 'NotFound' for a missing button. Other errors give 'NoPage' when the message says
			// the browser is gone, else 'Failed'. Callers only react to 'NoPage'.
			try
			{
				if (browser is CyviRix.Automation.AutomateChrome)
				{
					var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
					IWebElement SetValueElement = null;
					try
					{
						SetValueElement = chromeBrowser.FindElementByXPath(XPathBuilder.Create(dataToggle, LogFileName, "button", "data-toggle"));
						if (!SetValueElement.Enabled)
							return "";
					}
					catch (System.Exception ex1)
					{
						Logging.writeLog(string.Format("Error: Element with data-toggle: {0}. {1}", dataToggle, ex1), LogFileName);
						return "NotFound"; // don't click somewhere else as we won't know where we're going to end up
					}

					try
					{
						chromeBrowser.HighlightElement(SetValueElement);
						chromeBrowser.ClickElement(SetValueElement, new string[] { });
						CF.WaitUsingTicks(0.5);

						var selectElement = chromeBrowser.FindElementByXPath("//button[@data-toggle=\"" + dataToggle + "\"]//following-sibling::div//nav//a[text() =\"" + value + "\"]");

						chromeBrowser.HighlightElement(selectElement);
						// Only WaitBeforeClickingValue and WaitForSpinner in args have an effect
						// here, adding pauses between opening the menu and clicking the value.
						if (args.Contains("WaitBeforeClickingValue")) CF.WaitUsingTicks(1);
						if (args.Contains("WaitForSpinner")) WaitForSpinner();

						chromeBrowser.ClickElement(selectElement, new string[] { });
						CF.WaitUsingTicks(0.7);
					}
					catch
					{
						//do nothing
					}
				}
				return "";
			}
			catch (System.Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id")
					|| ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.ToLower().Contains("no such window: target window already closed")
					|| ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				return "Failed";
			}
		}
		/// <summary>
		/// On Chrome, pauses briefly and then waits up to maxWaitTime seconds for the element
		/// matching the 'Loading...' XPath to be invisible. A timeout is logged, not thrown, so
		/// callers go on either way.
		/// </summary>
		private void WaitForSpinner(int maxWaitTime = 10)
		{
			if (browser is CyviRix.Automation.AutomateChrome)
			{
				try
				{
					CF.WaitUsingTicks(2);
					var chromeBrowser = (CyviRix.Automation.AutomateChrome)browser;
					var wait = new WebDriverWait(chromeBrowser._driver, TimeSpan.FromSeconds(maxWaitTime));
					wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(XPathBuilder.Create("Loading...", LogFileName))));
				}
				catch (System.Exception ex)
				{
					Logging.writeLog(string.Format("Error locating Loading Element: {0}", ex), LogFileName);
				}
			}
		}
		/// <summary>
		/// Finds the input id for a label on Chrome. '*' is removed from text, and labels are
		/// matched exactly or, when useRegEx is set, by substring. The label's for attribute gets
		/// '-inputEl' appended, for example 'Producer:*' with for='combo-7' gives
		/// 'combo-7-inputEl'. num picks among several labels, and errors or no match give ''.
		/// </summary>
		private string GetIdByLabelFor(string text, bool useRegEx = false, int num = 0)
		{
			try
			{
				var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
				if (chromeBrowser != null)
				{
					var labels = !useRegEx ? chromeBrowser._driver.FindElements(By.XPath("//label[text()=\"" + text.Replace("*", "") + "\"]"))
						: chromeBrowser._driver.FindElements(By.XPath("//label[contains(text(), \"" + text.Replace("*", "") + "\")]"));
					if (labels.Count > 0)
					{
						string id = labels.Count == 1 ? labels[0].GetAttribute("for") : labels[num].GetAttribute("for");
						if (!string.IsNullOrWhiteSpace(id)) return id + "-inputEl";
					}
				}
			}
			catch { }
			return "";
		}

		/// <summary>
		/// Returns the id of the input with the given fieldref, the index-th one when several
		/// match. It returns '' on other browsers, when nothing matches, or when the index is out
		/// of range; many callers take '' to mean the field is not on this form.
		/// </summary>
		private string GetTextFieldIdByFieldRef(string text, int index = 0)
		{
			try
			{
				var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
				if (chromeBrowser != null) return chromeBrowser._driver.FindElements(By.XPath("//input[@fieldref=\"" + text + "\"]"))[index].GetAttribute("id");
			}
			catch { }
			return "";
		}
		/// <summary>
		/// Same lookup as GetTextFieldIdByFieldRef, but for div elements.
		/// </summary>
		private string GetDivIdByFieldRef(string text, int index = 0)
		{
			try
			{
				var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
				if (chromeBrowser != null) return chromeBrowser._driver.FindElements(By.XPath("//div[@fieldref=\"" + text + "\"]"))[index].GetAttribute("id");
			}
			catch { }
			return "";
		}
		/// <summary>
		/// Returns the visible text of the p element with the given fieldref, which holds read-only
		/// summary values; it returns '' when the element is missing.
		/// </summary>
		private string GetPTextByFieldRef(string text, int index = 0)
		{
			try
			{
				var chromeBrowser = browser as CyviRix.Automation.AutomateChrome;
				if (chromeBrowser != null) return chromeBrowser._driver.FindElements(By.XPath("//p[@fieldref=\"" + text + "\"]"))[index].Text;
			}
			catch { }
			return "";
		}
	}
}
