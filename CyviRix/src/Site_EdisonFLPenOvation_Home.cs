/*
 * Automates one homeowners quote through a browser: it signs in on a login portal, moves to a
 * separate rating site, fills that site's pages, then reads back the premium and saves either a
 * quote or a zero quote with the site's error text. CarrierSpecificTranslator turns the client and
 * property data into the option strings the site shows and stores them in fields, so it must run
 * before any page handler reads them. ScanForPage inspects the open window and returns the handler
 * for the current page. Each handler fills its fields only on its first call, guarded by a Visited
 * flag. It then clicks Next in hands-free mode, or asks the user to do so, and polls until the
 * page changes. CheckForError, CreateZeroQuote and the logout helper form the shared failure path.
 * PremiumPage ends a run by saving the premium, logging out and closing the browser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;
using CyviRix.EllaNia;
using System.Web;
using System.IO;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Net.Http;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;

namespace CyviRix
{
	/// <summary>
	/// Quotes for three related companies that share one rating site. The company chosen in the
	/// constructor drives the carrier name and id, the logo searched for on the quote matrix, how
	/// error messages are filtered, and several per-company caps on coverage options. One instance
	/// holds state for a single quote: the Visited flags and the premium are never reset.
	/// </summary>
	public sealed class Site_EdisonFLPenOvation_Home : WebSitePropertyCarrier, IDisposable
	{
		#region Declarations

		#region Enums

		/// <summary>
		/// Selects which of the three companies this instance quotes. GetCompany maps the site name
		/// to a member and falls back to the first member for any unknown name. Logo keys, error
		/// filtering, and the caps in GetCoverageBPct, GetAOPDeductible and GetScreenCoverage all
		/// branch on it.
		/// </summary>
		public enum Company
		{
			Edison,
			FloridaPeninsula,
			Ovation
		}

		#endregion Enums

		#region Properties

		/// <summary>
		/// Computed on every read from the readonly company field, so it stays fixed for the life
		/// of the instance. An unknown company maps to the first company's name.
		/// </summary>
		public override string CarrierName
		{
			get
			{
				return GetCompanyNameText(company);
			}
		}

		/// <summary>
		/// Fixed id per company, with the same default as the first company. PremiumPage passes it
		/// when it saves a package choice as a carrier default.
		/// </summary>
		public override Guid Carrier_Id
		{
			get
			{
				return GetCarrierId(company);
			}
		}

		/// <summary>
		/// Picks the login URL that CreateSite, the hands-free re-login in ScanForPage and
		/// OpenWebsite's fallback all navigate to.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
			// A fixed set of login names gets an alternate login URL instead of the base one.
			// Because && binds tighter than ||, the QR-id match applies only to the last name in
			// the chain. The first four names get the alternate URL whatever the QR ids are.
			if (CLI.Username == "user_alpha" || CLI.Username == "user_bravo" || CLI.Username == "user_charlie" || CLI.Username == "user_delta" || CLI?.Username == "user_echo" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR95417000470")))
				return @"https://portal-livetest.windwardrisk.com/login";
			else
				return base.GetCreateSiteURL();
		}

		#endregion Properties

		#region Fields

		/// <summary>
		/// Set once in the constructor from the site name. CarrierName and Carrier_Id read it, so
		/// it must be assigned before either one is used.
		/// </summary>
		private readonly Site_EdisonFLPenOvation_Home.Company company;
		/// <summary>
		/// Makes ScanForPage maximize and raise the browser only the first time it finds a window.
		/// Later scans leave the window as the user arranged it.
		/// </summary>
		private bool siteMaxed = false;
		/// <summary>
		/// Site option strings produced by CarrierSpecificTranslator and typed into the pages
		/// unchanged. Several keep the doubled spaces they are written with, such as the structure
		/// type and plumbing texts. Editing them changes the text sent to the site. Fields the
		/// translator leaves unset for a quote stay null, for example the wind-mitigation values
		/// when no form is on file.
		/// </summary>
		private string effectiveDate, formType, entityType, suffix, emailAddress, phoneNumber, otherPhoneNumber, priorInsurance, 
			purchaseDate, priorExpirationDate, occupancy, primaryOrSeasonal, gatedCommunity, structureType, 
			stories, construction, foundation, electricCircuitAmps, floor, pool, screenedEnclosure, roofMaterial,
			roofUpdated, distanceToFireHydrant, windMitForm, roofCovering, roofDeckAttachment, roofWallConnection,
			swr, openingProtection, coverageA, coverageBPct, coverageCPct, coverageC, pprc, coverageE, coverageF,
			aopDeductible, hurricaneDeductible, IdentityTheft, sinkhole, waterBackup, burglarAlarm, 
			fireAlarm, sprinkler, lawOrdinance, lossAssessment, fungiMold, animalLiability, equipmentBreakdownServiceLineCoverage,
			screenedCoverage, floodEndorsement, floodLoss, buildingCoverage, contentsCoverage, 
			floodDeductible, limitedWaterDamage, rentedToOthers, elevationDifference, package, plumbingType;
		/// <summary>
		/// fiveYearLosses and sinkholeLosses select the yes or no radio button and whether claim
		/// rows are added. onePackageOnly comes from the saved defaults and the translator.
		/// runWithPackages lets PremiumPage step through further packages after saving one.
		/// </summary>
		private bool fiveYearLosses, sinkholeLosses, onePackageOnly, runWithPackages;
		/// <summary>
		/// Feeds the interactive package picker. Its order, Basic to Platinum, is also the order in
		/// which PremiumPage advances the package when runWithPackages is set.
		/// </summary>
		private List<string> packageList = new List<string>(new string[] { "Basic", "Plus", "Gold", "Platinum" });
		/// <summary>
		/// Two groups of parallel claim lists, five-year claims and sinkhole claims.
		/// FillClaimsLists adds to every list of a group in the same pass, so one index identifies
		/// one claim across date, type, amount and description. ClaimsInfoPage loops over the date
		/// list's count and indexes the others with it.
		/// </summary>
		private readonly List<string> fiveYearClaimDate = new List<string>(), fiveYearClaimType = new List<string>(),
			fiveYearClaimAmount = new List<string>(), fiveYearClaimDescription = new List<string>(), sinkholeClaimDate = new List<string>(),
			sinkholeClaimAmount = new List<string>(), sinkholeClaimDescription = new List<string>();
		/// <summary>
		/// One flag per page handler. The first call fills the page and sets the flag. Any later
		/// call for the same page, such as a rescan while the user is still editing, skips straight
		/// to waiting. Nothing clears them, so a second quote needs a new instance.
		/// </summary>
		private bool AddressPageVisited = false, NewQuotePageVisited = false, DuckCreekHomePageVisited = false, WindWardRiskHomePageVisited = false, 
			CustomerInformationPageVisited = false, PropertyInformationPageVisited = false, PremiumPageVisited = false, 
			ClaimsInfoPageVisited = false, CoveragesPageVisited = false;

		/// <summary>
		/// Form flags set by GetFormType; exactly one is set for a known form. An unrecognized form
		/// sets none of them, so HO3-only branches such as running the RCE or replacement-cost roof
		/// coverage are skipped even though the site form text falls back to the HO3 page.
		/// </summary>
		bool HO3, HO4, HO6, DP3;
		string  rentalFrequency, protectionClass, families, roofShape, middleInitial,
			dateOfBirth, unitsInFireWall, roofCoverage, unitsInBuilding;
		/// <summary>
		/// Visited flag for the newer layout that puts address and customer fields on a single
		/// page. It is kept separate from the two single-page flags so that either layout fills
		/// once.
		/// </summary>
		private bool AddressCustomerInformationPageVisited = false;
		/// <summary>
		/// Premium text of the chosen card on the quote matrix, read before Select is clicked.
		/// PremiumPage uses it when the customize page shows a premium of 0 and no errors are
		/// listed.
		/// </summary>
		private string quoteMatrixPremium;
		/// <summary>
		/// Premium last saved. Comparing against it stops the same premium being saved twice, and
		/// it is the value the customize-page wait loop watches for a change. SetPackage clears it
		/// so that the next reading counts as new.
		/// </summary>
		private string premium = "";

		#endregion Fields

		#endregion Declarations

		#region Constructors

		/// <summary>
		/// The base constructor receives the client, property and browser choice. company is
		/// resolved first because CarrierName, passed to the browser on the next lines, is computed
		/// from it.
		/// </summary>
		public Site_EdisonFLPenOvation_Home(FormBelmeRo belmeRo, Client C, HO H, string siteName, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
			: base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
		{
			company = GetCompany(siteName);
			browser.SetLogFileName(LogFileName);
			browser.SetCarrierName(CarrierName);
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Opens the site for viewing rather than quoting and leaves it open afterwards. It can
		/// deep-link to a page through uri or search for a policy by PolicyID.
		/// </summary>
		public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
		{
			leaveSiteOpen = true;
			CreateInfoBox();

			CLI = carrierLoginInfo;

			// Franchise users of a non-enterprise agency lose the deep link here. Further down
			// they return right after the site opens, before any login is filled.
			if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;

			ClearLogFile();
			SetBrowserSettings();
			CreateSite();

			// Without a login assigned to the current user, the site stays at its login page, a
			// message is shown, and nothing else happens.
			if (LoginsAreEmpty())
			{
				infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
				CF.WaitUsingTicks(5);
				return;
			}

			if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) return;

			FillLogin();

			// A deep link is loaded only after the login has been submitted and the page has
			// settled. Without a uri, a non-blank PolicyID is searched for instead.
			if (uri != null)
			{
				CF.WaitUsingTicks(5);
				browser.WaitForComplete(30);
				browser.GoTo(uri);
			}
			else
			{
				if (!string.IsNullOrWhiteSpace(PolicyID)) OpenPolicy(PolicyID);
			}

			// Checks whether the deep link reached a policy. When a PolicyID was given but neither
			// the policy-number paragraph nor the account reference div is present, it goes back
			// to the login URL and searches for the policy through OpenPolicy.
			if (uri != null && !string.IsNullOrWhiteSpace(PolicyID) && !browser.ElementByTagAndAttributeValueExists("p", "fieldref", "ProductData.CurrentPolicyNumberIdentifier", new[] { "NoRegEx" }) && !browser.DivByIdExists("activeAccountReferenceId", new[] { "NoRegEx" }))
			{
				browser.GoTo(GetCreateSiteURL());
				browser.WaitForComplete(10);
				OpenPolicy(PolicyID);
			}


		}

		/// <summary>
		/// Opens a policy in the rating site from the portal. It follows the portal link, closes
		/// the popup if one appears, opens Search and enters the policy number. Any NOPAGE result
		/// from a click or field stops it silently, and a missing portal link makes it return
		/// without doing anything.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			infoBox.Update(browser.SafehWnd(), @"Windward Risk Home Page", LogFileName);
			CF.WaitUsingTicks(2);

			if (!browser.LinkByTextExists("Duck Creek")) return;

			infoBox.Update(browser.SafehWnd(), @"Clicked Duck Creek", LogFileName);
			if (browser.LinkByTextClick("Duck Creek", new[] { "NoRegEx", "Highlight" }) == NOPAGE) return;

			// The link opens the rating site in another window. Each pass notes the current URL,
			// tries to attach to the rating-site window, then re-attaches to the noted page and
			// closes it when it is not the rating site. That closes the portal window and ends the
			// loop, which is capped at 20 units of CF.ElapsedTime.
			DateTime started = DateTime.Now;
			while (browser.LinkByTextExists("Duck Creek", new[] { "NoRegEx" }) && CF.ElapsedTime(started) < 20.0)
			{
				CF.WaitUsingTicks(1);
				string currentUrl = browser.GETURL();
				browser.AttachToPageByURL("duckcreekondemand.com", AttachToPageTimeoutLength);

				if (browser.GETURL().Contains("duckcreekondemand.com"))
				{
					browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
					if (browser.Exists) if (!browser.GETURL().Contains("duckcreekondemand.com")) browser.Close();
				}
				else
				{
					browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
				}
			}

			CF.WaitUsingTicks(2.5);

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			// Control must end on the rating-site window before its page is inspected, whichever
			// window the loop above last attached to.
			browser.AttachToPageByURL("duckcreekondemand.com", AttachToPageTimeoutLength);
			infoBox.Update(browser.SafehWnd(), @"Duck Creek Home Page", LogFileName);
			CF.WaitUsingTicks(5);

			// Gives the site another wait when none of the three home-page markers is present yet:
			// a HOME title, a dashboard div or the popup player div.
			if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "HOME" && !browser.DivByClassExists("dashboard-page", new[] { "UseRegEx" }) && !browser.DivByIdExists("wfx-player-popup", new[] { "NoRegEx", "AnyDisplay" })) CF.WaitUsingTicks(5);

			// A guided-tour popup can sit in its own frame over the page. The code attaches into
			// the frame, clicks its close panel, then re-attaches to the page through the URL
			// saved beforehand, because later lookups need the main page again.
			if (browser.CheckFrameExistsById("wfx-frame-popup", new[] { "NoRegEx" }))
			{
				string currentUrl = browser.GETURL();
				browser.FrameAttachById("wfx-frame-popup", new[] { "NoRegEx" });
				if ((browser.DivByIdClick("popupClosePanel", new[] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
			}

			infoBox.Update(browser.SafehWnd(), @"Clicked Search", LogFileName);
			// The site has two layouts. The older one offers Search as a span and the newer one as
			// a link with that title, and the same split recurs on later pages.
			if (browser.SpanByTextExists("Search", new[] { "NoRegEx" }))
			{
				if ((browser.SpanByTextClick("Search", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return;
			}
			else
			{
				if ((browser.LinkByTitleClick("Search", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return;
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			CF.WaitUsingTicks(3);

			// Policy numbers entered without the prefix get it added. For example, 12345 becomes
			// FMQ12345, and the result link is then matched on that full text.
			if (!string.IsNullOrWhiteSpace(PolicyID) && !PolicyID.Contains("FMQ")) PolicyID = "FMQ" + PolicyID;

			// A Search span still present after the click marks the older layout, whose form uses
			// element ids. The else branch fills the newer form located by fieldref. Both set
			// search type, key name and value, then click Search.
			if (browser.SpanByTextExists("Search", new[] { "NoRegEx" }))
			{
				infoBox.Update(browser.SafehWnd(), @"Set Search to Specific Policies and Quotes", LogFileName);
				if ((browser.RadioButtonByNameAndValueClick("_typeOfSearch", "policy", new[] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Set Search By to Policy/Quote Number", LogFileName);
				if ((browser.TextBoxByIdSetValue("_keynameAdvSearch1-inputEl", "Policy/quote number", new[] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Set Policy Id", LogFileName);
				if ((browser.TextBoxByIdSetValue("_keyvalueTextSearch1-inputEl", PolicyID, new[] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Clicked Search", LogFileName);
				if ((browser.SpanByTextAndIndexClick("Search", 1, new[] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				// The result link is clicked only when its text or title equals the policy number.
				// Otherwise the results page is left open for the user.
				if (browser.LinkByTextExists(PolicyID))
				{
					infoBox.Update(browser.SafehWnd(), @"Clicked Policy Id", LogFileName);
					if ((browser.LinkByTextClick(PolicyID)) == NOPAGE) return;
				}
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Set Search to Specific Policies and Quotes", LogFileName);
				if ((browser.RadioButtonByFieldRefAndIndexClick("SearchInput.SearchType", 1, new[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Set Search By to Policy/Quote Number", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("PolicySearchKeyInput.PolicyData", "Policy/quote number", new[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Set Policy Id", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("PolicySearchKeyInput.PolicyDataValue", PolicyID, new[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				infoBox.Update(browser.SafehWnd(), @"Clicked Search", LogFileName);
				if ((browser.DivByTextClick("Search", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return;
				CF.WaitUsingTicks(.5);

				if (browser.LinkByTitleExists(PolicyID))
				{
					infoBox.Update(browser.SafehWnd(), @"Clicked Policy Id", LogFileName);
					if ((browser.LinkByTitleClick(PolicyID)) == NOPAGE) return;
				}
			}
		}

		/// <summary>
		/// Loads this user's saved defaults. package stays null when no default exists.
		/// bool.TryParse leaves onePackageOnly false when the default is missing or cannot be
		/// parsed.
		/// </summary>
		protected override void GetDefaults()
		{
			package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "EdisonPackage")?.DefaultValue;
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "EdisonHFPackageOnly")?.DefaultValue, out onePackageOnly);
		}

		/// <summary>
		/// Identifies the page in the open window and returns the handler for it, setting
		/// pageFound. It returns null when no window exists after the first scan or when no known
		/// page matches.
		/// </summary>
		protected override WebSiteCarrier.PageCallback ScanForPage()
		{
			pageFound = false;

			// The rating-site window is preferred. The portal window is used only when no
			// rating-site window is found.
			browser.AttachToPageByURL("duckcreekondemand.com", AttachToPageTimeoutLength);
			if (!browser.Exists) browser.AttachToPageByURL("windwardrisk.com", AttachToPageTimeoutLength);

			// A hands-free run that finds the site already open logs out and closes it first, so
			// that quoting starts from a fresh login rather than someone else's session.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), @"Site already open.  Closing site before running HandsFree", LogFileName);
					DuckCreekLogout();
					CF.WaitUsingTicks(1);
					if (browser.Exists) browser.Close();
				}
			}

			// With no window, the first scan returns CreateSite to open the site. Any later scan
			// returns null with pageFound false, since the window has been closed.
			if (!browser.Exists)
			{
				if (firstRun)
				{
					firstRun = false;
					pageFound = true;
					return new WebSiteCarrier.PageCallback(CreateSite);
				}
				else
				{
					pageFound = false;
					return null;
				}
			}


			// Runs once per instance. Any exception from maximizing or bringing the window forward
			// is swallowed, because window placement does not affect quoting.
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

			// The login form is detected before the checks below, so a login page always goes to
			// LoginPage whatever else is on screen.
			if (browser.TextBoxByIdExists("txtUserName", new[] { "UseRegEx" }))
			{
				return new WebSiteCarrier.PageCallback(LoginPage);
			}
			else
			{
				// In hands-free mode, a session this run did not log into is logged out and the
				// login URL reloaded. If neither the login box nor the Get My Quote link appears
				// afterwards, a zero quote is recorded and the browser closed, since the session
				// cannot be checked.
				if (!LoginVisited && handsFree)
				{
					DuckCreekLogout();

					CF.WaitUsingTicks(1);
					browser.GoTo(GetCreateSiteURL());
					CF.WaitUsingTicks(1);

					if (!browser.TextBoxByIdExists("txtUserName", new[] { "UseRegEx" }) && !browser.LinkByTextExists("Get My Quote"))
					{
						CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
						browser.Close();

						return null;
					}
				}

				// The checks run top to bottom and the first match wins, so order matters. The
				// portal link comes first, then the rating-site home. Page titles from the older
				// layout are paired with h1 headings from the newer one. The popup-only home check
				// applies only until the home handler has run once. The timed-out login form is
				// checked last.
				if (browser.LinkByTextExists("Duck Creek", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(WinwardRiskHomePage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "HOME" || browser.DivByClassExists("dashboard-page", new[] { "UseRegEx" })) return new WebSiteCarrier.PageCallback(DuckCreekHomePage);
				else if (!DuckCreekHomePageVisited && browser.DivByIdExists("wfx-player-popup", new[] { "NoRegEx", "AnyDisplay" })) return new WebSiteCarrier.PageCallback(DuckCreekHomePage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "NEW QUOTE" || browser.ParaByTextExists("New Quote", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(NewQuotePage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "PROPERTY ADDRESS") return new WebSiteCarrier.PageCallback(AddressPage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CUSTOMER INFO") return new WebSiteCarrier.PageCallback(CustomerInformationPage);
				else if (browser.ElementByTagAndTextExists("h1", "Customer Information", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(AddressCustomerInformationPage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "PROPERTY INFO" || browser.ElementByTagAndTextExists("h1", "Property Info", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(PropertyInformationPage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CLAIMS INFO" || browser.ElementByTagAndTextExists("h1", "Claims Info", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(ClaimsInfoPage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "QUOTE MATRIX" || browser.ElementByTagAndTextExists("h1", "Quote Matrix", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(CoveragesPage);
				else if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CUSTOMIZE" || browser.ElementByTagAndTextExists("h1", "Customize", new[] { "NoRegEx" })) return new WebSiteCarrier.PageCallback(PremiumPage);
				else if (browser.TextBoxByIdExists("username-inputEl")) return new WebSiteCarrier.PageCallback(TimedOutLoginPage);
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Handles the portal login. The form is filled on the first visit only. The loop then
		/// waits while the user-name box remains, for at most 61 passes, since tries counts down
		/// from 60 and the loop runs while it is not below zero.
		/// </summary>
		protected override string LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Login Page", LogFileName);

			if (!LoginVisited)
			{
				LoginVisited = true;
				FillLogin();
			}
			bool checkedLogins = false;
			int tries = 60;

			while (browser.TextBoxByIdExists("txtUserName", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && !(tries < 0))
			{
				CF.WaitUsingTicks(1);

				// Either the access-denied div or the login error span means the credentials were
				// rejected. Any page dialog is dismissed before deciding what to do.
				if (browser.DivByIdExists(@"You do not have access to Example Express. Please contact your administrator or login.") ||
					browser.SpanByIdExists("dnn_ctr2030_Portal_Login_ctlLoginOld_lblLoginErrorMessage"))
				{
					if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

					// Hands-free runs stop here: a zero quote is recorded, the result is set to
					// Invalid Logins, the browser is closed and valid is cleared.
					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), @"Invalid Login Credentials - Creating 0 Quote", LogFileName);
						CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
						result = "Invalid Logins";
						browser.Close();
						valid = false;
						return string.Empty;
					}
					else
					{
						// Interactive runs re-check credentials once per call. The old CLI is kept
						// in temp, and the form is refilled only when the new CLI differs in user
						// name or password, so an unchanged login is not resubmitted.
						if (!checkedLogins)
						{
							checkedLogins = true;
							infoBox.Update(browser.SafehWnd(), @"Invalid Login Credentials", LogFileName, true);
							CarrierLoginInfo temp = CLI;
							LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
							GetQuotingLogins();

							if (temp.Username != CLI.Username || temp.Password != CLI.Password)
								FillLogin();

							CF.WaitUsingTicks(1);
						}
					}
				}

				tries--;
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			return string.Empty;
		}

		/// <summary>
		/// Dismisses an OK span if present, then fills the user name and password and clicks Sign
		/// In. A NOPAGE result at any step stops the fill. Both LoginPage and OpenWebsite call it,
		/// and CLI must already be set.
		/// </summary>
		protected override void FillLogin()
		{
			if (browser.SpanByTextExists("OK")) browser.SpanByTextClick("OK");
			CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), @"Setting User Name", LogFileName);
			if ((browser.TextBoxByIdSetValue("txtUserName", CLI.Username, new[] { "Highlight", "UseRegEx" })) == NOPAGE) return;

			infoBox.Update(browser.SafehWnd(), @"Setting Password", LogFileName);
			if ((browser.TextBoxByIdSetValue("txtPassword", CLI.Password, new[] { "Highlight", "UseRegEx", "Password" })) == NOPAGE) return;
			CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), @"Clicked Log In Button", LogFileName);
			if ((browser.ButtonByValueClick("Sign In")) == NOPAGE) return;
		}

		/// <summary>
		/// Handles the portal home page. On the first visit it clicks the link to the rating site.
		/// Without that link, a hands-free run records a zero quote, logs out and closes, while an
		/// interactive run only asks the user to close the site.
		/// </summary>
		private string WinwardRiskHomePage()
		{
			infoBox.Update(browser.SafehWnd(), @"Windward Risk Home Page", LogFileName);

			if (!WindWardRiskHomePageVisited)
			{
				WindWardRiskHomePageVisited = true;

				infoBox.Update(browser.SafehWnd(), @"Clicked Duck Creek Link - Waiting for Page to Load", LogFileName);

				if (!browser.LinkByTextExists("Duck Creek"))
				{
					if (handsFree)
					{
						CreateZeroQuote("Not able to find the Duck Creek link. Verify logins have access.");
						result = "Error";
						valid = false;
						infoBox.Update(browser.SafehWnd(), @"Clicked Logout and closing site", LogFileName);
						browser.LinkByIdClick("lnkLogout", new string[] { "HighLight" });
						if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
						browser.Close();
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), @"Not able to find the Duck Creek link. Close site to continue with next quote", LogFileName, true);
					}

					return string.Empty;
				}

				infoBox.Update(browser.SafehWnd(), @"Clicked Duck Creek", LogFileName);
				if (browser.LinkByTextClick("Duck Creek", new string[] { "NoRegEx", "Highlight" }) == NOPAGE) return NO_PAGE;
			}

			// Uses the same window hand-off as OpenPolicy, with no time cap. It waits until the
			// portal window with the link is gone, stopping early only when the user skips or
			// cancels.
			while (browser.LinkByTextExists("Duck Creek", new[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				string currentUrl = browser.GETURL();
				browser.AttachToPageByURL("duckcreekondemand.com", AttachToPageTimeoutLength);

				if (browser.GETURL().Contains("duckcreekondemand.com"))
				{
					browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
					if (browser.Exists) if (!browser.GETURL().Contains("duckcreekondemand.com")) browser.Close();
				}
				else
				{
					browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
				}
			}

			CF.WaitUsingTicks(5);

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		/// <summary>
		/// Handles the rating-site home page. On the first visit it closes the guided-tour popup
		/// and clicks New Quote, as a span or a titled link depending on the layout. It then waits
		/// until the home markers disappear.
		/// </summary>
		private string DuckCreekHomePage()
		{
			infoBox.Update(browser.SafehWnd(), @"Duck Creek Home Page", LogFileName);

			if (!DuckCreekHomePageVisited)
			{
				DuckCreekHomePageVisited = true;

				CF.WaitUsingTicks(2);

				// The frame is entered to close the popup. The page is then re-attached through
				// the URL saved before entering, so that New Quote can be found on the main page.
				if (browser.CheckFrameExistsById("wfx-frame-popup", new[] { "NoRegEx" }))
				{
					string currentUrl = browser.GETURL();
					browser.FrameAttachById("wfx-frame-popup", new[] { "NoRegEx" });

					infoBox.Update(browser.SafehWnd(), @"Closed Popup", LogFileName);
					if ((browser.DivByIdClick("popupClosePanel", new[] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
					browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
				}

				infoBox.Update(browser.SafehWnd(), @"Clicked New Quote", LogFileName);
				if (browser.SpanByTextExists("New Quote", new[] { "NoRegEx" }))
				{
					if ((browser.SpanByTextClick("New Quote", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				}
				else
				{
					if ((browser.LinkByTitleClick("New Quote", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				}
			}

			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "HOME" || browser.DivByClassExists("dashboard-page", new[] { "UseRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		/// <summary>
		/// Sets the effective date once. Hands-free runs click Start, as a span or a div;
		/// interactive runs ask the user to check the entries. It then waits for the New Quote page
		/// to go away while watching for errors.
		/// </summary>
		private string NewQuotePage()
		{
			infoBox.Update(browser.SafehWnd(), @"New Quote Page", LogFileName);

			if (!NewQuotePageVisited)
			{
				NewQuotePageVisited = true;

				infoBox.Update(browser.SafehWnd(), @"Setting Effective Date", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("PolicyInput.EffectiveDate", effectiveDate, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}

			if (handsFree)
			{

				infoBox.Update(browser.SafehWnd(), @"Clicked Start Button", LogFileName);
				if (browser.SpanByTextExists("Start", new string[1] { "UseRegEx" }))
				{
					if (browser.SpanByTextClick("Start", new string[2] { "Highlight", "UseRegEx" }) == NOPAGE) return NO_PAGE;
				}
				else { if (browser.DivByTextClick("Start", new string[2] { "Highlight", "UseRegEx" }) == NOPAGE) return NO_PAGE; }
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Entries and Click Start", LogFileName, true);
			}

			// The shared error-watch pattern. Each pass checks for errors until a non-empty list
			// appears. The page is re-checked so that errors shown after navigation are not
			// charged to this page. The first error becomes the zero-quote message and the rest,
			// joined by new lines, the extra text. For example, errors A, B and C give message A
			// and extra text "B", newline, "C". Hands-free runs then log out and close.
			bool checkedForError = false;
			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "NEW QUOTE" || browser.ParaByTextExists("New Quote", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "NEW QUOTE" && !browser.ParaByTextExists("New Quote", new[] { "NoRegEx" })) break;
						checkedForError = true;
						string errorMessage = errors[0];
						string addDesc = string.Empty;
						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							addDesc = String.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, !handsFree);
						CreateZeroQuote(errorMessage, addDesc);

						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		/// <summary>
		/// Logs out in either layout. The older one has a logout link by id. The newer one hides
		/// Log Out behind a button titled with the user's name, read first from the user-name
		/// element. When neither exists nothing is clicked. Any page dialog is dismissed at the
		/// end.
		/// </summary>
		private void DuckCreekLogout()
		{
			if (browser.LinkByIdExists("id_LogOut", new[] { "NoRegEx" }))
			{
				browser.LinkByIdClick("id_LogOut", new[] { "HighLight", "NoRegEx", "NoWait" });
			}
			else
			{
				string userName = browser.ElementByTagAndAttributeValueGetText("button", "data-dc-name", "UserInput.Name", new[] { "NoRegEx" });

				if (!string.IsNullOrWhiteSpace(userName))
				{
					browser.ButtonByTitleClick(userName, new[] { "NoRegEx" });
					CF.WaitUsingTicks(1);
					browser.ButtonByTitleClick("Log Out", new[] { "NoRegEx" });
				}
			}

			if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
		}

		/// <summary>
		/// Handles the address page. It fills the address once and returns the helper's failure
		/// text unchanged. It then clicks Next or prompts the user, and waits on the page title
		/// with the same error watch as the other pages.
		/// </summary>
		private string AddressPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Address Page", LogFileName);

			if (!AddressPageVisited)
			{
				AddressPageVisited = true;

				string results = FillAddressFields();

				if (!string.IsNullOrWhiteSpace(results)) return results;
			}

			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Next", LogFileName);
				if ((browser.SpanByTextClick("Next", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Information and Click Next", LogFileName, true);
			}

			bool checkedForError = false;
			while (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "PROPERTY ADDRESS" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "PROPERTY ADDRESS") break;
						checkedForError = true;
						string error = errors[0];
						string errorAdd = string.Empty;
						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							errorAdd = String.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, errorAdd);
						
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			// The spinner wait follows the loop, so the next scan does not read a page that is
			// still loading.
			WaitForSpinner(1, 15, 0);

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		private string FillAddressFields()
		{
			infoBox.Update(browser.SafehWnd(), @"Setting Street Address", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.Address1", ho.Address, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			if (!string.IsNullOrWhiteSpace(ho.Address2))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Address Line 2", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.Address2", ho.Address2, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			infoBox.Update(browser.SafehWnd(), @"Setting City", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.City", ho.City, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			infoBox.Update(browser.SafehWnd(), @"Setting City", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.State", ho.State, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			infoBox.Update(browser.SafehWnd(), @"Setting Zip Code", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.ZipCode", ho.Zip, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			infoBox.Update(browser.SafehWnd(), @"Setting Policy Type", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("DwellingInput.Form", formType, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			// The validate control is a span in one layout and a div reading VERIFY ADDRESS in the
			// other.
			infoBox.Update(browser.SafehWnd(), @"Clicked Validate Address", LogFileName);
			if (browser.SpanByTextExists("Validate Address", new[] { "NoRegEx" }))
			{
				if ((browser.SpanByTextClick("Validate Address", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
			}
			else
			{
				if ((browser.DivByTextClick("VERIFY ADDRESS", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
			}

			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			// The confirmation appears either as a visible dialog div or inside a popup frame. The
			// frame branch saves the URL, attaches into the frame to click Accept, and re-attaches
			// to the page afterwards.
			if (browser.DivByClassIsVisible("dialog", new[] { "NoRegEx" }))
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Accept Address", LogFileName);
				if ((browser.DivByTextClick("Accept", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}
			else
			{
				string currentUrl = browser.GETURL();
				browser.FrameAttachById("dctPopup", new string[1] { "UseRegEx" });
				infoBox.Update(browser.SafehWnd(), @"Clicked Accept Address", LogFileName);
				if ((browser.LinkByTextClick("Accept", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
				browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
			}

			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			return string.Empty;
		}

		/// <summary>
		/// Handles the customer page with the same shape as AddressPage: fill once, click Next or
		/// prompt, then wait with the error watch while the title reads CUSTOMER INFO.
		/// </summary>
		private string CustomerInformationPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Customer Information Page", LogFileName);

			if (!CustomerInformationPageVisited)
			{
				CustomerInformationPageVisited = true;

				string results = FillCustomerInformationFields();

				if(!string.IsNullOrWhiteSpace(results)) return results;

			}

			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Next", LogFileName);
				if ((browser.SpanByTextClick("Next", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Entries and Click Next", LogFileName, true);
			}

			bool checkedForError = false;
			while (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CUSTOMER INFO" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "CUSTOMER INFO") break;
						checkedForError = true;

						string error = errors[0];
						string addText = string.Empty;

						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							addText = string.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, addText);

						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		/// <summary>
		/// Fills the insured's details. Optional fields such as middle initial, suffix, phones,
		/// email and date of birth are typed only when the translator produced a value. It returns
		/// NO_PAGE on the first failed step and an empty string otherwise.
		/// </summary>
		private string FillCustomerInformationFields()
		{
			infoBox.Update(browser.SafehWnd(), @"Setting Entity Type", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.EntityType", entityType, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			// Entity name is typed only for non-individual entity types. GetEntityType maps
			// unknown types to Individual, so those skip it.
			if(entityType!= "Individual")
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Entity Name", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.EntityName", client.EntityName, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			infoBox.Update(browser.SafehWnd(), @"Setting First Name", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.FirstName", client.NameFirst, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			if(!string.IsNullOrWhiteSpace(middleInitial))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Middle Initial Type", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.MiddleName", middleInitial, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			infoBox.Update(browser.SafehWnd(), @"Setting Last Name", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("AccountInput.LastName", client.NameLast, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			if(!string.IsNullOrWhiteSpace(suffix))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Suffix", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.Suffix", suffix, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			if(!string.IsNullOrWhiteSpace(phoneNumber))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Phone Number", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.PrimaryPhone", phoneNumber, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			if (!string.IsNullOrWhiteSpace(otherPhoneNumber))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Other Phone Number", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.SecondaryPhone", otherPhoneNumber, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			if(!string.IsNullOrWhiteSpace(emailAddress))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Email Address", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.Email", emailAddress, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			if(!string.IsNullOrWhiteSpace(dateOfBirth))
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Date of Birth", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("AccountInput.Birthdate", dateOfBirth, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}


			infoBox.Update(browser.SafehWnd(), @"Setting Currently Insured", LogFileName);
			// The prior-insurance answer is typed with the KeydownJS option and followed by an
			// extra pause, since the follow-up fields depend on it.
			if ((browser.TextBoxByFieldRefSetValue("PolicyInput.PropertyCurrentlyInsured", priorInsurance, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);
			CF.WaitUsingTicks(2);

			// Three outcomes matching the translator's three values. A new purchase needs a
			// purchase date. The bare No, with no lapses recorded, ticks the no-previous-insurance
			// box. Every other case, including Yes and No with lapses, fills the prior policy's
			// expiration date.
			if (priorInsurance == "No, New Home Purchase")
			{
				infoBox.Update(browser.SafehWnd(), @"Setting Currently Insured", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.PurchaseDate", purchaseDate, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}
			else
			{
				if (priorInsurance == "No" && ho.AnyLapses == "No")
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Currently Insured", LogFileName);
					if ((browser.CheckBoxByFieldRefCheck("PolicyInput.NoPreviousInsurance", new string[] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Currently Insured", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("PriorInsurance.ExpirationDate", priorExpirationDate, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}
			}

			WaitForSpinner(1, 15, 0);
			CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), @"Unchecking Thank you email", LogFileName);
			// The send-quote-email box is unticked on every fill, so quoting here does not send
			// the client the site's email.
			if ((browser.CheckBoxByFieldRefUnCheck("AccountInput.SendQuoteEmail", new string[] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			return string.Empty;
		}

		/// <summary>
		/// The newer layout shows address and customer fields on a single page. Both fill helpers
		/// run in that order on the first visit, and the first one that fails returns its result.
		/// </summary>
		private string AddressCustomerInformationPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Customer Information Page", LogFileName);

			if (!AddressCustomerInformationPageVisited)
			{
				AddressCustomerInformationPageVisited = true;

				string results = FillAddressFields();

				if (!string.IsNullOrWhiteSpace(results)) return results;
				results = FillCustomerInformationFields();

				if (!string.IsNullOrWhiteSpace(results)) return results;

			}

			// Next is a span in one layout and a div in the other. The spinner wait after the
			// click covers the page transition.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Next", LogFileName);
				if (browser.SpanByTextExists("Next", new[] { "NoRegEx" }))
				{
					if ((browser.SpanByTextClick("Next", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				}
				else { if ((browser.DivByTextClick("Next", new string[2] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE; }

				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Entries and Click Next", LogFileName, true);
			}

			bool checkedForError = false;
			// This page is recognised by its h1 heading rather than a page title, so the wait and
			// the re-check inside it test the heading.
			while ((browser.ElementByTagAndTextExists("h1", "Customer Information", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (!browser.ElementByTagAndTextExists("h1", "Customer Information", new[] { "NoRegEx" })) break;

						checkedForError = true;

						string error = errors[0];
						string addText = string.Empty;

						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							addText = string.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, addText);

						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;

		}

		/// <summary>
		/// Handles the property page. Fields that may be absent or locked, such as year built,
		/// square feet, floor, units, protection class and hydrant distance, are typed only when
		/// present and not read-only. The other fields are typed every time.
		/// </summary>
		private string PropertyInformationPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Property Info Page", LogFileName);
			if (!PropertyInformationPageVisited)
			{
				PropertyInformationPageVisited = true;

				infoBox.Update(browser.SafehWnd(), @"Setting Home Type", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.BuildingType", structureType, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (browser.TextBoxByFieldRefExists("DwellingInput.YearBuilt", new string[] { "NoRegEx", "NotReadOnly"}))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Year Built", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.YearBuilt", ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				if(browser.TextBoxByFieldRefExists("DwellingInput.SquareFeet", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Square Feet", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.SquareFeet", ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Construction Type", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.Construction", construction, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "NoBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Foundation Type", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.FoundationType", foundation, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Stories", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.NumberOfStories", stories, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Families", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.NumberOfFamilies", families, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Electrical Amps", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.ElectricalSystem", electricCircuitAmps, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (browser.TextBoxByFieldRefExists("DwellingInput.StoryOfUnit", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Floor", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.StoryOfUnit", floor, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				if (browser.TextBoxByFieldRefExists("DwellingInput.NumberOfUnits", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Units In Building", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.NumberOfUnits", unitsInBuilding, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				if (browser.TextBoxByFieldRefExists("DwellingInput.NumberOfUnitsFireDivision", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Units in Firewall", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.NumberOfUnitsFireDivision", unitsInFireWall, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Roof Shape", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RoofGeometry", roofShape, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(2);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Roof Material", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RoofType", roofMaterial, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(2);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Roof Material", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("UnderwritingQuestionsInput.RoofReplaced", roofUpdated, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				// The roof replacement year is asked only after the site receives a Yes.
				// GetRoofUpdated returns Yes only for a full update later than the year built.
				if (roofUpdated == "Yes")
				{
					WaitForSpinner(1, 15, 0);
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), @"Setting Roof Year", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("UnderwritingQuestionsInput.RoofReplacedYear", ho.UpdateRoofYear, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Plumbing Type", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.PrimaryPlumbingType", plumbingType, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Swimming Pool", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("UnderwritingQuestionsInput.SwimmingPool", pool, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Screen Enclosure", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("SwimmingPoolSubQuestions.AttachedPoolEnclosure", screenedEnclosure, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Occupancy", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.OccupancyType", occupancy, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Primary or Seasonal", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.UseType", primaryOrSeasonal, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Rental Frequency", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RentalFrequency", rentalFrequency, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				// gatedCommunity holds the fieldref of the checkbox to tick, built by
				// GetSecuredCommunity. An empty value means no secured-community box is ticked.
				if (!string.IsNullOrWhiteSpace(gatedCommunity))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Secured Community", LogFileName);
					if ((browser.CheckBoxByFieldRefCheck(gatedCommunity, new string[] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Burglar Alarm", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.BurglarAlarm", burglarAlarm, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Burglar Alarm", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.FireAlarm", fireAlarm, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Sprinkler", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.Sprinkler", sprinkler, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (browser.TextBoxByFieldRefExists("DwellingInput.RatedProtectionClass", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Protection Class", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RatedProtectionClass", protectionClass, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				if (browser.TextBoxByFieldRefExists("DwellingInput.DistanceToHydrant", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Distance to Fire Hydrant", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.DistanceToHydrant", distanceToFireHydrant, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				// The wind-mitigation block runs only when the translator set windMitForm. That
				// happens when the property has a wind-mitigation form on file, and the comparison
				// uses the same double-spaced text the translator assigns.
				if (windMitForm == "Inspection  Form")
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Wind Mitigation Form", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.WindMitigationForm", windMitForm, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Roof Covering", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RoofCovering", roofCovering, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Roof Deck Attachment", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RoofDeckAttachment", roofDeckAttachment, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Roof Wall Connection", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.RoofWallAttachment", roofWallConnection, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Secondary Water Resistance", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.SecondaryWaterResistance", swr, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Opening Protection", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("DwellingInput.OpeningProtection", openingProtection, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}
			}

			// Next is clicked even on a revisit, because the visited guard covers only the field
			// filling.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Next", LogFileName);
				if (browser.SpanByTextExists("Next", new[] { "NoRegEx" }))
				{
					if ((browser.SpanByTextClick("Next", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				}
				else { if ((browser.DivByTextClick("Next", new string[2] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE; }

				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Entries and Click Next", LogFileName, true);
			}

			bool checkedForError = false;
			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "PROPERTY INFO" || browser.ElementByTagAndTextExists("h1", "Property Info", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "PROPERTY INFO" && !browser.ElementByTagAndTextExists("h1", "Property Info", new[] { "NoRegEx" })) break;

						checkedForError = true;

						string error = errors[0];
						string addText = string.Empty;

						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							addText = string.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, addText);

						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			return string.Empty;
		}

		/// <summary>
		/// Handles the claims page. It answers the two loss questions, adds one row per stored
		/// claim and ticks the terms box, all on the first visit. It then moves on with the usual
		/// Next, prompt and error watch.
		/// </summary>
		private string ClaimsInfoPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Claims Info Page", LogFileName);
			if (!ClaimsInfoPageVisited)
			{
				ClaimsInfoPageVisited = true;
				infoBox.Update(browser.SafehWnd(), @"Setting Losses", LogFileName);
				// Radio index 0 answers yes and index 1 answers no.
				if ((browser.RadioButtonByFieldRefAndIndexClick("UnderwritingQuestionsInput.AnyLosses", fiveYearLosses ? 0 : 1, new[] { "Highlight", "NoRegEx" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (fiveYearLosses)
				{
					// Each claim row opens an entry form. The page URL is saved before the loop so
					// that each iteration can re-attach to the main page after the form closes.
					string currentUrl = browser.GETURL();
					for (int index = 0; index < fiveYearClaimDate.Count(); index++)
					{
						infoBox.Update(browser.SafehWnd(), @"Setting Losses", LogFileName);

						// The older layout's first Add span belongs to this group. The newer
						// layout uses an ADD CLAIM div.
						if(browser.SpanByTextExists("Add", new[] { "NoRegEx" }))
						{
							if ((browser.SpanByTextAndIndexClick("Add", 0, new[] { "Highlight", "NoRegEx" })) == NOPAGE) return NOPAGE;
						}
						else
						{
							if ((browser.DivByTextClick("ADD CLAIM", new[] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE;
						}
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						// When no dialog div is visible, the form is in a popup frame. The code
						// waits up to 10 units of CF.ElapsedTime for the frame, then attaches to
						// it before typing.
						if (!browser.DivByClassIsVisible("dialog", new[] { "NoRegEx" }))
						{
							DateTime checkStartDateTime = DateTime.Now;

							while (!browser.CheckFrameExistsById("dctPopup_dctPopupWindow", new[] { "UseRegEx" }) && CF.ElapsedTime(checkStartDateTime) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
								CF.WaitUsingTicks(1);
							browser.FrameAttachById("dctPopup_dctPopupWindow", new[] { "UseRegEx" });
						}

						infoBox.Update(browser.SafehWnd(), @"Setting Date of Loss", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.DateOfLoss", fiveYearClaimDate[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Loss Type", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.LossType", fiveYearClaimType[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Loss Amount", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.AmountPaid", fiveYearClaimAmount[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Description", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.Description", fiveYearClaimDescription[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Losses", LogFileName);

						// OK is a span or a div depending on the layout. The spinner wait and the
						// re-attach that follow put control back on the page before the next
						// claim.
						if (browser.SpanByTextExists("OK", new[] { "NoRegEx" }))
						{
							if ((browser.SpanByTextClick("OK", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
						}
						else
						{

							if ((browser.DivByTextClick("OK", new string[2] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE;
						}
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
					}
				}


				infoBox.Update(browser.SafehWnd(), @"Setting Sinkhole Losses", LogFileName);
				if ((browser.RadioButtonByFieldRefAndIndexClick("UnderwritingQuestionsInput.AnyLossesEarthMovement", sinkholeLosses ? 0 : 1, new[] { "Highlight", "NoRegEx" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (sinkholeLosses)
				{
					string currentUrl = browser.GETURL();
					for (int index = 0; index < sinkholeClaimDate.Count(); index++)
					{
						infoBox.Update(browser.SafehWnd(), @"Setting Losses", LogFileName);

						if (browser.SpanByTextExists("Add", new[] { "NoRegEx" }))
						{
							// In the older layout the sinkhole group's Add is the second Add span.
							if ((browser.SpanByTextAndIndexClick("Add", 1, new[] { "Highlight", "NoRegEx" })) == NOPAGE) return NOPAGE;
						}
						else
						{
							// In the newer layout the sinkhole button's index depends on the
							// answer above: 1 when five-year losses were entered and 0 otherwise.
							int iterationSwitch = (fiveYearLosses ? 1 : 0);
							if ((browser.DivByTextAndIndexClick("ADD CLAIM", iterationSwitch, new[] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE;
						}
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						if (!browser.DivByClassIsVisible("dialog", new[] { "NoRegEx" }))
						{
							DateTime checkStartDateTime = DateTime.Now;

							while (!browser.CheckFrameExistsById("dctPopup_dctPopupWindow", new[] { "UseRegEx" }) && CF.ElapsedTime(checkStartDateTime) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
								CF.WaitUsingTicks(1);
							browser.FrameAttachById("dctPopup_dctPopupWindow", new[] { "UseRegEx" });
						}

						infoBox.Update(browser.SafehWnd(), @"Setting Date of Sinkhole Loss", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.DateOfLoss", sinkholeClaimDate[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Sinkhole Loss Amount", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.AmountPaid", sinkholeClaimAmount[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Sinkhole Description", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("LossInput.Description", sinkholeClaimDescription[index], new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Losses", LogFileName);

						if (browser.SpanByTextExists("OK", new[] { "NoRegEx" }))
						{
							if ((browser.SpanByTextClick("OK", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
						}
						else
						{

							if ((browser.DivByTextClick("OK", new string[2] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE;
						}
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						browser.AttachToPageByURL(currentUrl, AttachToPageTimeoutLength, false);
					}
				}

				// The terms box is ticked only on the first visit, together with the claims. Next
				// is still clicked on later visits.
				infoBox.Update(browser.SafehWnd(), @"Checking Terms and Conditions", LogFileName);
				if ((browser.CheckBoxByFieldRefCheck("PolicyInput.TermsAndConditions", new[] { "Highlight", "NoRegEx" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}

			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), @"Clicked Next", LogFileName);
				if (browser.SpanByTextExists("Next", new[] { "NoRegEx" }))
				{
					if ((browser.SpanByTextClick("Next", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return NO_PAGE;
				}
				else { if ((browser.DivByTextClick("Next", new string[2] { "Highlight", "UseRegEx" })) == NOPAGE) return NO_PAGE; }

				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Verify Entries and Click Next", LogFileName, true);
			}

			bool checkedForError = false;
			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CLAIMS INFO" || browser.ElementByTagAndTextExists("h1", "Claims Info", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "CLAIMS INFO" && !browser.ElementByTagAndTextExists("h1", "Claims Info", new[] { "NoRegEx" })) break;
						checkedForError = true;
						string error = errors[0];
						string errorAdd = string.Empty;
						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							errorAdd = String.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, errorAdd);
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);

			return string.Empty;
		}

		/// <summary>
		/// Handles the quote matrix. On the first visit it works out Coverage A, running the
		/// replacement-cost estimate when asked, and fills every coverage. Hands-free runs then
		/// pick this company's quote card; interactive runs prompt the user. The method ends in the
		/// error watch while the matrix is showing.
		/// </summary>
		private string CoveragesPage()
		{
			string hwnd;
			infoBox.Update(browser.SafehWnd(), @"Coverages Page", LogFileName);
			if (!CoveragesPageVisited)
			{
				CoveragesPageVisited = true;
				CF.WaitUsingTicks(2);

				// The replacement-cost estimate runs only when requested and only for the HO3 or
				// DP3 forms. Other forms are logged and keep the entered Coverage A.
				if (ho.RCE)
				{
					if (HO3 || DP3)
					{
                        Logging.writeLog("Running RCE for the form type: " + formType , LogFileName);
                        // A stored replacement-cost amount is used first. Only when that comes
                        // back blank is the site's own estimate tool opened and QRGlobals.RCEValue
                        // cleared, so a stale value cannot stand in for the new estimate.
                        string testRCE = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
						if (string.IsNullOrWhiteSpace(testRCE))
						{
							QRGlobals.RCEValue = "";
							infoBox.Update(browser.SafehWnd(), "Get/Edit Replacement Cost", LogFileName);
							hwnd = string.Empty;
							// hwnd names the popup frame only in the older layout, where the tool
							// opens in that frame. The newer layout opens it from a div and passes
							// an empty hwnd.
							if (browser.SpanByTextExists("Get/Edit Replacement Cost", new[] { "NoRegEx" }))
							{
								hwnd = "dctPopup_dctPopupWindow";
								if ((browser.SpanByTextClick("Get/Edit Replacement Cost", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return "Closed Unexpectedly";
							}
							else
							{
								if ((browser.DivByTextClick("Get/Edit Replacement Cost", new string[2] { "NoRegEx", "Highlight" })) == NOPAGE) return "Closed Unexpectedly";
							}
							WaitForSpinner(5, 15, 0);
							CF.WaitUsingTicks(3);

							// The estimate helper runs inside the open tool and is disposed when
							// done. Any exception is logged to both logs and swallowed, so a
							// failed estimate falls through to the messages below instead of
							// ending the quote.
							using (Site_360Value_RCE newRCETab = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", hwnd))
							{
								try
								{
									newRCETab.StartRCE();
								}
								catch (Exception ex)
								{
									Logging.writeLog("Error occurred in " + newRCETab.CarrierName + " and recorded to the " + newRCETab.LogFileName + " Log File", "BelmeRo");
									Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace,  newRCETab.LogFileName);
								}
							}
							DateTime rceStart = DateTime.Now;

							// Waits up to 30 units of CF.ElapsedTime for the tool's frame to close
							// before the values are read.
							while (browser.CheckFrameExistsById("dctPopup_dctPopupWindow", new[] { "UseRegEx" }) && CF.ElapsedTime(rceStart) < 30)
								CF.WaitUsingTicks(1);
							if (string.IsNullOrEmpty(QRGlobals.RCEValue))
								pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;

							else
							{
								// The estimate replaces Coverage A here only when the entered
								// amount is zero. HO-6 rounds to 1000 and other forms to 100.
								if(CF.GetNumbersOnly(coverageA)== "0")
								{
									if (ho.FormType.Contains("HO-6")) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
									else coverageA = CF.RoundUp(QRGlobals.RCEValue, 100);
								}

							}
						}
						else
						{
							if (CF.GetNumbersOnly(coverageA) == "0")
							{
								if (ho.FormType.Contains("HO-6"))
								{
									coverageA = CF.RoundUp(testRCE, 1000);
									QRGlobals.RCEValue = CF.RoundUp(testRCE, 1000);
								}
								else
								{
									coverageA = CF.RoundUp(testRCE, 100);
									QRGlobals.RCEValue = CF.RoundUp(testRCE, 100);
								}
							}
						}

						// Whatever happened above, Coverage A is then set from the estimate
						// rounded to 100 when one exists, or from the entered Coverage A
						// otherwise. Any exception keeps the earlier value.
						try
						{
							if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
							{
								coverageA = CF.RoundUp(QRGlobals.RCEValue, 100);
							}
							else
							{
								coverageA = CF.RoundUp(ho.CoverageA, 100);
							}

						}
						catch
						{}

						// Hands-free HO-3 runs raise Coverage A to the county or rental minimum.
						// UpdateCoverages then recomputes the B and C values, since their
						// percentages depend on Coverage A.
						if (ho.FormType.Contains("HO-3") && handsFree) coverageA = GetMinimumCoverageA(coverageA);

						UpdateCoverages();
					}
					else
					{
                        Logging.writeLog("Can not run an RCE for the form type: " + formType, LogFileName);
                    }
				}
				else
				{
					Logging.writeLog("RCE was not selected, Coverage A Amount of " + coverageA + " will be used for this quote with a form type of : " + formType, LogFileName);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Coverage A (Dwelling)", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("CoverageADwellingInput.Limit", coverageA, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Coverage B (Other Structures)", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("CoverageBOtherStructuresInput.Limit", coverageBPct, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Coverage C (Personal Property)", LogFileName);
				// HO-4 and HO-6 use a dollar Coverage C field. The other forms use a percentage
				// field.
				if (HO6 || HO4)
				{
					if ((browser.TextBoxByFieldRefSetValue("CoverageCPersonalPropertyHO46Input.Limit", coverageC, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				}
				else
				{
					if ((browser.TextBoxByFieldRefSetValue("CoverageCPersonalPropertyHO3Input.Limit", coverageCPct, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				}

				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Personal Property Replacement Cost", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("ReplacementCostContentsInput.ReplacementCostValue", pprc, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Coverage E (Personal Liability)", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("CoverageELiabilityInput.Limit", coverageE, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Coverage F (Medical Payments)", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("CoverageFMedicalInput.Limit", coverageF, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting All Other Perils Deductible", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.Deductible", aopDeductible, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Hurricane Deductible", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.HurricaneDeductible", hurricaneDeductible, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(2, 15, 0);

				// HO-6 alone gets the unit-owner special coverage set to Included and the
				// rented-to-others indicator from the translator.
				if (HO6)
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Unit Owners Special Coverage A", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("UnitOwnersCoverageASpecialCoverageInput.Indicator", "Included", new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					infoBox.Update(browser.SafehWnd(), @"Setting Hurricane Deductible", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("UnitsRegularlyRentedToOthersInput.Indicator", rentedToOthers, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Water Backup", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("WaterBackupAndSumpOverflowInput.Limit", waterBackup, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Water Coverage", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("LimitedWaterDamageInput.Limit_QuoteMatrix", limitedWaterDamage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Roof Coverage", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("QuoteMatrixPageInput.RoofCoverage", roofCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur", "KeydownJS" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
			}

			if (handsFree)
			{
				// Picks this company's quote card. quoteCount counts the cards before it that
				// offer a select control, so selectedIndex is the card's position among selectable
				// cards. For example, if the wanted card is the third and both earlier cards can
				// be selected, selectedIndex is 2. That index is used to click the control and to
				// read the matching premium.
				IWebElement selectedElement = null;
				int selectedIndex = 0;
				int quoteCount = 0;
				if (browser is AutomateChrome)
				{
					AutomateChrome ac = (browser as AutomateChrome);
					String expandedImage = string.Empty;

					// Each company has a logo key searched for in image sources. The company with
					// a separate DP3 logo uses that key only on DP3 quotes.
					if (company == Site_EdisonFLPenOvation_Home.Company.Edison) expandedImage = "EDI_Logo";
					else if (company == Site_EdisonFLPenOvation_Home.Company.Ovation) expandedImage = "OVH_Logo";
					else if (company == Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula) expandedImage = DP3 ? "FPI_Logo_DP3" : "FPI_Logo";


					IList<IWebElement> parents;
					bool isTable = false; // determines if it is the new or old theme

					// A card-container div marks the newer card layout. The older layout lays the
					// quotes out in tables.
					if (browser.DivByClassExists("card-container", new[] { "UseRegEx" }))
					{//new theme
						parents = ac._driver.FindElements(By.XPath("//div[contains(@class, 'card-body')]"));
					}
					else
					{
						isTable = true;
						parents = ac._driver.FindElements(By.TagName("table"));
					}

					// Only blocks with exactly one image are examined. A non-DP3 quote also skips
					// any image whose source mentions DP3, so a DP3 card is not picked for it.
					for (int i = 0; i < parents.Count; i++)
					{
						IList<IWebElement> imgs = parents[i].FindElements(By.TagName("img"));
						if (imgs.Count == 1)
						{
							String srcURL = imgs[0].GetAttribute("src");

							if (srcURL.Contains(expandedImage) && (DP3 || !srcURL.Contains("DP3")))
							{//correct image found now return the correct one
								if (isTable)
								{//old theme
									ReadOnlyCollection<IWebElement> spans = parents[i].FindElements(By.TagName("span"));
									if (spans.Count() > 1 && spans.Any(x => x.Text == "Select Quote And Customize"))
									{
										selectedElement = spans.First(x => x.Text == "Select Quote And Customize");
										selectedIndex = quoteCount;
										break;
									}
								}
								else
								{//new theme
									ReadOnlyCollection<IWebElement> buttons = parents[i].FindElements(By.XPath(@"//button[@title=""Select & Customize"" and not(@disabled)]"));
									if (buttons.Count() > 0)
									{
										selectedElement = buttons[0];
										selectedIndex = quoteCount;
										break;
									}
								}

							}
							else
							{//image doesn't match, but if it has the buttons increment the count
								// A card from another company still adds to quoteCount. In tables
								// it counts only when it has the select span; in the newer layout
								// every single-image card counts.
								if (isTable)
								{//old theme
									ReadOnlyCollection<IWebElement> spans = parents[i].FindElements(By.TagName("span"));
									if (spans.Count() > 1 && spans.Any(x => x.Text == "Select Quote And Customize")) quoteCount++;
								}
								else
								{//new theme
									quoteCount++;
								}
							}
						}
					}
				}

				if (selectedElement != null)
				{
					infoBox.Update(browser.SafehWnd(), @"Clicked Customize", LogFileName);

					if (browser is AutomateChrome)
					{
						AutomateChrome ac = (browser as AutomateChrome);
						try
						{
							// The premium is read before clicking, because the matrix is gone
							// afterwards. Any failure leaves quoteMatrixPremium unset and is
							// ignored.
							ReadOnlyCollection<IWebElement> monthlyElements = ac.FindElementsByXPath("//div[@fieldref='Shopping.Total']");//Both Monthly and Annual are called Shopping.Total, styles control which is shown. We should be good because the order for both will be the same.
							if (monthlyElements.Count > selectedIndex)
								quoteMatrixPremium = monthlyElements[selectedIndex].Text;
						}
						catch { }
					}

					// Clicks by the element's text and selectedIndex rather than the element
					// itself, as a span in one layout and a div in the other.
					if (browser.SpanByTextExists(selectedElement.Text, new[] { "NoRegEx" }))
					{
						browser.SpanByTextAndIndexClick(selectedElement.Text, selectedIndex, new string[2] { "NoRegEx", "Highlight" });
					}
					else
					{
						browser.DivByTextAndIndexClick(selectedElement.Text, selectedIndex, new string[2] { "NoRegEx", "Highlight" });
					}
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), @"Click Select & Customize Button to continue", LogFileName, true);
			}

			bool checkedForError = false;
			// Unlike the other waits this loop has no pause between passes, so it polls the page
			// continuously until the matrix is left, skipped or cancelled.
			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "QUOTE MATRIX" || browser.ElementByTagAndTextExists("h1", "Quote Matrix", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				if (!checkedForError)
				{
					List<string> errors = CheckForError();

					if (errors.Count > 0)
					{
						if (browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) != "QUOTE MATRIX" && !browser.ElementByTagAndTextExists("h1", "Quote Matrix", new[] { "NoRegEx" })) break;
						checkedForError = true;
						string error = errors[0];
						string addText = string.Empty;

						if (errors.Count > 1)
						{
							errors.RemoveAt(0);
							addText = string.Join(Environment.NewLine, errors);
						}

						infoBox.Update(browser.SafehWnd(), error, LogFileName, !handsFree);
						CreateZeroQuote(error, addText);
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
							DuckCreekLogout();
							CF.WaitUsingTicks(1);
							browser.Close();
						}
					}
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			return string.Empty;
		}

		/// <summary>
		/// Handles the customize page. The first visit fills the optional coverages and the
		/// package. Every visit then reads the premium, saves a quote or a zero quote, and waits
		/// until the premium shown changes or the page is left.
		/// </summary>
		private string PremiumPage()
		{
			infoBox.Update(browser.SafehWnd(), @"Premium Page", LogFileName);

			if (!PremiumPageVisited)
			{
				PremiumPageVisited = true;

				// The flood block runs only when the flood label is present and its indicator can
				// be edited. The detail fields follow only when the endorsement is Included.
				if (browser.LabelByTextExists("Flood Coverage Endorsement") && browser.TextBoxByFieldRefExists("FloodInput.Indicator", new string[] { "NoRegEx", "NotReadOnly"}))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Flood Endorsement", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("FloodInput.Indicator", floodEndorsement, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					if (floodEndorsement == "Included")
					{
						infoBox.Update(browser.SafehWnd(), @"Setting Flood losses", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("UnderwritingQuestionsInput.AnyFloodLossesOnBuilding", floodLoss, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						// Flood limits are capped at the home's own coverage. For example, a flood
						// building amount of 300000 with Coverage A at 250000 is sent as 250000,
						// and contents are capped at Coverage C the same way.
						if (CF.ConvertStringToInteger(buildingCoverage) > CF.ConvertStringToInteger(coverageA)) buildingCoverage = coverageA;
						infoBox.Update(browser.SafehWnd(), @"Setting Building Limit", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("FloodInput.BuildingLimit", buildingCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						if (CF.ConvertStringToInteger(contentsCoverage) > CF.ConvertStringToInteger(coverageC)) contentsCoverage = coverageC;
						infoBox.Update(browser.SafehWnd(), @"Setting Contents Limit", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("FloodInput.ContentLimit", contentsCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Flood Deductible", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("FloodInput.Deductible", floodDeductible, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);

						infoBox.Update(browser.SafehWnd(), @"Setting Elevation Difference", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("FloodInput.ElevationDifference", elevationDifference, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);
					}
				}

				infoBox.Update(browser.SafehWnd(), @"Setting Animal Liability", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("DwellingInput.AnimalLiability", animalLiability, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Equipment Breakdown / Service Line", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("EquipmentBreakdownAndServiceLineInput.Limit", equipmentBreakdownServiceLineCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				infoBox.Update(browser.SafehWnd(), @"Setting Identity Theft", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("IdentityFraudExpenseCoverageInput.Indicator", IdentityTheft, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);
				
				infoBox.Update(browser.SafehWnd(), @"Setting Law and Ordinance", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("OrdinanceOrLawInput.Limit", lawOrdinance, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (browser.TextBoxByFieldRefExists("LossAssessmentInput.Limit", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Loss Assessment", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("LossAssessmentInput.Limit", lossAssessment, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}
				
				infoBox.Update(browser.SafehWnd(), @"Setting Fungi/Mold", LogFileName);
				if ((browser.TextBoxByFieldRefSetValue("LimitedFungiBacteriaInput.Limit", fungiMold, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
				CF.WaitUsingTicks(1);
				WaitForSpinner(1, 15, 0);

				if (browser.TextBoxByFieldRefExists("CarportsPoolCagesInput.Limit", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Screen Enclosure/Carport Coverage", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("CarportsPoolCagesInput.Limit", screenedCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					// If the field does not read back the value typed, it is retyped without the
					// leading dollar sign. For example, $10,000 becomes 10,000.
					if (browser.TextBoxByFieldRefGetValue("CarportsPoolCagesInput.Limit", new[] { "NoRegEx" }) != screenedCoverage)
					{
						screenedCoverage = screenedCoverage.TrimStart('$');

						infoBox.Update(browser.SafehWnd(), @"Setting Screen Enclosure/Carport Coverage", LogFileName);
						if ((browser.TextBoxByFieldRefSetValue("CarportsPoolCagesInput.Limit", screenedCoverage, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
						CF.WaitUsingTicks(1);
						WaitForSpinner(1, 15, 0);
					}
				}

				if (browser.TextBoxByFieldRefExists("SinkholeInput.Limit", new string[] { "NoRegEx", "NotReadOnly" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Sinkhole Coverage", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("SinkholeInput.Limit", sinkhole, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);
				}

				// Without a package from defaults or the translator, an interactive user picks one
				// in a combo box that starts on Basic. Ticking Always Use saves the choice as this
				// user's default, reusing the existing default's id if there is one and 0
				// otherwise. An empty pick falls back to Basic.
				if(string.IsNullOrWhiteSpace(package))
				{
					if (!handsFree)
					{
						SetCoordinates();
						infoBox.Update(browser.SafehWnd(), @"Select Premium Special Package", LogFileName, true);
						CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
						CB.txtMessage.Text = @"Select Premium Special Package:";
						CB.cboComboBox.DataSource = packageList;
						CB.lblEntry.Text = "Package";
						CB.cboComboBox.SelectedItem = @"Basic";
						CB.TopMost = true;
						CB.ShowDialog();
						package = CB.cboComboBox.Text;

						if (CB.chkbxAlwaysUse.Checked)
						{
							string DefaultName = "EdisonPackage";
							QRFrontDoorClient.SaveCarrierDefaults(new List<CarrierDefault>() { new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = DefaultName, DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == DefaultName)?.Id ?? default(int) } });
						}

						if (string.IsNullOrWhiteSpace(package))
						{
							package = "Basic";
						}
					}
				}

				// Basic is what the page starts with, so only other packages are set. The note
				// added to addDesc states which package the premium includes.
				if(package != "Basic")
				{
					infoBox.Update(browser.SafehWnd(), @"Setting Package", LogFileName);
					if ((browser.TextBoxByFieldRefSetValue("PremiumSpecialPackageInput.Limit", package, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
					CF.WaitUsingTicks(1);
					WaitForSpinner(1, 15, 0);

					addDesc += " Quote includes " + package + " Package.";
				}			
			}

			WaitForSpinner(5, 15, 0);

			// This local shadows the field, which is why the field is read through this. It holds
			// the company code compared against the page header text.
			string company = string.Empty;
			if (this.company == Site_EdisonFLPenOvation_Home.Company.Edison) company = "EDI";
			else if (this.company == Site_EdisonFLPenOvation_Home.Company.Ovation) company = "OVH";
			else if (this.company == Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula) company = "FPI";

			// The header is split on the separator into parts. A Company: part and a Form: part
			// give their values, and a part without a colon is the policy id. For example, Q1 ||
			// Company: X || Form: Y gives id Q1, company X and form Y. If the header has no id,
			// the policy-number paragraph is used.
			string pageText = browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "Header.Value2", new[] { "NoRegEx" });
			if (string.IsNullOrWhiteSpace(pageText))
				pageText = browser.ElementByTagAndAttributeValueGetText("p", "fieldref", "UserInterface.headervalue2", new[] { "NoRegEx" });
			string pageCompany = string.Empty;
			string pageForm = string.Empty;
			string pagePolicyId = string.Empty;
			string[] pageWords = pageText.Replace(" || ", "*").Split('*');

			foreach (string word in pageWords)
			{
				if (string.IsNullOrWhiteSpace(word)) continue;
				if (word.Contains(":"))
				{
					if (word.Contains("Company:"))
						pageCompany = word.Split(':')[1].Trim();
					else if (word.Contains("Form:"))
						pageForm = word.Split(':')[1].Trim();
				}
				else if (!word.Contains(":"))
				{
					pagePolicyId = word.Trim();
				}
			}

			if (string.IsNullOrWhiteSpace(pagePolicyId)) pagePolicyId = browser.ElementByTagAndAttributeValueGetText("p", "fieldref", "ProductData.CurrentPolicyNumberIdentifier", new[] { "NoRegEx", "Highlight" });

			// Interactive runs add a note naming the company and form from the header. This
			// happens only when the header's company contains this company's code, and the same
			// note is never added twice.
			if (!handsFree && !string.IsNullOrWhiteSpace(pageCompany))
				if (pageCompany.Contains(company)) if (!addDesc.Contains(" " + pageCompany + " " + pageForm + " selected to Quote.")) addDesc += string.Format(" " + pageCompany + " " + pageForm + " selected to Quote.");

			string currentPremium = string.Empty;
			// The premium is read in one of three ways. A premium banner is split on its
			// separator, and with two parts the second is used when no flood was requested.
			// Otherwise the flood include or exclude label carries the price. Otherwise the
			// premium div is read.
			if (browser.DivByClassExists("premium-banner", new[] { "UseRegEx" }))
			{
				//scroll down if on a page where it is not ensured to be on the bottom of the possible scroll down

				if (browser is AutomateChrome)
				{
					AutomateChrome acb = (browser as AutomateChrome);
					acb.actions.SendKeys(OpenQA.Selenium.Keys.End).Perform();
				}

				string allTexts = browser.DivByClassGetText("premium-banner", new[] { "UseRegEx" });

				string[] words = allTexts.Replace("||", "*").Split('*');
				int selection = 0;
				if (words.Count() == 2 && !ho.FloodEndorsement) selection = 1;

				//if flood isn't selected, ignore the first word when adding to taskpane so maintains consistency

				currentPremium = CF.GetNumbersAndDecimalOnly(words[selection]);
			}
			else
			{
				if(browser.ElementByTagAndAttributeValueExists("input", "fieldref", "FloodInput.IndicatorOptions", new[] { "NoRegEx" }))
				{
					string displayText = ho.FloodEndorsement ? "Include Flood Coverage" : "Exclude Flood Coverage";
					if (browser is AutomateChrome)
					{
						AutomateChrome chrome = (browser as AutomateChrome);
						ReadOnlyCollection<IWebElement> possibleFloodCoverageElements = chrome._driver.FindElements(By.XPath("//label[span[text()='" + displayText + "']]"));
						if (possibleFloodCoverageElements.Count > 0) currentPremium = CF.GetNumbersAndDecimalOnly(possibleFloodCoverageElements[0].Text);

					}

				}
				else
				{
					currentPremium = CF.GetNumbersAndDecimalOnly(browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "PolicyPremiums.Premium", new[] { "NoRegEx" }));
				}
				
			}

			// When the page shows 0 but the matrix showed a positive premium and no errors are
			// listed, the matrix premium is used, with a note that some coverages were not priced.
			if(currentPremium=="0" &&  CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(quoteMatrixPremium))>0)
			{
				List<string> errors = CheckForError();

				if (errors.Count == 0)
				{
					currentPremium = CF.GetNumbersAndDecimalOnly(quoteMatrixPremium);
					addDesc += " Some coverages not calculated with premium. Run RCE to complete.";
				}
			}

			// Saves only a positive premium that differs from the last one saved.
			// GetCurrentCoverages and the PQ fields are set first, so the saved quote carries the
			// page's own limits and policy id.
			if (CF.ConvertStringToDouble(currentPremium) > 0 && currentPremium != premium)
			{
				premium = currentPremium;
				GetCurrentCoverages();
				infoBox.Update(browser.SafehWnd(), @"Saving Quote", LogFileName);

				PQ.PremiumText = premium;
				PQ.PolicyId = pagePolicyId;

				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), @"Saving Quote", LogFileName);

					CreateQuote();
					result = currentPremium;

					// When runWithPackages is set, the package moves one step along Basic, Plus,
					// Gold, Platinum. SetPackage applies it and clears premium, and PremiumPage
					// runs again to read and save the next premium.
					if (runWithPackages)
					{
						if (package == "Basic") package = "Plus";
						else if (package == "Plus") package = "Gold";
						else if (package == "Gold") package = "Platinum";

						SetPackage();

						PremiumPage();

						if (package != "Platinum") return string.Empty;
					}

					infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
					DuckCreekLogout();
					CF.WaitUsingTicks(1);
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), @"Adjust description as desired and Click Add Entry", LogFileName, true);
					CreateQuote();
					infoBox.Update(browser.SafehWnd(), @"Close carrier site to continue with next quote", LogFileName, true);
				}
			}
			else
			{
				// No usable premium. Hands-free runs with listed errors record a zero quote and
				// close. Otherwise a zero quote is recorded with the header's policy id and either
				// the default message or the first listed error. Hands-free runs then close, and
				// interactive runs ask the user to resolve the error.
				string errorMessage = "Unidentified Error on page. Unable to complete quote.";
				string addtext = string.Empty;

				List<string> errors = CheckForError();

				if (errors.Count > 0)
				{
					errorMessage = errors[0];
					if (errors.Count > 1)
					{
						errors.RemoveAt(0);
						addtext = String.Join(Environment.NewLine, errors);
					}

					infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, !handsFree);

					CreateZeroQuote(errorMessage, addtext);
					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);

						DuckCreekLogout();
						CF.WaitUsingTicks(1);
						browser.Close();

						return string.Empty;
					}
				}


				infoBox.Update(browser.SafehWnd(), @"Error getting a quote for this property.", LogFileName);

				CreateZeroQuote(errorMessage, pagePolicyId, addtext);
				if (handsFree)
				{

					result = "Error";
					infoBox.Update(browser.SafehWnd(), @"Closing site", LogFileName);
					DuckCreekLogout();
					CF.WaitUsingTicks(1);
					browser.Close();

					return string.Empty;
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), @"Error getting a quote for this property. Resolve error or close site to continue.", LogFileName, true);
				}
			}

			// Stays while the customize page is showing, re-reading the premium the same three
			// ways as above. It returns once the shown premium differs from the saved one. A later
			// call then skips refilling through the visited flag and saves the new figure.
			while ((browser.DivByIdGetText("pageTitle", new[] { "NoRegEx" }) == "CUSTOMIZE" || browser.ElementByTagAndTextExists("h1", "Customize", new[] { "NoRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				string allTexts = string.Empty;
				if (browser.DivByClassExists("premium-banner", new[] { "UseRegEx" }))
				{
					//scroll down if on a page where it is not ensured to be on the bottom of the possible scroll down
					if (browser is AutomateChrome)
					{
						AutomateChrome ac = (browser as AutomateChrome);
						ac.actions.SendKeys(OpenQA.Selenium.Keys.End).Perform();
					}

					string allPremiumTexts = browser.DivByClassGetText("premium-banner", new[] { "UseRegEx" });

					string[] allPremiumWords = allPremiumTexts.Replace("||", "*").Split('*');
					int premiumSelection = 0;
					if (allPremiumWords.Count() == 2 && !ho.FloodEndorsement) premiumSelection = 1;

					//if flood isn't selected, ignore the first word when adding to taskpane so maintains consistency

					allTexts = CF.GetNumbersAndDecimalOnly(allPremiumWords[premiumSelection]);

				}
                else
                {
					if (browser.ElementByTagAndAttributeValueExists("input", "fieldref", "FloodInput.IndicatorOptions", new[] { "NoRegEx" }))
					{
						string displayText = ho.FloodEndorsement ? "Include Flood Coverage" : "Exclude Flood Coverage";
						if (browser is AutomateChrome)
						{
							AutomateChrome chrome = (browser as AutomateChrome);
							ReadOnlyCollection<IWebElement> possibleFloodCoverageElements = chrome._driver.FindElements(By.XPath("//label[span[text()='" + displayText + "']]"));
							if (possibleFloodCoverageElements.Count > 0) allTexts = CF.GetNumbersAndDecimalOnly(possibleFloodCoverageElements[0].Text);

						}

					}
					else
					{
						allTexts = CF.GetNumbersAndDecimalOnly(browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "PolicyPremiums.Premium", new[] { "NoRegEx" }));
					}
						
                }

				if (allTexts != premium)
				{
					break;
				}
			}

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			return string.Empty;
		}

		/// <summary>
		/// Reads back the limits the site actually applied and stores them on PQ, so the saved
		/// quote matches the page rather than the requested values. A value is stored only when
		/// CheckGoodValue accepts it, so a PQ field the page does not show keeps its earlier value.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			string test = browser.TextBoxByFieldRefGetValue("CoverageADwellingInput.Limit", new[] { "NoRegEx" });
			if (CheckGoodValue(test)) PQ.CoverageA = CF.GetNumbersOnly(test);

			// Output limits may sit in a div in one layout and a p in the other, so the div is
			// tried first and the p second.
			test = browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "CoverageBOtherStructuresOutput.LimitInDollar", new[] { "NoRegEx" });
			if (!CheckGoodValue(test)) test = browser.ElementByTagAndAttributeValueGetText("p", "fieldref", "CoverageBOtherStructuresOutput.LimitInDollar", new[] { "NoRegEx" });
			// An Excluded Coverage B shows no dollar output, so it is recorded as 0.
			if (!CheckGoodValue(test)) if (browser.TextBoxByFieldRefGetValue("CoverageBOtherStructuresInput.Limit", new[] { "NoRegEx" }).Contains("Excluded")) PQ.CoverageB = "0";
			if (CheckGoodValue(test)) PQ.CoverageB = CF.GetNumbersOnly(test);


			// Coverage C is taken in this order: the HO3 dollar output, an Excluded HO3 field
			// recorded as 0, then the HO-4/HO-6 field when it holds an amount rather than a
			// percentage.
			test = browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "CoverageCPersonalPropertyHO3Output.LimitInDollar", new[] { "NoRegEx" });
			if (CheckGoodValue(test)) PQ.CoverageC = CF.GetNumbersOnly(test);
			else if (browser.TextBoxByFieldRefGetValue("CoverageCPersonalPropertyHO3Input.Limit", new[] { "NoRegEx" }).Contains("Excluded")) PQ.CoverageC = "0";
			else if (!browser.TextBoxByFieldRefGetValue("CoverageCPersonalPropertyHO46Input.Limit", new[] { "NoRegEx" }).Contains("%")) PQ.CoverageC = CF.GetNumbersOnly(browser.TextBoxByFieldRefGetValue("CoverageCPersonalPropertyHO46Input.Limit", new[] { "NoRegEx" }));

			test = browser.ElementByTagAndAttributeValueGetText("div", "fieldref", "CoverageDLossOfUseOutput.LimitInDollar", new[] { "NoRegEx" });
			if (!CheckGoodValue(test)) test = browser.ElementByTagAndAttributeValueGetText("p", "fieldref", "CoverageDLossOfUseOutput.LimitInDollar", new[] { "NoRegEx" });
			if (CheckGoodValue(test)) PQ.CoverageD = CF.GetNumbersOnly(test);

			test = browser.TextBoxByFieldRefGetValue("CoverageELiabilityInput.Limit", new[] { "NoRegEx" });
			if (CheckGoodValue(test)) PQ.CoverageE = CF.GetNumbersOnly(test);

			test = browser.TextBoxByFieldRefGetValue("CoverageFMedicalInput.Limit", new[] { "NoRegEx" });
			if (CheckGoodValue(test)) PQ.CoverageF = CF.GetNumbersOnly(test);		

			test = browser.TextBoxByFieldRefGetValue("DwellingInput.Deductible", new[] { "NoRegEx" });
			// Deductibles keep only the first word of the field's text, reduced to digits and
			// passed through DeductibleFormatter.
			if (CheckGoodValue(test)) PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", CF.GetNumbersOnly(test.Split(' ')[0]));

			test = browser.TextBoxByFieldRefGetValue("DwellingInput.HurricaneDeductible", new[] { "NoRegEx" });
			// An Excluded hurricane deductible is stored as the word Excluded rather than a
			// number.
			if (CheckGoodValue(test)) PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", CF.GetNumbersOnly(test.Split(' ')[0]));
			else if (browser.TextBoxByFieldRefGetValue("DwellingInput.HurricaneDeductible", new[] { "NoRegEx" }).Contains("Excluded")) PQ.HurricaneDeductible = "Excluded";

			test = browser.TextBoxByFieldRefGetValue("OrdinanceOrLawInput.Limit", new[] { "NoRegEx" });
			// Law and ordinance keeps the digits of the first word plus a percent sign. For
			// example, a value starting with 25% is stored as 25%.
			if (CheckGoodValue(test)) PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(test.Split(' ')[0]) + "%";

			test = browser.TextBoxByFieldRefGetValue("ReplacementCostContentsInput.ReplacementCostValue", new[] { "NoRegEx" });
			// Stores true only when the replacement-cost field reads Included.
			if (CheckGoodValue(test)) PQ.OptionalPersonalPropertyReplacementCost = test.Contains("Included");
		}

		/// <summary>
		/// Accepts a read-back value only when it is non-blank, not 0, and not one of the two
		/// failure markers the browser calls return.
		/// </summary>
		private bool CheckGoodValue(string test)
		{
			if (!string.IsNullOrWhiteSpace(test) && test != "0" && test != NOPAGE && test != "Failed") return true;

			return false;
		}

		/// <summary>
		/// Handles the session-expired login form, found by its -inputEl ids. It types the user
		/// name and password, then clicks the link named Home, which serves as this form's login
		/// button.
		/// </summary>
		private string TimedOutLoginPage()
		{
			if (browser.TextBoxByIdExists("username-inputEl"))
			{
				infoBox.Update(browser.SafehWnd(), @"Entering Username", LogFileName);
				if ((browser.TextBoxByIdSetValue("username-inputEl", CLI.Username)) == NOPAGE) return NO_PAGE;

				infoBox.Update(browser.SafehWnd(), @"Entering Password", LogFileName);
				if ((browser.TextBoxByIdSetValue("password-inputEl", CLI.Password)) == NOPAGE) return NO_PAGE;

				if (browser.LinkByNameExists("Home"))
				{
					infoBox.Update(browser.SafehWnd(), @"Clicked Login Button", LogFileName);
					if ((browser.LinkByNameClick("Home")) == NOPAGE) return NO_PAGE;
				}
			} 

			infoBox.Update(browser.SafehWnd(), @"Page Loading...", LogFileName);
			return string.Empty;
		}

		/// <summary>
		/// Turns the client and property data into the site's option texts and stores them in the
		/// fields the page handlers type. It returns false, after a zero quote, only for an HO-6
		/// with RCE requested and no Coverage A. Many helpers it calls also append notes to
		/// pqMessages or addDesc.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			if (ho.RCE && ho.FormType.Contains("HO-6") && CF.GetNumbersOnly(ho.CoverageA) == "0")
			{
				CreateZeroQuote("Carrier does not run RCE for HO6 policies. You must enter a Coverage A to quote.");
				result = "Coverage A Needed";

				return false;
			}

			// Hands-free package handling. The first block forces onePackageOnly to true and adds
			// the single-package notes with the price steps per package. The else-if branch then
			// sets an empty package to Basic.
			if (handsFree)
			{
				if(!onePackageOnly)
				{
					onePackageOnly = true;
					pqMessages += "Per carrier request, only a single package will be quoted." + Environment.NewLine;
					pqMessages += "Premium impact for each package with Basic as the base premium:" + Environment.NewLine + "Premium Plus - Add $30, Premium Gold - Add $50, Platinum - Add $155" + Environment.NewLine + Environment.NewLine;
				}

				if(!onePackageOnly)
				{
					runWithPackages = true;
					package = "Basic";
				}
				else if(string.IsNullOrWhiteSpace(package))
				{
					package = "Basic";
				}


			}

			// The site accepts effective dates up to 35 days out. A later date is pulled back to
			// today plus 35 days in MM/dd/yyyy form. For example, a date 50 days away becomes the
			// date 35 days away.
			effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
			int dateRuleDays = 35;

			if (CF.GetDaysDifferenceFromDate(effectiveDate) > dateRuleDays)
			{
				effectiveDate = DateTime.Now.AddDays(dateRuleDays).ToString("MM/dd/yyyy");
			}

			formType = GetFormType(ho.FormType);
			entityType = GetEntityType(client.EntityType);

			// Only the first letter of the middle name is sent.
			if (!string.IsNullOrWhiteSpace(client.NameMiddle)) middleInitial = client.NameMiddle.Substring(0, 1);
			suffix = GetSuffix(client.NameSuffix);

			// Only phone numbers with exactly 10 digits are used. The alternate number fills
			// whichever of the primary or other phone slots is still empty, the primary first.
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CF.GetNumbersOnly(client.PhoneNumber).Length == 10) phoneNumber = CF.PhoneToDashes(client.PhoneNumber);
			if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10) otherPhoneNumber = CF.PhoneToDashes(client.PhoneCell);
			if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
			{
				string altPhoneNumber = CF.PhoneToDashes(client.PhoneNumberAlt);
				if (string.IsNullOrWhiteSpace(phoneNumber)) phoneNumber = altPhoneNumber;
				else if (string.IsNullOrWhiteSpace(otherPhoneNumber)) otherPhoneNumber = altPhoneNumber;
			}

			emailAddress = CF.GetValidEMail(client.EmailAddress);
			if (CF.IsDate(client.DateOfBirth)) dateOfBirth = CF.FormatDate(client.DateOfBirth);

			// New purchases, except renters, are quoted as new home purchases, with the purchase
			// date defaulting to the effective date. When the days difference from purchase date
			// to effective date is positive, the effective date moves to the purchase date if that
			// date is within 35 days of now. Otherwise both become today plus 35.
			if (ho.NewPurchase == "Yes" && !HO4)
			{
				priorInsurance = "No, New Home Purchase";
				purchaseDate = effectiveDate;

				if (CF.IsDate(ho.PurchaseDate))
				{
					purchaseDate = CF.FormatDate(ho.PurchaseDate);

					if (CF.GetDaysDifferenceBetweenDates(purchaseDate, effectiveDate) > 0)
					{
						if (CF.GetDaysDifferenceFromDate(purchaseDate) <= dateRuleDays)
						{
							effectiveDate = purchaseDate;
						}
						else
						{
							effectiveDate = DateTime.Now.AddDays(dateRuleDays).ToString("MM/dd/yyyy");
							purchaseDate = effectiveDate;
						}
					}
				}
			}
			else if (ho.CurrentlyInsured == "Yes")
			{
				priorInsurance = "Yes";
				priorExpirationDate = effectiveDate;
			}
			else
			{
				// Not insured and not a new purchase: the known expiration date of the current
				// policy is used, or the effective date when none is recorded.
				priorInsurance = "No";
				if (CF.IsDate(ho.PropertyCurrentPolicyExpDate)) priorExpirationDate = CF.FormatDate(ho.PropertyCurrentPolicyExpDate);
				else priorExpirationDate = effectiveDate;
			}

			structureType = GetStructureType(ho.StructureType);
			construction = GetConstruction(ho.Construction);
			foundation = GetFoundation(ho.FoundationType);
			stories = GetStories(ho.Stories);
			families = GetFamilies(ho.Families);
			electricCircuitAmps = GetElectricalAmps(ho.underwriting?.ElectricAmps);
			floor = CF.GetNumbersOnly(ho.Floor);
			// A missing or zero floor, unit count or firewall unit count is sent as 1.
			if (floor == "0") floor = "1";
			unitsInBuilding = CF.GetNumbersOnly(ho.UnitsInBuilding);
			if (unitsInBuilding == "0") unitsInBuilding = "1";
			unitsInFireWall = CF.GetNumbersOnly(ho.UnitsInFirewall);
			if (CF.ConvertStringToInteger(unitsInFireWall) == 0) unitsInFireWall = "1";
			roofShape = GetRoofShape(ho.RoofShape);
			roofMaterial = GetRoofMaterial(ho.RoofMaterial);
			roofUpdated = GetRoofUpdated(ho.UpdateRoofYear, ho.UpdateRoofType, ho.YearBuilt);
			plumbingType = GetPlumbingType(ho.PlumbingType);
			pool = GetPool(ho.Pool);
			// A non-zero screened-enclosure area answers the enclosure question Yes.
			screenedEnclosure = CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0" ? "Yes" : "No";
			occupancy = GetOccupancy(ho.UsageType);
			// Renters' policies cannot be owner-occupied on the site, so Owner becomes Tenant for
			// HO4.
			if (formType == "HO4" && occupancy == "Owner") occupancy = "Tenant";
			primaryOrSeasonal = GetPrimaryOrSeasonal(ho.MonthsOwnerOccupied, ho.UsageType, ho.NewPurchase, formType);
			rentalFrequency = GetRentalFrequency(ho.underwriting?.RentalTerm, ho.UsageType);
			gatedCommunity = GetSecuredCommunity(ho.GatedCommunity);
			burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
			fireAlarm = GetFireAlarm(ho.FireAlarm);
			sprinkler = GetSprinklers(ho.Sprinklers);
			protectionClass = GetProtectionClass(ho.ProtectionClass);
			distanceToFireHydrant = GetDistanceToFireHydrant(ho.FireHydrant);

			// The wind-mitigation values are set only when a form is on file. windMitForm's text
			// is also the switch PropertyInformationPage tests before typing them.
			if (ho.HaveWindMitForm)
			{
				windMitForm = "Inspection  Form";
				roofCovering = GetRoofCovering(ho.RoofCovering);
				roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
				roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
				swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
				openingProtection = GetOpeningProtection(ho.OpeningProtection);
			}

			// The claims lists are loaded only when claims are recorded. A group's yes answer
			// follows from whether it received any claim, and a Flood-type five-year claim answers
			// the flood-loss question.
			if (ho.Claims == "Yes")
			{
				FillClaimsLists();
				fiveYearLosses = fiveYearClaimDate.Count > 0;
				sinkholeLosses = sinkholeClaimDate.Count > 0;

				floodLoss = fiveYearClaimType.Any(x => x == "Flood") ? "Yes" : "No";
			}
			else
			{
				fiveYearLosses = false;
				sinkholeLosses = false;
				floodLoss = "No";
			}

			// Coverage A is rounded to 1000 for HO-6 and to 100 otherwise. It must be set before
			// UpdateCoverages, which derives the B and C values from it.
			if (ho.FormType.Contains("HO-6")) coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
			else coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 100);

			UpdateCoverages();

            pprc = ho.OptionalPersonalPropertyReplacementCost ? "Included" : "No Coverage";
			coverageE = GetCoverageE(ho.CoverageE);
			coverageF = GetCoverageF(ho.CoverageF);
			aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
			hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, HO3 ? coverageA : coverageC);
			// Renters get the site's allowed pairings. A $2,500 all-other-perils deductible with a
			// 2% or $500 hurricane deductible moves hurricane to 5%, and $1,000 with $500 moves
			// hurricane to $1,000. Either change is noted in addDesc.
			if(HO4)
			{
				if (aopDeductible == "$2,500" && (hurricaneDeductible == "2%" || hurricaneDeductible == "$500"))
				{
					hurricaneDeductible = "5%";
					addDesc += "Hurricane Ded. updated to 5% per carrier.";
				}
				else if (aopDeductible == "$1,000" && hurricaneDeductible == "$500")
				{
					hurricaneDeductible = "$1,000";
					addDesc += "Hurricane Ded. updated to $1,000 per carrier.";
				}
			}

			// Rented-to-others coverage is included exactly when occupancy is Tenant.
			rentedToOthers = occupancy == "Tenant" ? "Included" : "No Coverage";
			waterBackup = ho.WaterBackup ? "$5,000" : "No Coverage";

			// Limited water damage is set only when water damage is not excluded. The three named
			// counties, or a home 40 or more years old, get the limited option and all others full
			// water. When excluded, the field stays unset.
			if (!ho.WaterDamageExclusion) //Y is Exclusion
			{
				if (ho.County == "Broward" || ho.County == "Miami-dade" || ho.County == "Palm Beach" || CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 40) limitedWaterDamage = "Limited - $10,000";
				else limitedWaterDamage = "Full Water";
			}

			// Replacement-cost roof coverage is chosen only for HO3 without an actual-cash-value
			// roof settlement. Everything else gets stated value.
			roofCoverage = (ho.RoofLossSettlement == "Actual Cash Value" || !HO3) ? "Stated Value/ACV" : "Replacement Cost-HO3 Only";

			// Animal liability starts at $25,000 when requested. It drops to No Coverage, with a
			// note, if any of the breeds listed with asterisk separators is on the service's
			// excluded list.
			if (ho.DogLiability)
			{
				animalLiability = "$25,000";
				if (!string.IsNullOrWhiteSpace(ho.underwriting?.DogBreeds))
				{
					List<string> dogs = ho.underwriting?.DogBreeds.Split('*').ToList();
					if (Service_EdisonFlPenOvation_Home.DogLiabilityList.Any(x => dogs.Contains(x)))
					{
						animalLiability = "No Coverage";
						pqMessages += "Risk is not eligible for Animal Liability due to the dog breed(s)." + Environment.NewLine;
					}
				}
			}
			else
			{
				animalLiability = "No Coverage";
			}

			// Flood values come from the client's stored flood record. Blank building or contents
			// amounts fall back to the digits of Coverage A or Coverage C.
			if (ho.FloodEndorsement)
			{
				floodEndorsement = "Included";
				Flood flood = QRFrontDoorClient.GetFloodById(client.Id);

				buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
				if (string.IsNullOrWhiteSpace(buildingCoverage)) buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageA);

				contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
				if (string.IsNullOrWhiteSpace(contentsCoverage)) contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageC);

				floodDeductible = GetFloodDeductible(flood.FloodDeductible);
				elevationDifference = GetElevationDifference(flood.ElevationDifference);
			}
			else
			{
				floodEndorsement = "No Coverage";
			}

			equipmentBreakdownServiceLineCoverage = GetEquipmentBreakdownServiceLine(ho.EquipmentBreakdown, ho.ServiceLine);
			IdentityTheft = ho.IdentityTheft ? "Included" : "No Coverage";
			lawOrdinance = GetLawOrdinance(ho.AdditionalLawOrdinance);
			lossAssessment = GetLossAssessment(ho.LossAssessment);
			fungiMold = GetFungiMold(ho.FungusMold);
			screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
			sinkhole = ho.SinkholeCoverage ? "Included" : "No Coverage";

			return true;
		}

		/// <summary>
		/// Maps the form description to the site's form text and sets the matching form flag. DP-3
		/// shares the HO3 page text but sets only DP3. An unknown form sends the HO3 text without
		/// setting any flag.
		/// </summary>
		private string GetFormType(string Submitted)
		{
			switch (Submitted)
			{
				case @"HO-3: Home Owners Policy":
					HO3 = true;
					return @"HO3 or DP3";
				case @"HO-4: Renters Policy. (Renting property and just insuring contents.)":
					HO4 = true;
					return @"HO4";
				case @"HO-6: Condo Owners Policy":
					HO6 = true;
					return @"HO6";
				case @"DP-3 Dwelling Fire/Renters":
					DP3 = true;
					return @"HO3 or DP3"; //Both go under the HO3 page
				default:
					return "HO3 or DP3";
			}
		}

		/// <summary>
		/// Maps entity types onto the site's list. Entity and any unknown type become Individual,
		/// and INC is sent as LLC.
		/// </summary>
		private string GetEntityType(string _entityType)
		{
			switch (_entityType)
			{
				case "Individual":
					return "Individual";
				case "Corporation":
					return "Corporation";
				case "Entity":
					return "Individual";
				case "Estate":
					return "Estate Of";
				case "INC":
				case "LLC":
					return  "LLC";
				case "Trust":
					return "Trust";
				default:
					return "Individual";
			}
		}

		private string GetSuffix(string suffix)
		{
			switch (suffix)
			{
				case "I":
					return string.Empty;
				case "II":
					return "2";
				case "III":
					return "3";
				case "IV":
					return "4";
				case "Sr.":
					return "SR";
				case "Jr.":
					return "JR";
				case "Esq.":
				case "D.D.S.":
				case "M.D.":
				case "Ph.D.":
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Maps structure types onto the site's texts, keeping their doubled spaces as written.
		/// Both townhouse variants and both rowhouse variants collapse to one entry each.
		/// </summary>
		private string GetStructureType(string _structureType)
		{
			switch (_structureType)
			{
				case "Single Family":
					return "Single  Family  House";
				case "Duplex":
					return "Duplex (2  Units)";
				case "Triplex":
					return "Triplex (3  Units)";
				case "Quadplex":
					return "Quadplex (4  Units)";
				case "Apartment":
					return "Apartment";
				case "Mobile Home":
					return "Mobile  Home/ Trailer  Home";
				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
					return "Townhouse";
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)":
					return "Rowhouse";
				case"Condo":
					return "Condominium";
				default:
					return "Single Family House";
			}
		}

		/// <summary>
		/// Groups construction types into the site's classes. Superior stays Superior only for HO-6
		/// and is Masonry otherwise. Mixed construction splits at one third frame, and unknown
		/// types default to Masonry.
		/// </summary>
		private string GetConstruction(string constructionType)
		{
			switch (constructionType)
			{
				case @"Concrete Block":
				case @"Concrete Block - Stucco":
				case @"Solid Brick":
				case @"Solid Stone":
					return @"Masonry";
				case @"Superior":
					if(ho.FormType.Contains("HO-6")) return @"Superior";
					return @"Masonry";
				case @"Frame":
				case @"Frame - Stucco":
				case @"Aluminum Siding":
				case @"Vinyl Siding":
				case @"Wood Siding":
				case @"Hardiplank Siding":
					return @"Frame";
				case @"Brick Veneer":
				case @"Stone Veneer":
				case @"Masonry Veneer":
					return @"Masonry Veneer";
				case @"Logs":
				case @"Asbestos":
					return @"Frame";
				case @"Masonry 50% - Frame 50%":
					return @"Mixed  Masonry/ Frame (34% or  More  Frame)";
				case @"Masonry 67% - Frame 33%":
				case @"Masonry 75% - Frame 25%":
					return @"Mixed  Masonry/ Frame (33% or  Less Frame)";
				default:
					return @"Masonry";
			}
		}

		private string GetFoundation(string _foundation)
		{
			switch (_foundation)
			{
				case "Slab":
					return "Slab";
				case "Open Foundation":
					return "Open";
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)":
					return "Crawl Space";
				case "Piers (elevated)":
					return "Pier & Post, Stilts";
				case "Basement":
					return "Basement";
				default:
					return "Slab";
			}
		}

		/// <summary>
		/// Half stories round up, so 1.5 becomes 2 and 2.5 becomes 3. Bi-level and tri-level count
		/// as 2 and 3. Any other whole number above zero passes through, and anything else becomes
		/// 1.
		/// </summary>
		private string GetStories(string _stories)
		{
			switch (_stories)
			{
				case "1":
					return "1";
				case "1.5":
					return "2";
				case "2":
					return "2";
				case "2.5":
					return "3";
				case "3":
					return "3";
				case "4":
					return "4";
				case "Bi-Level":
					return "2";
				case "Tri-Level":
					return "3";
				default:
					if (CF.ConvertStringToInteger(_stories) > 0) return _stories;
					else return "1";
			}
		}

		/// <summary>
		/// Four or more families, up to nine, are sent as 4. Anything unlisted is sent as 1.
		/// </summary>
		private string GetFamilies(string _families)
		{
			switch (_families)
			{
				case "1":
					return "1";
				case "2":
					return "2";
				case "3":
					return "3";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
					return "4";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Sorts amps into three bands. For example, 120 gives 100 - 149 and 90 gives Less than
		/// 100. A blank or digit-free value counts as 150 or above.
		/// </summary>
		private string GetElectricalAmps(string electricAmps)
		{
			string eAmps = CF.GetNumbersOnlyOrReturnEmpty(electricAmps);
			if (string.IsNullOrWhiteSpace(eAmps)) return "150 or above";
			else
			{
				int eConvert = CF.ConvertStringToInteger(eAmps);
				if (eConvert < 100) return "Less than 100";
				else if (eConvert < 150) return "100 - 149";
				else return "150 or above";
			}
		}

		/// <summary>
		/// The site offers Hip, Flat and Gable by name. Every other shape, including N/A, is sent
		/// as Other.
		/// </summary>
		private string GetRoofShape(string _roofShape)
		{
			switch (_roofShape)
			{
				case "Hip":
					return "Hip";
				case "Flat":
					return "Flat";
				case "Gable":
					return "Gable";
				case "N/A":
				default:
					return "Other";
			}
		}

		/// <summary>
		/// Folds roof materials into the site's list: shingle types to Shingle, clay-like tiles to
		/// Clay Tile, concrete tile to Cement Tile. Anything unlisted becomes Other.
		/// </summary>
		private string GetRoofMaterial(string _roofMaterial)
		{
			switch (_roofMaterial)
			{
				case "Asphalt Shingle":
					return "Shingle";
				case "Wood Shingle":
					return "Wood Shake Or Wood Shingle";
				case "Composite Shingle":
				case "Architectural Shingles":
					return "Shingle";
				case "Clay Tile":
				case "Barrel Tile":
				case "Flat Tile":
				case "Tile":
					return "Clay Tile";
				case "Tile-Concrete":
					return "Cement Tile";
				case "Metal":
					return "Metal";
				case "Tar and Gravel":
					return "Tar Gravel";
				case "Poured Concrete":
				case "Superior Construction w/Poured Concrete":
				case "Rolled Roofing":
				case "Rubber":
				case "Other":
				default:
					return "Other";
			}
		}

		/// <summary>
		/// Yes requires a numeric roof year above 999 and greater than the year built, with an
		/// update type other than Partial. A partial update also adds a note explaining the No.
		/// </summary>
		private string GetRoofUpdated(string roofYear, string roofUpdateType, string yearBuilt)
		{
			if (!CF.IsNumeric(roofYear)) return "No";
			else if (!(CF.ConvertStringToInteger(roofYear) > 999)) return "No";
			else if (!(CF.ConvertStringToInteger(roofYear) > CF.ConvertStringToInteger(yearBuilt))) return "No";

			else if (roofUpdateType == "Partial")
			{
				pqMessages += "Per Carrier, Partial Roof Update does not qualify 'Has Roof been updated?'" + Environment.NewLine;
				return "No"; 
			}

			return "Yes";
		}

		/// <summary>
		/// Galvanized and polybutylene map to the site's full-or-partial options, and any unlisted
		/// plumbing becomes Other.
		/// </summary>
		private string GetPlumbingType(string _plumbingType)
		{
			switch (_plumbingType)
			{
				case "Copper":
					return "Copper";
				case "Galvanized":
					return "Full or  Partial  Galvanized";
				case "PEX":
					return "PEX";
				case "Polybutylene":
					return "Full or  Partial  Polybutylene";
				case "PVC":
					return "PVC";
				default:
					return "Other";
			}
		}

		/// <summary>
		/// All in-ground sizes, attached or detached, become one in-ground option. Both
		/// above-ground choices become one above-ground option, and anything else is None.
		/// </summary>
		private string GetPool(string _pool)
		{
			switch (_pool)
			{
				case "None":
					return "None";
				case "Inground - small < 300 sq. ft.":
				case "Inground - 300 - 600 sq. ft.":
				case "Inground - large > 600 sq. ft.":
				case "Inground - small < 300 sq. ft. - Detached":
				case "Inground - 300 - 600 sq. ft. - Detached":
				case "Inground - large > 600 sq. ft. - Detached":
					return "In Ground Pool";
				case "Above Ground":
				case "Above Ground - Detached":
					return "Above Ground Pool";
				default:
					return "None";
			}
		}

		/// <summary>
		/// Primary, secondary and seasonal use count as owner occupancy, rental as tenant, and
		/// vacant as unoccupied. Unknown uses default to Owner.
		/// </summary>
		private string GetOccupancy(string _usageType)
		{
			switch (_usageType)
			{
				case "Primary":
				case "Secondary":
				case "Seasonal":
					return "Owner";
				case "Rental":
					return "Tenant";
				case "Vacant":
					return "Vacant/Unoccupied";
				default:
					return "Owner";
			}
		}

		/// <summary>
		/// Homestead-exempt primary is chosen only for nine or more months of occupancy in a
		/// primary home that is not a new purchase and not HO4. Shorter occupancy maps to the two
		/// seasonal bands, and unknown values count as primary.
		/// </summary>
		private string GetPrimaryOrSeasonal(string _monthsOccupied, string _usageType, string _newPurchase, string _formType)
		{
			switch(_monthsOccupied)
			{
				case "9 months or more":
					if(_newPurchase!="Yes" && _usageType=="Primary" && _formType!="HO4")
						return "Homestead Exempt (Primary)";
					else
						return "Occupied > 9 Months (Primary)";
				case "4 - 8 months":
					return "Occupied > 90 Days (Seasonal)";
				case "0 - 3 months":
					return "Occupied < 90 Days (Seasonal)";
				default:
					return "Occupied > 9 Months (Primary)";
			}
		}

		/// <summary>
		/// Non-rentals are always Not Rented. Rentals are grouped into daily, weekly, monthly for
		/// terms up to semi-annual, and annually for annual or unknown terms.
		/// </summary>
		private string GetRentalFrequency(string rentalTerm, string usageType)
		{
			if (usageType != "Rental") return "Not Rented";
			switch (rentalTerm)
			{
				case "Daily":
					return "Daily";
				case "Weekly":
					return "Weekly";
				case "Monthly":
				case "Quarterly":
				case "Semi-Annual":
					return "Monthly";
				case "Annual":
				default:
					return "Annually";
			}
		}

		/// <summary>
		/// Returns the fieldref of the checkbox to tick rather than a display value. No, and any
		/// unknown answer, return empty so no box is ticked.
		/// </summary>
		private string GetSecuredCommunity(string gatedCommunity)
		{
			switch (gatedCommunity)
			{
				case "No":
					return string.Empty;
				case "Single Entry":
					return "SecuredCommunitySubQuestions.SingleEntryCommunity";
				case "24 hr Security":
					return "SecuredCommunitySubQuestions.TwentyFourHourSecurity";
				case "24 hr Manned Gate":
					return "SecuredCommunitySubQuestions.TwentyFourHourMannedGates";
				case "Passkey Gate":
					return "SecuredCommunitySubQuestions.PasskeyGates";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Local alarms map to Local Only and central-station alarms to Central. A smoke alarm
		/// alone does not count as a fire alarm.
		/// </summary>
		private string GetBurglarAlarm(string _burglarAlarm)
		{
			switch (_burglarAlarm)
			{
				case "None":
					return "None";
				case "Local Burglar Alarm":
					return "Local Only";
				case "Rep to Central Station":
					return "Central";
				default:
					return "None";
			}
		}

		private string GetFireAlarm(string _fireAlarm)
		{
			switch (_fireAlarm)
			{
				case "None":
				case "Smoke Alarm":
					return "None";
				case "Local Fire Alarm":
					return "Local Only";
				case "Rep to Central Station":
					return "Central";
				default:
					return "None";
			}
		}

		private string GetSprinklers(string _sprinklers)
		{
			switch (_sprinklers)
			{
				case "None":
					return "None";
				case "Partial":
					return "Partial (Class A)";
				case "Full":
					return "Full (Class B)";
				default:
					return "None";
			}
		}

		/// <summary>
		/// Protection classes 1 to 10 are sent as two digits, so 7 becomes 07. Anything else
		/// defaults to 04.
		/// </summary>
		private string GetProtectionClass(string _protectClass)
		{
			switch (_protectClass)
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
					return "04";
			}
		}

		/// <summary>
		/// The site's hydrant texts keep their doubled spaces. Unknown distances count as under
		/// 1,000 feet.
		/// </summary>
		private string GetDistanceToFireHydrant(string _fireHydrant)
		{
			switch (_fireHydrant)
			{
				case "Within 1000 Feet":
					return "Under 1,000  Feet";
				case "More than 1000 Feet":
					return "Over 1,000  Feet";
				default:
					return "Under 1,000  Feet";
			}
		}

		/// <summary>
		/// Unknown roof covering is grouped with non-FBC, and the three code-compliant answers map
		/// to FBC Equivalent.
		/// </summary>
		private string GetRoofCovering(string _roofCovering)
		{
			switch (_roofCovering)
			{
				case "Unknown":
				case "Non-FBC":
					return "Non-FBC Equivalent";
				case "Meets FBC 2001":
				case "Meets FBC 1994":
				case "Reinf Concrete Roof Deck":
					return "FBC Equivalent";
				default:
					return "Non-FBC Equivalent";
			}
		}

		/// <summary>
		/// Unknown deck attachment, and the metal or wood deck types, fall back to the Level A
		/// nailing text. Reinforced concrete keeps its own option.
		/// </summary>
		private string GetRoofDeckAttachment(string _roofDeck)
		{
			switch (_roofDeck)
			{
				case "Unknown":
				case "Level A":
					return "6d @ 6\"/12";
				case "Level B":
					return "8d @ 6\"/12";
				case "Level C":
					return "8d @ 6\"/6";
				case "Reinforced Concrete Roof Deck":
					return "Reinforced  Concrete";
				case "Metal Deck - Type II or III":
				case "Wood Deck - Type II only":
				default:
					return "6d @ 6\"/12";
			}
		}

		/// <summary>
		/// Structural, Unknown and N/A connections are sent as Toe Nails.
		/// </summary>
		private string GetRoofWallConnection(string _roofWall)
		{
			switch (_roofWall)
			{
				case "Toe Nails":
					return "Toe Nails";
				case "Clips":
					return "Clips";
				case "Single Wraps":
					return "Single Wraps";
				case "Double Wraps":
					return "Double Wraps";
				case "Structural":
				case "Unknown":
				case "N/A":
				default:
					return "Toe Nails";
			}
		}

		private string GetSecondaryWaterResistance(string _secondaryWaterReistance)
		{
			switch (_secondaryWaterReistance)
			{
				case "Yes":
					return "Yes SWR";
				case "No":
					return "No SWR";
				default:
					return "No SWR";
			}
		}

		/// <summary>
		/// Unknown opening protection is sent as Unknown, basic protection as Class B, and
		/// hurricane protection as Class A.
		/// </summary>
		private string GetOpeningProtection(string _openingProtection)
		{
			switch (_openingProtection)
			{
				case "Unknown or None":
					return "Unknown";
				case "Basic":
					return "Class B";
				case "Hurricane Protection":
					return "Class A";
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Loads stored claims into the two groups. A claim can land in both: sinkhole when it is
		/// earth movement, not at a prior residence and dated, and five-year when it is dated under
		/// 60 months ago. Missing amounts become 1000 and missing details Not Provided. Sinkhole
		/// dates are reformatted, while five-year dates are kept as stored.
		/// </summary>
		private void FillClaimsLists()
		{
			List<Claim> claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);

			foreach (Claim claim in claims)
			{
				if (claim.IsClaimEarthMovement() && !claim.PriorResidence && CF.IsDate(claim.Date))
				{
					//Sinkhole Claim
					sinkholeClaimDate.Add(CF.FormatDate(claim.Date));
					if (!string.IsNullOrWhiteSpace(claim.Amount)) sinkholeClaimAmount.Add(claim.Amount);
					else sinkholeClaimAmount.Add("1000");
					if (!string.IsNullOrWhiteSpace(claim.ClaimDetail)) sinkholeClaimDescription.Add(claim.ClaimDetail);
					else sinkholeClaimDescription.Add("Not Provided");
				}

				if (CF.IsDate(claim.Date) && CF.GetMonthsDifferenceFromDate(claim.Date) < 60) //5 Year claim
				{
					fiveYearClaimDate.Add(claim.Date);
					fiveYearClaimType.Add(GetLossType(claim.ClaimDetail));

					if (!string.IsNullOrWhiteSpace(claim.Amount)) fiveYearClaimAmount.Add(claim.Amount);
					else fiveYearClaimAmount.Add("1000");
					if (!string.IsNullOrWhiteSpace(claim.ClaimDetail)) fiveYearClaimDescription.Add(claim.ClaimDetail);
					else fiveYearClaimDescription.Add("Not Provided");
				}
			}

		}

		/// <summary>
		/// The claim's detail text doubles as its cause key. A detail that does not match a listed
		/// cause, including free text, is sent as All Other.
		/// </summary>
		private string GetLossType(string Submitted)
		{
			switch (Submitted)
			{
				case "Falling Objects":
					return @"Physical Damage (All Other)";

				case "Lightning":
					return @"Lightning";

				case "Hail":
					return @"Hail";

				case "Wind":
					return @"Wind";

				case "Hurricane":
					return @"Hurricane";

				case "Earthquake":
					return @"Earthquake";

				case "Landslide":
					return @"Earth Movement";

				case "Flood":
					return @"Flood";

				case "Tornado":
					return @"Tornado";

				case "Sinkhole":
					return @"Earth Movement";

				case "Loss Assessment - Act of God":
				case "Loss Assessment - Non Act of God":
					return @"All Other";

				case "Electrical Fire":
				case "Fireplace Fire":
				case "Heating System Fire":
				case "Woodburning Stove Fire":
				case "Grease Fire":
				case "Smoking, Matches Fire":
				case "Storage of combustible materials Fire":
				case "Off Premises Fire":
				case "Undetermined Fire":
					return @"Fire";

				case "Animal Bite - Bodily Injury":
				case "Animal Related (non-bite) - Bodily Injury":
					return @"Dog Bite (Liability)";

				case "Fall on Ice and Snow - Bodily Injury":
				case "Fall Inside Home - Bodily Injury":
				case "Fall Outside Home - Bodily Injury":
					return @"Slip/Fall (Liability)";

				case "Sports Related - Bodily Injury":
				case "Other Bodily Injury":
					return @"Liability (All Other)";

				case "Animal Related - Property Damage":
				case "Sports Related - Property Damage":
					return @"Property";

				case "Property Damage to Property of Others":
					return @"Damage To Property Of Others";

				case "Residence Employee Liability":
				case "Additional Dwelling Rented to Others Liability":
				case "Additional Dwelling Maintained by Insured Liability":
				case "Business Pursuits Liability":
				case "Incidental Office Occupancy Liability":
				case "Day Care Liability":
				case "All Terrain Vehicle Liability":
				case "Snowmobile Liability":
				case "Watercraft Liability":
					return @"Liability (All Other)";

				case "Theft":
					return @"Theft/Burglary";

				case "Mysterious Disappearance - On Premises":
				case "Mysterious Disappearance - Off Premises":
					return @"Mysterious Disappearance";

				case "Plumbing":
				case "Sewer Back-up":
					return @"Water Damage";

				case "Credit Card":
					return @"Credit Card";

				case "Money":
				case "Securities":
				case "Computer":
					return @"Theft/Burglary";

				case "Refrigerator Contents":
					return @"All Other";

				case "SPP Physical Damage":
				case "Watercraft Physical Damage":
					return @"Physical Damage (All Other)";

				case "Other Personal Property":
					return @"Property";

				case "Explosion":
				case "Falling Trees":
				case "Glass":
					return @"Physical Damage (All Other)";

				case "Smoke":
					return @"Smoke";

				case "Vandalism, Riot, Civil Commotion":
					return @"Vandalism/Malicious Mischief";

				case "Rot/Mold/Fungi":
				case "Other Physical Damage":
					return @"Physical Damage (All Other)";

				default:
					return @"All Other";
			}
		}

		/// <summary>
		/// Derives Coverage B and C from Coverage A. It applies the Coverage A minimums first,
		/// except for renters. Percentages come from the stored choice, or are computed from
		/// amounts when the choice is blank or Custom. HO-4 and HO-6 also get a dollar Coverage C,
		/// rounded and held to its minimum.
		/// </summary>
		private void UpdateCoverages()
		{
			if (ho.FormType.Contains("HO-6")) coverageA = GetMinimumCoverageAHO6(coverageA);
			else if (!ho.FormType.Contains("HO-4")) coverageA = GetMinimumCoverageA(coverageA);

			string covBPercent;
			if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom") covBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
			else covBPercent = ho.CoverageBPercent;
			coverageBPct = GetCoverageBPct(covBPercent);

			string covCPercent;
			if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom") covCPercent = Service_EdisonFlPenOvation_Home.GetCoverageCPercentFromAmount(coverageA, ho.CoverageC);
			else covCPercent = ho.CoverageCPercent;
			coverageCPct = GetCoverageCPct(covCPercent);
			coverageC = CF.GetNumbersOnly(ho.CoverageC);

			if (ho.FormType.Contains("HO-6") || ho.FormType.Contains("HO-4"))
			{
				coverageC = CF.RoundUp(CF.GetNumbersOnly(coverageC), 100); //We set PPRC to 100% so this must be set the same

				if (ho.FormType.Contains("HO-6")) coverageC = GetMinimumCoverageC(coverageC, 30000);
				else if (ho.FormType.Contains("HO-4")) coverageC = GetMinimumCoverageC(coverageC, 20000);
			}
		}

		/// <summary>
		/// The minimum is 125000, or 175000 in the two listed counties. Rentals need 250000
		/// regardless of county. For example, a rental entered at 200000 is returned as 250000,
		/// while an amount above the minimum is returned unchanged, formatting included.
		/// </summary>
		private string GetMinimumCoverageA(string _coverageA)
		{
			int minimumCoverageA = 125000;
			string _county = ho.County.ToUpper();

			if (_county == "MIAMI-DADE" || _county == "BROWARD") minimumCoverageA = 175000;
			if (ho.UsageType == "Rental") minimumCoverageA = 250000;

			if (CF.ConvertStringToInteger(CF.GetNumbersOnly(_coverageA)) < minimumCoverageA)
				return minimumCoverageA.ToString();
			else return _coverageA;
		}

		/// <summary>
		/// Condo dwelling coverage below 30000 is raised to 30000.
		/// </summary>
		private string GetMinimumCoverageAHO6(string coverageA)
		{
			if (CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageA)) < 30000)
				return "30000";
			else return coverageA;
		}

		/// <summary>
		/// Maps Coverage B percentages onto the site's steps: 1% rounds up to 2%, and 15% or 20%
		/// are sent as 15%. One company caps them at 10% with a note. Unknown values become 2%.
		/// </summary>
		private string GetCoverageBPct(string covBPct)
		{
			switch (covBPct)
			{
				case "0% - Excluded":
					return "Coverage  Excluded";
				case "1%":
				case "2%":
					return "2%";
				case "5%":
					return "5%";
				case "10%":
					return "10%";
				case "15%":
				case "20%":
					if (company == Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula)
					{
						pqMessages += "Cov B > 10% requires additional info. Quoted at 10%." + Environment.NewLine;
						return "10%";
					}
					return "15%";
				default:
					return "2%";
			}
		}

		/// <summary>
		/// Coverage C percentages round up to the site's tiers. For example, 30% through 50% become
		/// 50% and 55% through 75% become 75%. Unknown values default to 50%.
		/// </summary>
		private string GetCoverageCPct(string covCPct)
		{
			switch (covCPct)
			{
				case "0% - Excluded":
					return "Excluded";
				case "1%":
					return "1%";
				case "2%":
					return "2%";
				case "20%":
				case "25%":
					return "25%";
				case "35%":
				case "30%":
				case "40%":
				case "45%":
				case "50%":
					return "50%";
				case "55%":
				case "60%":
				case "65%":
				case "70%":
				case "75%":
					return "75%";
				default:
					return "50%";
			}
		}

		/// <summary>
		/// Amounts below the minimum are raised to it. For example, an HO-4 contents amount of
		/// 15000 becomes 20000.
		/// </summary>
		private string GetMinimumCoverageC(string _coverageC, int coverageCMinimum)
		{

			if (CF.ConvertStringToInteger(CF.GetNumbersOnly(_coverageC)) < coverageCMinimum)
				return coverageCMinimum.ToString();
			else return _coverageC;

		}

		/// <summary>
		/// Liability limits snap to the site's choices: 200,000 goes up to 300,000, and 1,000,000
		/// is lowered to 500,000. Unknown values become 100,000.
		/// </summary>
		private string GetCoverageE(string _coverageE)
		{
			switch(_coverageE)
			{
				case "$100,000":
					return "$100,000";
				case "$200,000":
				case "$300,000":
					return "$300,000";
				case "$400,000":
					return "$400,000";
				case "$500,000":
				case "$1,000,000":
					return "$500,000";
				default:
					return "$100,000";
			}
		}

		/// <summary>
		/// Medical payments snap to the site's steps. 1,000 rounds up to 2,000, 10,000 is lowered
		/// to 5,000, and unknown values become 2,000.
		/// </summary>
		private string GetCoverageF(string _coverageF)
		{
			switch(_coverageF)
			{
				case "$1,000":
				case "$2,000":
					return "$2,000";
				case "$2,500":
				case "$3,000":
					return "$3,000";
				case "$4,000":
					return "$4,000";
				case"$5,000":
				case"$10,000":
					return "$5,000";
				default:
					return "$2,000";
			}
		}

		/// <summary>
		/// Deductibles of 500 or less, or Excluded, become $500. $5,000 is allowed only outside one
		/// company and outside HO4; otherwise it becomes $2,500. Unknown values become $1,000.
		/// </summary>
		private string GetAOPDeductible(string allOtherPerils)
		{
			switch (allOtherPerils)
			{
				case "Excluded":
				case "1%":
				case "$100":
				case "$250":
				case "$500":
					return "$500";
				case "$1,000":
					return "$1,000";
				case "$2,500":
					return "$2,500";
				case "$5,000":
					if (company == Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula || HO4) return "$2,500";
					return "$5,000";
				default:
					return "$1,000";
			}
		}

		/// <summary>
		/// Dollar hurricane deductibles become 2% for HO3 and DP3 and $500 otherwise. Percentages
		/// of 3% or less become 2%.
		/// </summary>
		private string GetHurricaneDeductible(string hurricane, string Coverage)
		{
			switch (hurricane)
			{
				case "Excluded":
					return "Coverage Excluded";
				case "$500":
				case "$1,000":
				case "$2,500":
				case "$5,000":
					if (HO3 || DP3) return "2%";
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
		}

		/// <summary>
		/// Flood deductibles snap to the site's bands of $1,000, $2,500 and $5,000, with $2,500 as
		/// the default.
		/// </summary>
		private string GetFloodDeductible(string _floodDeductible)
		{
			switch (_floodDeductible)
			{
				case "$500":
				case "$1,000":
				case "$1,250":
				case "$1,500":
				case "$2,000":
					return "$1,000";
				case "$2,500":
				case "$3,000":
				case "$3,500":
				case "$4,000":
				case "$4,500":
					return "$2,500";
				case "$5,000":
					return "$5,000";
				default:
					return "$2,500";
			}
		}

		/// <summary>
		/// Elevation answers map to the site's ranges. Both +2 and 3 or more fall into the top
		/// range, and unknown values count as between 0 and 1.
		/// </summary>
		private string GetElevationDifference(string Submitted)
		{

			switch (Submitted)
			{
				case "Below 0":
					return @"Below 0";

				case "0":
					return @"Between 0 and 1";

				case "+1":
					return @"Between 1 and 2";

				case "+2":
				case "3 or more":
					return @"Between 2 and 4";
				default:
					return @"Between 0 and 1";
			}

		}

		/// <summary>
		/// No equipment breakdown means no coverage. HO-6 gets a single Included option. Other
		/// forms choose with or without service line.
		/// </summary>
		private string GetEquipmentBreakdownServiceLine(bool equipmentBreakdown, bool serviceLine)
		{
			if(!equipmentBreakdown) return "No Coverage";
			else if(HO6) return "Included";
			else if(!serviceLine) return "Without Service Line";
			return "With Service Line";
		}

		/// <summary>
		/// HO-6 never goes below 25%, so a 10% or unknown request becomes 25% there. Other forms
		/// default to 10%.
		/// </summary>
		private string GetLawOrdinance(string _lawAndOrdinance)
		{
			switch (_lawAndOrdinance)
			{
				case "10%":
					if (HO6) return "25%";
					return "10%";
				case "25%":
					return "25%";
				case "50%":
					return "50%";
				default:
					if (HO6) return "25%";
					return "10%";
			}
		}

		/// <summary>
		/// Small or unknown loss assessments become $1,000, or $2,000 for HO-6. Every request of
		/// $3,000 or more is sent as $3,000.
		/// </summary>
		private string GetLossAssessment(string Submitted)
		{
			switch (Submitted)
			{
				case  "$0":
				case "$1,000":
					if (HO6) return "$2,000";
					return "$1,000";
				case  "$2,000":
					return "$2,000";
				case "$3,000": 
				case "$4,000": 
				case "$5,000": 
				case "$10,000": 
				case "$15,000": 
				case "$20,000": 
				case "$25,000":
					return "$3,000";
				default:
					if (HO6) return "$2,000";
					return "$1,000";
			}
		}

		/// <summary>
		/// Zero or unknown fungi limits become $10,000. 25,000 and 50,000 pass through.
		/// </summary>
		private string GetFungiMold(string Submitted)
		{
			switch (Submitted)
			{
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
		/// For one company even an empty or zero request gets $10,000 coverage. The others exclude
		/// it. Larger requests round up to the next listed limit in both cases.
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			if(company == Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula)
			{

				switch (Submitted)
				{
					case "":
					case "$0":
					case "$5,000":
					case "$10,000":
						return "$10,000";
					case "$15,000":
					case "$20,000":
						return "$20,000";
					case "$25,000":
					case "$30,000":
						return "$30,000";
					case "$40,000":
						return "$40,000";
					case "$50,000":
						return "$50,000";
					default:
						return "$10,000";
				}
			}

			switch (Submitted)
			{
				case "":
				case "$0":
					return "Coverage Excluded";
				case "$5,000":
				case "$10,000":
					return "$10,000";
				case "$15,000":
				case "$20,000":
					return "$20,000";
				case "$25,000":
				case "$30,000":
					return "$30,000";
				case "$40,000":
					return "$40,000";
				case "$50,000":
					return "$50,000";
				default:
					return "$10,000";
			}
		}

		private string GetCompanyNameText(Site_EdisonFLPenOvation_Home.Company submittedCompany)
		{
			switch (submittedCompany)
			{
				case Site_EdisonFLPenOvation_Home.Company.Edison:
					return "Edison";
				case Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula:
					return "Florida Peninsula";
				case Site_EdisonFLPenOvation_Home.Company.Ovation:
					return "Ovation";
				default:
					return "Edison";
			}
		}

		/// <summary>
		/// Unknown site names fall back to the first company, matching the defaults of the name and
		/// id lookups.
		/// </summary>
		private Site_EdisonFLPenOvation_Home.Company GetCompany(string submitted)
		{
			switch (submitted)
			{
				case "Edison":
					return Site_EdisonFLPenOvation_Home.Company.Edison;
				case "Florida Peninsula":
					return Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula;
				case "Ovation":
					return Site_EdisonFLPenOvation_Home.Company.Ovation;
				default:
					return Site_EdisonFLPenOvation_Home.Company.Edison;
			}
		}

		private Guid GetCarrierId(Site_EdisonFLPenOvation_Home.Company company)
		{
			switch (company)
			{
				case Site_EdisonFLPenOvation_Home.Company.Edison:
					return new Guid("a0fed3e7-33b1-11ea-b9f6-000d3a7ae61a");
				case Site_EdisonFLPenOvation_Home.Company.FloridaPeninsula:
					return new Guid("a0fec300-33b1-11ea-b9f6-000d3a7ae61a");
				case Site_EdisonFLPenOvation_Home.Company.Ovation:
					return new Guid("2b169d78-2191-4d12-bce1-b93a98d0c013");
				default:
					return new Guid("a0fed3e7-33b1-11ea-b9f6-000d3a7ae61a");
			}
		}

		/// <summary>
		/// Collects the site's error and warning lines from three places: the rating-messages div,
		/// the message box, and the collapsible rating section, which is expanded first when
		/// collapsed. It drops lines naming the other two companies, moves three informational
		/// notices into pqMessages, and returns what is left. An empty list means the page shows no
		/// blocking messages.
		/// </summary>
		private List<string> CheckForError()
		{
			List<string> errors = new List<string>();

			String currentCompany = GetCompanyNameText(company);

			if (browser.DivByIdExists("ratemessages", new[] { "NoRegEx" }))
			{
				string ratingErrors = browser.DivByIdGetText("ratemessages", new[] { "NoRegEx" });

				if (!string.IsNullOrWhiteSpace(ratingErrors))
				{
					// Lines are split on CRLF. A first line reading Rating Messages is a heading
					// and is dropped.
					List<string> ratingErrorsList = ratingErrors.Replace("\r\n", "*").Split('*').ToList();
					if (ratingErrorsList[0] == "Rating Messages") ratingErrorsList.RemoveAt(0);
					if (ratingErrorsList.Count > 0) errors.AddRange(ratingErrorsList);
				}
			}

			if (browser.DivByIdExists("messagebox-1001-msg", new[] { "NoRegEx" }))
			{
				string ratingErrors = browser.DivByIdGetText("messagebox-1001-msg", new[] { "NoRegEx" });

				if (!string.IsNullOrWhiteSpace(ratingErrors))
				{
					List<string> ratingErrorsList = ratingErrors.Replace("\r\n", "*").Split('*').ToList();
					if (ratingErrorsList[0] == "Rating Messages") ratingErrorsList.RemoveAt(0);
					if (ratingErrorsList.Count > 0) errors.AddRange(ratingErrorsList);
				}
			}


			if ((browser.ElementByTagAndAttributeValueExists("dc-section", "class", "rating-messages-collapsible", new[] { "UseRegEx" })) && browser.ButtonByTitleExists("expand", new[] { "UseRegEx" }))
			{
				if (browser.ElementByTagAndAttributeValueExists("dc-section", "class", "is-collapsed", new[] { "UseRegEx" }))
				{
					infoBox.Update(browser.SafehWnd(), @"Expanding Warning Messages...", LogFileName);
					// If the expand click reports NOPAGE, an empty list is returned and anything
					// collected from the first two sources is dropped.
					if ((browser.ElementByTagAndAttributeValueClick("dc-section", "class", "is-collapsed", 0, new[] { "UseRegEx" })) == NOPAGE) return new List<string>();
					CF.WaitUsingTicks(1);
				}


				string ratingErrors = browser.ElementByTagAndAttributeValueGetText("dc-section", "class", "rating-messages-collapsible", new[] { "UseRegEx" });

				List<string> ratingErrorsList = ratingErrors.Replace("\r\n", "*").Split('*').ToList();
				if (ratingErrorsList[0] == "Rating Messages") ratingErrorsList.RemoveAt(0);
				if (ratingErrorsList.Count > 0) errors.AddRange(ratingErrorsList);
			}

			if (errors.Count > 0)
			{				
				if (currentCompany != "Edison") errors.RemoveAll(x => x.Contains("Edison"));
				if (currentCompany != "Florida Peninsula") errors.RemoveAll(x => x.Contains("Florida Peninsula"));
				if (currentCompany != "Ovation") errors.RemoveAll(x => x.Contains("Ovation"));

				// These three notices are not treated as quote errors. Each is removed from the
				// list and added to pqMessages once, however many times it is seen.
				if(errors.Contains("Adding Stated Value Roof coverage requires an updated Replacement Cost."))
				{
					errors.RemoveAll(x => x == "Adding Stated Value Roof coverage requires an updated Replacement Cost.");
					if(!pqMessages.Contains("Adding Stated Value Roof coverage requires an updated Replacement Cost.")) pqMessages += "Adding Stated Value Roof coverage requires an updated Replacement Cost." + Environment.NewLine;
				}

				if(errors.Contains("Customize - Estimated Replacement Cost must be completed before proceeding to application."))
				{
					errors.RemoveAll(x => x == "Customize - Estimated Replacement Cost must be completed before proceeding to application.");
					if (!pqMessages.Contains("Estimated Replacement Cost must be completed before proceeding to application.")) pqMessages += "Estimated Replacement Cost must be completed before proceeding to application." + Environment.NewLine;
				}

				if (errors.Contains("Signed Subscriber Agreement must be attached before binding."))
				{
					errors.RemoveAll(x => x == "Signed Subscriber Agreement must be attached before binding.");
					if (!pqMessages.Contains("Signed Subscriber Agreement must be attached before binding.")) pqMessages += "Signed Subscriber Agreement must be attached before binding." + Environment.NewLine;
				}

				// When any line's text before a colon contains this company's name, every line
				// with exactly one colon is reduced to the text after it. For example, X: Roof too
				// old becomes Roof too old. Lines with other colon counts are kept whole.
				if (errors.Any(x => x.Contains(":") && x.Split(':')[0].Contains(currentCompany))) errors = errors.Select(x => { var splitValues = x.Split(':'); return splitValues.Length == 2 ? splitValues[1].Trim() : x; }).ToList();
			}

			return errors;
		}

		/// <summary>
		/// Applies the current package on the customize page and clears premium, so the next
		/// reading counts as a new premium to save. It returns NO_PAGE if the field cannot be set.
		/// </summary>
		private string SetPackage()
		{
			infoBox.Update(browser.SafehWnd(), @"Setting Package", LogFileName);
			if ((browser.TextBoxByFieldRefSetValue("PremiumSpecialPackageInput.Limit", package, new string[] { "NoRegEx", "Highlight", "WaitBeforeBlur" })) == NOPAGE) return NO_PAGE;
			CF.WaitUsingTicks(1);
			WaitForSpinner(1, 15, 0);

			if(!addDesc.Contains("Quote Includes")) addDesc += " Quote includes " + package + " Package.";
			else if(package=="Gold") addDesc.Replace("Plus", "Gold");
			else if (package == "Gold") addDesc.Replace("Gold", "Platinum");

			premium = "";

			return string.Empty;
		}

		/// <summary>
		/// Polls three loading indicators: the loading mask div, a progress div and a thin-line
		/// loader span. It stops once none is visible, when maxWait units of CF.ElapsedTime have
		/// passed, or when the user skips or cancels. waitTime is the pause between checks and
		/// intialWait a pause before the first one.
		/// </summary>
		private void WaitForSpinner(int waitTime = 3, int maxWait = 15, int intialWait = 0)
		{
			if (intialWait > 0) CF.WaitUsingTicks(intialWait);
			DateTime started = DateTime.Now;
			while ((browser.DivByIdIsVisible("loadingMask") || browser.DivByClassIsVisible("progress", new[] { "NoRegEx" }) || SpanByClassIsVisible("thin-line-loader")) && CF.ElapsedTime(started) < maxWait && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(waitTime);
		}

		/// <summary>
		/// Reports whether a span whose class attribute exactly equals identifier is displayed. Any
		/// non-AutomateChrome browser returns false. Selenium's FindElement throws when nothing
		/// matches, and the catch turns that and any other failure into false.
		/// </summary>
		public bool SpanByClassIsVisible(string identifier)
		{

			try
			{
				AutomateChrome acb = (browser as AutomateChrome);
				if (acb != null)
				{
					string identite = @"//span[@class=""" + identifier + @"""]";
					var aspBtn = acb._driver.FindElement(By.XPath(identite));

					if (aspBtn.Displayed)
					{
						return true;
					}
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}

		}

        #endregion Methods

        #region Dispose

        /// <summary>
        /// Nothing is released here, since the instance holds no resources of its own to dispose.
        /// </summary>
        public void Dispose()
		{
		}

		#endregion Dispose
	}
}
