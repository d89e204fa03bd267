/*
 * Automates quoting on one carrier's two web portals for a single lead, through a browser wrapper
 * and, where needed, the Selenium WebDriver. OpenWebsite chooses between the agent portal and the
 * policy administration site and logs in. For quoting, GetDefaults and CarrierSpecificTranslator
 * turn the user's saved defaults and the lead's answers into the private string and flag fields;
 * the page handlers then read those fields whenever ScanForPage recognises a page and returns its
 * handler. Each handler fills its page only once, guarded by a Visited flag, and on later scans
 * only clicks Continue or waits. Hands-free runs answer prompts with defaults and record zero
 * quotes on ineligibility; Premium and Coverage pass control back and forth to re-quote with
 * package endorsements.
 */
using CyviRix.EllaNia;
using OpenQA.Selenium;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using CyviRix.Automation;

namespace CyviRix
{
	/// <summary>
	/// Holds one run's state in instance fields. The translator fills the string and flag fields
	/// once, and the page handlers read them and update the Visited flags, closed, pid and vu as
	/// pages go by. Members such as browser, infoBox, handsFree, result, valid, addDesc and
	/// pqMessages are not declared here; they come from WebSitePropertyCarrier.
	/// </summary>
	public sealed class Site_Heritage_Home : WebSitePropertyCarrier
	{
		private Thread DialogThread;
		/// <summary>
		/// agency and agent hold the saved producer and sub-producer names. When one is empty,
		/// QuoteInfo takes the second entry of the page's list or asks the user, and the answer can
		/// be saved as a default.
		/// </summary>
		private string agency;
		private string agent;
		/// <summary>
		/// Package choice for the endorsement packages. Besides the PackageList texts it can hold
		/// "Done", which every package step reads as "no further package pass", and empty, which
		/// makes the Coverage page ask the user.
		/// </summary>
		private string package;
		/// <summary>
		/// Holds "Yes", "No" or empty. GetDefaults turns a saved "No" into package "Done"; for SC
		/// condo leads Premium sets it to "Yes" so the next Coverage visit checks the endorsement
		/// box.
		/// </summary>
		private string preferredCondominiumPillarEndorsement;
		/// <summary>
		/// Parsed from the saved package-only default. When true, the hands-free package passes are
		/// never started and the saved condo endorsement answer is kept.
		/// </summary>
		private bool onePackageOnly;
		/// <summary>
		/// When true, Premium saves each quote and then sends the run back to the Coverage page to
		/// add the next package, repeating until package is "Done".
		/// </summary>
		private bool runPackages;
		/// <summary>
		/// Short form code from GetFormType, such as "HO-3". Most checks use ho.FormType with
		/// Contains instead; this field drives the line of business, the deductible helpers and the
		/// HO-4 check for screened enclosures.
		/// </summary>
		private string formType;
		private string policyEffectiveDate;
		private string lineOFBusiness;
		private string goPaperless;
		private string county;
		private string nameFirst;
		private string nameLast;
		private string middleInitial;
		private string homePhone;
		private string maritalStatus;
		private string nonSmokers;
		private string billTo;
		private string clientAge;
		private string structureType;
		private string priorCoverageType;
		private string priorLiabilityLimit;
		private string priorPolicyExpirationDate;
		/// <summary>
		/// Set in CarrierSpecificTranslator when full water damage cannot be quoted; the Coverage
		/// page then checks both the water damage exclusion box and the limited water damage box.
		/// </summary>
		private bool limitedWaterDamage;
		/// <summary>
		/// Derived from any sign of current or recent coverage and forced false for new purchases;
		/// it is read only to decide waterDamageExclusion.
		/// </summary>
		private bool proofOfInsurance;
		/// <summary>
		/// Exclusion decided by this code (no proof of insurance, or polybutylene plumbing), kept
		/// apart from the lead's own ho.WaterDamageExclusion. Either one stops water backup from
		/// being added on the Coverage page.
		/// </summary>
		private bool waterDamageExclusion;
		private string occupancy;
		private string usage;
		private string monthsUnoccupied;
		/// <summary>
		/// Yes/No text for the order-cost-estimate dropdown; the RCE recalculation in QuoteInfo is
		/// driven by ho.RCE, not by this text.
		/// </summary>
		private string runRCE;
		private string territory;
		private string coveredPorch;
		private string families;
		private string protectionClass;
		private string distanceToFireStation;
		/// <summary>
		/// Stays null when the lead has no flood zone; Property then fills it for FL leads, by
		/// default or by asking.
		/// </summary>
		private string floodZone;
		private string units;
		private string currentlyInsured;
		private string fireHydrant;
		/// <summary>
		/// Only set on the FL condo path, or to "1" by the hands-free fallbacks at the end of the
		/// translator.
		/// </summary>
		private string floor;
		private string stories;
		private string exteriorWall;
		private string foundation;
		private string construction;
		private string roofMaterial;
		private string roofCover;
		private string roofShape;
		private string roofDeckAttachment;
		private string roofWallConnection;
		private string secondaryWaterResistance;
		private string openingProtection;
		private string overWater;
		private string woodBurningStove;
		private string IBHS;
		private string fireAlarm;
		private string burglarAlarm;
		private string sprinklers;
		private string gatedCommunity;
		private string smokeDetectors;
		private string buildingCodeDiscount;
		private bool seniorDiscount;
		/// <summary>
		/// Dwelling limit as digits. The translator may raise it, the RCE step in QuoteInfo may
		/// replace it, and a minimum-value alert on the Premium page may replace it again.
		/// </summary>
		private string coverageA;
		private string coverageC;
		private string coverageBPct;
		private string coverageCPct;
		private string coverageDPct;
		private string coverageE;
		private string coverageF;
		/// <summary>
		/// Deductible fields hold the exact dropdown text, for example "$1,000 " or "2%".
		/// hurricaneDeductible is the one sent in FL and windHailDeductible the one sent elsewhere.
		/// </summary>
		private string AOPDeductible;
		private string hurricaneDeductible;
		private string windHailDeductible;
		/// <summary>
		/// Fields on the Coverage page are indexed CoverageContainerModel entries whose index
		/// depends on the form, so the translator chooses these names per form type.
		/// </summary>
		private string covCControlId;
		private string covEControlId;
		private string covFControlId;
		private string windExcludedControlId;
		private bool personalPropertyReplacementCost;
		private string ordinanceLaw;
		private string lossAssessment;
		private string waterBackupAmount;
		private string fungusMold;
		private string polybutOrGalvanized;
		private string screenCoverage;
		private string purchaseDate;
		private string financialCredit;
		private string nonCatClaims;
		private string earthquakeDeductible;
		/// <summary>
		/// Guards the single maximise in ScanForPage; QuoteSiteMaxed does the same for the Create
		/// Quote page.
		/// </summary>
		private bool siteMaxed;
		/// <summary>
		/// Set when the Coverage page finds the carrier's wind exclusion box already checked;
		/// GetCurrentCoverages reads it to mark the saved deductible as Excluded.
		/// </summary>
		private bool windExcluded;
		/// <summary>
		/// The Visited flags make each page handler fill its page only on the first scan that finds
		/// it; later scans of the same page skip straight to the Continue and wait steps.
		/// </summary>
		private bool CreateQuoteVisited;
		private bool QuoteSiteMaxed;
		private bool QuoteInfoVisited;
		private bool PropertyVisited;
		/// <summary>
		/// Set when the run has recorded a zero quote or hit an error and must stop filling.
		/// Property checks it before filling its fields and before clicking Continue.
		/// </summary>
		private bool closed;
		private bool CoverageVisited;
		/// <summary>
		/// Quote and revision number read from the page header with " / " collapsed to "/": a
		/// header of "Quote / Revision #: 12345 / 1" gives "12345/1". It is attached to saved
		/// quotes and to the hands-free error zero quote.
		/// </summary>
		private string pid;
		/// <summary>
		/// Last premium text that was saved. Premium compares each new reading with it so a premium
		/// is saved once, unless a package pass is running.
		/// </summary>
		private string vu;
		/// <summary>
		/// Keeps the note about the credit score not being run from being added to pqMessages more
		/// than once, even when the Premium page is handled several times.
		/// </summary>
		private bool creditAlreadyRan;

		/// <summary>
		/// Used in user messages, in the credential check after a failed login, in the RCE lookup
		/// and in the effective-date helper.
		/// </summary>
		public override string CarrierName => "Heritage";
		public override Guid Carrier_Id => new Guid("a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");

		public bool OpenSite_PAS_Override { get; set; }
		public bool OpenSite_AgentPortal_Override { get; set; }

		/// <summary>
		/// Choices offered in the package prompt on the Coverage page. PackageList_AL is offered
		/// instead for AL leads, and CarrierSpecificTranslator replaces it with a condo list when
		/// the AL form is HO-6.
		/// </summary>
		public static List<string> PackageList = new List<string>() { "None", "Preferred Pillar", "Preferred Pillar Plus" };
		public static List<string> PackageList_AL = new List<string>() { "Preferred Pillar", "Preferred Pillar Plus" };

		/// <summary>
		/// Every argument goes straight to the base class and nothing else happens here, so the
		/// fields keep their default values until GetDefaults and CarrierSpecificTranslator run.
		/// </summary>
		public Site_Heritage_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
		{
		}

		/// <summary>
		/// Chooses the login address for the policy administration site. The alternate address is
		/// returned only when the agency's QRId is in the company QRId list (or matches the
		/// placeholder text) and the login user name is one of the five listed; every other case
		/// gets the main address.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
			bool useTestSite = (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QRID_PLACEHOLDER".Contains(QRGlobals.agency.QRId))
				&& (CLI?.Username == "DEMO_A" || CLI?.Username == "DEMO_B" || CLI?.Username == "DEMO_C" || CLI?.Username == "DEMO_D" || CLI?.Username == "DEMO_E");
			if (useTestSite)
				return "https://uat.hpciportal.net/SSO/login.do";
			else
				return "https://hpciportal.net/SSO/login.do";
		}

		/// <summary>
		/// Picks one of three agent-portal addresses. Internal agencies, decided as in
		/// GetCreateSiteURL, with user names DEMO_F, DEMO_B or DEMO_C get the first alternate host
		/// and DEMO_D or DEMO_E the second; everyone else, including internal agencies with other
		/// names, gets the main portal.
		/// </summary>
		private string GetAgentPortalURL()
		{
			bool internalAgency = QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QRID_PLACEHOLDER".Contains(QRGlobals.agency.QRId);
			if (internalAgency && (CLI?.Username == "DEMO_F" || CLI?.Username == "DEMO_B" || CLI?.Username == "DEMO_C"))
				return "https://dc.hrtgagents.com/";
			else if (internalAgency && (CLI?.Username == "DEMO_D" || CLI?.Username == "DEMO_E"))
				return "https://uat.hrtgagents.com/";
			else
				return "https://hrtgagents.com/";
		}

		/// <summary>
		/// Opens the agent portal in a fresh browser once per run, sharing the CreateSiteVisited
		/// flag with the base site creation so a second call does nothing. Errors while maximising
		/// or navigating are logged, not thrown, so OpenWebsite still goes on to the login step. It
		/// always returns an empty string.
		/// </summary>
		private string CreateAgentPortal()
		{
			infoBox.Update(browser.SafehWnd(), "Creating Site", LogFileName, false);
			// The flag is set before the work, so a failure further down is not retried by a later
			// call.
			if (CreateSiteVisited == false)
			{
				CreateSiteVisited = true;
				if (CF.ProgramRunningAsAdmin())
					Logging.writeLog("Program Running as Admin", LogFileName);
				else
					Logging.writeLog("***** Program NOT Running as Admin *****", LogFileName);
				if (browser is AutomateChrome)
				{
					Logging.writeLog("Browser used: Chrome", LogFileName);
				}
				browser.CreateNewInstance(NoAddons, true, false, false);
				try
				{
					infoBox.Update(browser.SafehWnd(), "Maximizing Window", LogFileName, false);
					browser.Maximize();
					infoBox.Update(browser.SafehWnd(), "Bringing Window To Front", LogFileName, false);
					browser.BringToFront();
					infoBox.Update(browser.SafehWnd(), "Creating Login Page", LogFileName, false);
					browser.GoTo(GetAgentPortalURL());
				}
				catch (Exception ex)
				{
					Logging.writeLog("Error Creating Site: " + ex.Message, LogFileName);
				}
				infoBox.Update(browser.SafehWnd(), "Waiting for Page...", LogFileName, false);
				// Short pause so the login page can render before OpenWebsite fills it.
				CF.WaitUsingTicks(1);
			}
			return "";
		}

		//****************
		//  Overriden Functions
		//****************
		public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
		{
			leaveSiteOpen = true;
			CreateInfoBox();
			this.CLI = carrierLoginInfo;
			// Franchise users at a non-enterprise agency cannot follow a deep link: the uri is
			// dropped here, and further down they return before any login is filled.
			if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
				uri = null;
			ClearLogFile();

			SetBrowserSettings();

			// Portal choice in priority order: the agent-portal override, then the PAS override,
			// then a deep link (agent portal), then user DEMO_A (policy site), then Florida.
			// Because && binds tighter than ||, the last test is State "FL", or no lead state and
			// an agency whose primary quoting state is FL. Example: empty state with primary state
			// FL gives the agent portal; state GA gives the policy site.
			bool useAgentPortal;
			if (OpenSite_AgentPortal_Override)
				useAgentPortal = true;
			else if (OpenSite_PAS_Override)
				useAgentPortal = false;
			else if (uri != null)
				useAgentPortal = true;
			else if (CLI?.Username == "DEMO_A")
				useAgentPortal = false;
			else if (QRGlobals.ho.State == "FL" || QRGlobals.agency.PrimaryQuotingState == "FL" && string.IsNullOrEmpty(QRGlobals.ho.State))
				useAgentPortal = true;
			else
				useAgentPortal = false;

			if (useAgentPortal)
			{
				CreateAgentPortal();

				// With no logins for this carrier the site is left on its login page after a
				// five-tick pause and nothing is filled.
				if (LoginsAreEmpty() == true)
				{
					infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
					CF.WaitUsingTicks(5);
				}
				else
				{
					// Franchise users at a non-enterprise agency stop here with the login page
					// open and not filled in.
					if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
						return;
					FillAgentPortalLogin();
					// A deep link is followed only after login; the waits let the login post
					// complete first, and on the agent portal the linked page is refreshed after
					// navigation.
					if (uri != null)
					{
						CF.WaitUsingTicks(5);
						browser.WaitForComplete(30);
						browser.GoTo(uri);
						browser.WaitForComplete(30);
						browser.Refresh();
					}
					else if (!string.IsNullOrWhiteSpace(PolicyID))
					{
						OpenAgentPortalPolicy(PolicyID);
					}
				}
			}
			else
			{
				// The policy administration path mirrors the agent-portal one, using the base
				// CreateSite, FillLogin and the Recent Quotes lookup; after following a deep link
				// it does not refresh.
				CreateSite();

				if (LoginsAreEmpty() == true)
				{
					infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
					CF.WaitUsingTicks(5);
				}
				else
				{
					if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
						return;
					FillLogin();
					if (uri != null)
					{
						CF.WaitUsingTicks(5);
						browser.WaitForComplete(30);
						browser.GoTo(uri);
					}
					else if (!string.IsNullOrWhiteSpace(PolicyID))
					{
						OpenPolicy(PolicyID);
					}
				}
			}
		}

		/// <summary>
		/// Opens a saved quote on the policy administration site from its Recent Quotes tab. It
		/// first waits while the browser is still on that site and the tab link has not appeared,
		/// bounded by an elapsed count of 10, so a slow login does not make the click fail.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			DateTime startTime = DateTime.Now;
			while (browser.GETURL().Contains("hpciportal") && !browser.LinkByIdExists("recentQuoteTab") && CF.ElapsedTime(startTime) < 10)
				CF.WaitUsingTicks(1);
			// Policy ids are kept as "number/revision" (see pid), while the link text on this tab
			// has spaces around the slash, so "12345/1" becomes "12345 / 1" before the text match.
			PolicyID = PolicyID.Replace("/", " / ");
			CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Clicking Recent Quotes", LogFileName, false);
			// As in every page step of this class, a "NoPage" result from the browser wrapper ends
			// the method at once without further clicks.
			if (browser.LinkByIdClick("recentQuoteTab", "NoRegEx", "RealClick") == "NoPage") return;
			CF.WaitUsingTicks(3);
			infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName, false);
			browser.LinkByTextClick(PolicyID, "NoRegEx", "NoWait");
		}

		/// <summary>
		/// Finds a quote on the agent portal: selects the Quote/Application search type, types the
		/// quote number, dispatches an input event and then clicks the search icon through the
		/// Selenium driver. Only the part before the first '/' is searched, so "12345/1" searches
		/// "12345".
		/// </summary>
		private void OpenAgentPortalPolicy(string PolicyID)
		{
			// Five ticks in all give the portal time to finish its post-login load before the
			// header search is used.
			CF.WaitUsingTicks(4);
			CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Choosing Quote/Application", LogFileName, false);
			if (browser.SelectListByIdSetBySelection("_objHeaderSearch_0_selSearchType_0", "Quote/Application", "NoRegEx", "Highlight") == "NoPage") return;
			CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName, false);
			if (browser.TextBoxByIdSetValue("_objHeaderSearch_0_txtSearch_0", PolicyID.Split('/')[0], "NoRegEx", "DispatchInput", "PressTab") == "NoPage") return;
			infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName, false);
			browser.ElementByIdDispatchInput("_objHeaderSearch_0_txtSearch_0");
			CF.WaitUsingTicks(1);
			// The icon click needs the raw WebDriver, so it happens only when the browser wrapper
			// is an AutomateChrome; other wrappers rely on the dispatched input event alone. Any
			// failure finding or clicking the icon is ignored.
			AutomateChrome chrome = browser as AutomateChrome;
			if (chrome != null)
			{
				try
				{
					ReadOnlyCollection<IWebElement> searchIcons = chrome._driver.FindElements(By.XPath("//div[@class=\"header-search-icon\"]"));
					if (searchIcons.Count > 0)
						searchIcons[0].Click();
				}
				catch { }
			}
		}

		//*********************
		//  Overriden Functions
		//*********************
		protected override void GetDefaults()
		{
			// Reads the user's saved choices for this carrier by default name; a missing default
			// leaves the field null, which the page handlers treat as "take the first real entry
			// or ask".
			agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritageAgency")?.DefaultValue;
			agent = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritageAgent")?.DefaultValue;
			package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePackage")?.DefaultValue;
			preferredCondominiumPillarEndorsement = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePreferredCondo")?.DefaultValue;
			// bool.TryParse leaves onePackageOnly false when the default is missing or not a
			// boolean text.
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritageHFPackageOnly")?.DefaultValue, out onePackageOnly);

			// Order matters here: a saved "No" for the condo endorsement turns package into "Done"
			// before the next check may clear the endorsement value, so the package passes stay
			// off for that user either way.
			if (preferredCondominiumPillarEndorsement == "No")
				package = "Done";
			// Unless a single package was chosen, the saved condo answer is dropped so the package
			// passes or the Coverage prompt decide it.
			if (!onePackageOnly)
				preferredCondominiumPillarEndorsement = "";
		}

		/// <summary>
		/// Converts the lead into the values the pages need and records notes in addDesc and
		/// pqMessages. It runs top to bottom once and always returns true. Later steps rely on
		/// earlier ones: the AOP deductible reads coverageC, and the deductible pairing reads
		/// coverageA, the AOP value and the wind value, so these steps must keep their order.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			// Package passes run only hands-free, only when the user did not choose a single
			// package, and never for DP-3. In FL the first quote starts with package "None" so
			// Premium can add the packages on later passes.
			if (handsFree && !onePackageOnly && !ho.FormType.Contains("DP-3"))
			{
				runPackages = true;
				if (ho.State == "FL")
					package = "None";
			}
			// The passes are switched off again for AL forms other than HO-3 and for SC forms
			// other than HO-3 and HO-6.
			if ((ho.State == "AL" && !ho.FormType.Contains("HO-3")) || (ho.State == "SC" && !ho.FormType.Contains("HO-3") && !ho.FormType.Contains("HO-6")))
				runPackages = false;
			// AL condo leads are offered the condo endorsement in the Coverage prompt instead of
			// the two packages.
			if (ho.State == "AL" && ho.FormType.Contains("HO-6"))
				PackageList_AL = new List<string>() { "None", "Preferred Condominium Pillar" };

			formType = GetFormType(ho.FormType);
			// The effective date is limited to 60 days ahead: when the reported difference is over
			// 60, the date becomes today plus 60 days in MM/dd/yyyy form.
			policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, CarrierName);
			if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
				policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");

			// Only DP codes select Dwelling Fire. A form text GetFormType does not recognise is
			// passed through unchanged and gives Homeowners unless it contains "DP".
			if (formType.Contains("DP"))
				lineOFBusiness = "Dwelling Fire";
			else
				lineOFBusiness = "Homeowners";

			// Paperless is answered Yes only when the lead wants an e-policy and the client's
			// email passes validation.
			if (CF.IsValidEMail(client.EmailAddress) && ho.EPolicy)
				goPaperless = "Yes";
			else
				goPaperless = "No";

			// County names are matched by substring and rewritten to the spellings sent to the
			// county dropdown, so for example "Saint Lucie" and "St Lucie County" both become "St.
			// Lucie".
			county = ho.County;
			if (!string.IsNullOrWhiteSpace(county) && county.Contains("Lucie"))
				county = "St. Lucie";
			if (!string.IsNullOrWhiteSpace(county) && county.Contains("Johns"))
				county = "St. Johns";
			if (!string.IsNullOrWhiteSpace(county) && county.Contains("De Soto"))
				county = "Desoto";

			// Names are reduced to letters before they are typed, so hyphens, apostrophes and
			// spaces are removed.
			nameFirst = CF.GetLettersOnly(client.NameFirst);
			nameLast = CF.GetLettersOnly(client.NameLast);
			// Only the first character of the middle name is kept; an empty middle name leaves the
			// field blank and QuoteInfo skips that box.
			if (!string.IsNullOrWhiteSpace(client.NameMiddle))
				middleInitial = client.NameMiddle.Substring(0, 1);
			else
				middleInitial = "";

			// The phone falls back from the main number to the alternate and then the cell number.
			// If all are empty homePhone stays null; hands-free runs replace that with a
			// placeholder at the end of this method, and interactive runs skip the phone boxes.
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
				homePhone = client.PhoneNumber;
			else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
				homePhone = client.PhoneNumberAlt;
			else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
				homePhone = client.PhoneCell;

			maritalStatus = GetMaritalStatus(client.MaritalStatus);
			nonSmokers = !ho.Smokers ? "Yes" : "No";
			billTo = GetBillTo(ho.BillTo);
			clientAge = GetClientAge(client.DateOfBirth);
			structureType = GetStructureType(ho.StructureType);

			// Prior coverage type is decided in order: a new purchase wins over a lapse, which
			// wins over current coverage. Current coverage counts only when a prior liability
			// limit is also given; otherwise the answer is None. Example: NewPurchase "Yes" with
			// AnyLapses "Yes" gives First Time Owner.
			if (ho.NewPurchase == "Yes")
				priorCoverageType = "First Time Owner";
			else if (ho.AnyLapses == "Yes")
				priorCoverageType = "Lapse in Coverage";
			else if (ho.CurrentlyInsured == "Yes" && !string.IsNullOrWhiteSpace(ho.PriorLiabilityLimits))
				priorCoverageType = "Company Info";
			else
				priorCoverageType = "None";

			// The prior limit and expiration date are only needed for the Company Info answer; a
			// missing expiration date falls back to the lead's policy effective date.
			if (priorCoverageType == "Company Info")
			{
				priorLiabilityLimit = GetPriorLiability(ho.PriorLiabilityLimits);
				if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
					priorPolicyExpirationDate = ho.PropertyCurrentPolicyExpDate;
				else
					priorPolicyExpirationDate = ho.PolicyEffectiveDate;
			}

			// When the lead keeps water damage, full cover is downgraded to limited for DP forms
			// and for homes more than 40 years old, with a note in each case; polybutylene
			// plumbing only adds a note here. Example: an HO-3 built 45 years ago is quoted with
			// limited water damage.
			if (!ho.WaterDamageExclusion)
			{
				if (ho.FormType.Contains("DP"))
				{
					limitedWaterDamage = true;
					addDesc += " Full Water Damage not available for DP3. Quoted with Limited water damage.";
				}
				else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40)
				{
					limitedWaterDamage = true;
					addDesc += " Full Water Damage not available due to age of home. Quoted with Limited water damage.";
				}
				else if (ho.PlumbingType == "Polybutylene")
				{
					addDesc += " Water Damage not available due to Polybutylene Plumbing.";
				}
			}

			// Proof of prior insurance is assumed when any sign of it exists: currently insured,
			// no lapses, a current carrier or policy number, or a current policy expiration date
			// that is not in the past. A new purchase then overrides all of these to false.
			if (ho.CurrentlyInsured == "Yes" || ho.AnyLapses == "No" || !string.IsNullOrWhiteSpace(ho.CurrentCarrier) || !string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber) || !CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
				proofOfInsurance = true;
			if (ho.NewPurchase == "Yes")
				proofOfInsurance = false;
			// Without proof and without a new purchase, water damage is excluded by this code;
			// that later blocks both the limited water choice and water backup.
			if (!proofOfInsurance && ho.NewPurchase != "Yes")
			{
				waterDamageExclusion = true;
				addDesc += " Water Damage Excluded due to no proof of prior insurance and dwelling is not a new purchase.";
			}

			// Checked again after the proof test, so when the exclusion was just forced the
			// limited water choices are skipped. In this pass polybutylene plumbing sets the
			// exclusion flag as well as adding the note.
			if (!ho.WaterDamageExclusion && !waterDamageExclusion)
			{
				if (ho.FormType.Contains("DP"))
				{
					limitedWaterDamage = true;
					addDesc += " Full Water Damage not available for DP3. Quoted with Limited water damage.";
				}
				else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40)
				{
					limitedWaterDamage = true;
					addDesc += " Full Water Damage not available due to age of home. Quoted with Limited water damage.";
				}
				else if (ho.PlumbingType == "Polybutylene")
				{
					waterDamageExclusion = true;
					addDesc += " Water Damage not available due to Polybutylene Plumbing.";
				}
			}

			// HO-4 leads are always tenants whatever their usage type; other forms go through
			// GetOccupancy.
			if (ho.FormType.Contains("HO-4"))
				occupancy = "Tenant";
			else
				occupancy = GetOccupancy(ho.UsageType);
			usage = GetUsage(ho.UsageType);
			// The page asks for months unoccupied, so the months owner-occupied value is inverted
			// by GetMonthsUnoccupied, e.g. "9" becomes "3".
			monthsUnoccupied = GetMonthsUnoccupied(ho.MonthsOwnerOccupied);

			if (ho.RCE)
				runRCE = "Yes";
			else
				runRCE = "No";

			// One leading zero is removed from the territory code, so "05" becomes "5" and "005"
			// becomes "05"; codes without a leading zero pass unchanged.
			if (!string.IsNullOrWhiteSpace(ho.Territory) && ho.Territory.Substring(0, 1) == "0")
				territory = ho.Territory.Substring(1);
			else
				territory = ho.Territory;

			coveredPorch = GetCoveredPorch(ho.PorchDeckPatio);

			// Families defaults to one when the lead leaves it blank.
			if (string.IsNullOrWhiteSpace(ho.Families))
				families = "1";
			else
				families = ho.Families;

			protectionClass = GetProtectionClass(ho.ProtectionClass);
			distanceToFireStation = GetDistanceToFireStation(ho.FireStation);

			// The flood zone is Yes when its code contains an A or a V, such as "AE" or "VE", and
			// No for codes such as "X". A blank zone leaves the field null; Property then answers
			// No hands-free or asks the user, for FL leads only.
			if (!string.IsNullOrWhiteSpace(ho.FloodZone))
			{
				if (ho.FloodZone.Contains("A") || ho.FloodZone.Contains("V"))
					floodZone = "Yes";
				else
					floodZone = "No";
			}

			// Units in the firewall default to "1" when blank; four or more units collapse to "4"
			// in GetUnitsInFirewall.
			if (!string.IsNullOrWhiteSpace(ho.UnitsInFirewall))
				units = GetUnitsInFirewall(ho.UnitsInFirewall);
			else
				units = "1";

			// A currently insured answer of "N/A" is sent as Yes to the proof of insurance
			// dropdown.
			if (ho.CurrentlyInsured == "N/A")
				currentlyInsured = "Yes";
			else
				currentlyInsured = ho.CurrentlyInsured;

			fireHydrant = GetHydrantDistance(ho.FireHydrant);

			// For FL condos the floor and building stories are sent as bare numbers, so "3rd"
			// becomes "3". All other leads use the stories labels from GetStories, and condo
			// structures outside that case are fixed at one story.
			if (ho.FormType.Contains("HO-6") && ho.State == "FL")
			{
				floor = CF.GetNumbersOnly(ho.Floor);
				stories = CF.GetNumbersOnly(ho.Stories);
			}
			else
			{
				if (ho.StructureType == "Condo")
					stories = "1 Story";
				else
					stories = GetStories(ho.Stories);
			}

			exteriorWall = GetExteriorWall(ho.Construction);
			foundation = GetFoundationType(ho.FoundationType);
			construction = GetConstruction(ho.Construction);
			roofMaterial = GetRoofMaterial(ho.RoofMaterial);
			roofCover = GetRoofCovering(ho.RoofCovering);
			roofShape = GetRoofShape(ho.RoofShape);
			roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
			roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
			secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
			openingProtection = GetOpeningProtection(ho.OpeningProtection);
			overWater = ho.underwriting.OverWater ? "Yes" : "No";
			// The wood-burning stove answer is Yes only when the lead has one, central heat and
			// air is "No", and the primary heat source is blank or "None"; a stove in a centrally
			// heated home is sent as No.
			woodBurningStove = (ho.WoodBurningStove && ho.CentralHeatAndAir == "No" && (string.IsNullOrWhiteSpace(ho.PrimaryHeatSource) || ho.PrimaryHeatSource == "None")) ? "Yes" : "No";
			IBHS = GetIBHS(ho.IBHS);

			// In FL a full sprinkler system is sent through the fire alarm dropdown as the
			// sprinkler option instead of the alarm mapping.
			if (ho.Sprinklers == "Full" && ho.State == "FL")
				fireAlarm = "Complete Home Sprinkler System";
			else
				fireAlarm = GetFireAlarm(ho.FireAlarm);
			burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
			sprinklers = GetSprinklers(ho.Sprinklers);
			gatedCommunity = GetGatedCommunity(ho.GatedCommunity);

			// Smoke detectors are Yes when any fire alarm value other than "None" was mapped, or
			// when the lead lists a smoke alarm. In FL "Smoke Alarm" maps the fire alarm to "None"
			// yet still gives Yes here.
			if ((fireAlarm != "" && fireAlarm != "None") || ho.FireAlarm == "Smoke Alarm")
				smokeDetectors = "Yes";
			else
				smokeDetectors = "No";

			// The building code discount is Yes when the lead claims it or the year built converts
			// to the threshold year in the code or later; otherwise No.
			buildingCodeDiscount = (ho.BuildingCodeDiscount == "Yes" || CF.ConvertStringToInteger(ho.YearBuilt) >= 2006) ? "Yes" : "No";

			// The senior discount applies when the applicant or co-applicant is more than 54 years
			// from the birth date, i.e. 55 or older. Blank or invalid dates are skipped, and the
			// flag is never cleared once set.
			if (!string.IsNullOrWhiteSpace(client.DateOfBirth) && CF.IsDate(client.DateOfBirth))
			{
				if (CF.GetYearsDifferenceFromDate(client.DateOfBirth, false, false) > 54)
					seniorDiscount = true;
			}
			if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && CF.IsDate(client.CoApplicantDateOfBirth))
			{
				if (CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false, false) > 54)
					seniorDiscount = true;
			}

			// Hands-free runs with IncreaseCoverageA raise low dwelling limits before anything
			// else is derived from them: an HO-3 under 200000 becomes 200000 and an HO-6 under
			// 50000 becomes 50000.
			coverageA = CF.GetNumbersOnly(ho.CoverageA);
			if (handsFree && IncreaseCoverageA && ho.FormType.Contains("HO-3"))
				coverageA = GetIncreasedCoverageA(coverageA);
			if (handsFree && IncreaseCoverageA && ho.FormType.Contains("HO-6"))
				coverageA = GetIncreasedCoverageAHO6(coverageA);

			coverageC = CF.GetNumbersOnly(ho.CoverageC);
			string coverageCPercent;
			// A custom personal property choice is turned into a percent of coverage A; other
			// choices are used as given.
			if (ho.CoverageCPercent == "Custom")
				coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
			else
				coverageCPercent = ho.CoverageCPercent;
			// HO-4 contents outside AL and SC are held between 25000 and 50000 by
			// GetValidCoverageC.
			if (ho.FormType.Contains("HO-4") && ho.State != "AL" && ho.State != "SC")
				coverageC = GetValidCoverageC(coverageC);

			string coverageBPercent;
			if (ho.CoverageBPercent == "Custom")
				coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
			else
				coverageBPercent = ho.CoverageBPercent;
			// Coverage B and C percents are kept in dropdown form: B goes through GetCoverageBPct,
			// and C drops the " - Excluded" suffix so "0% - Excluded" becomes "0%".
			coverageBPct = GetCoverageBPct(coverageBPercent);
			coverageCPct = coverageCPercent.Replace(" - Excluded", "");

			string coverageDPercent;
			if (ho.CoverageDPercent == "Custom")
				coverageDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
			else
				coverageDPercent = ho.CoverageDPercent;
			coverageDPct = GetCoverageDPct(coverageDPercent);

			coverageE = GetCoverageE(ho.CoverageE);
			coverageF = GetCoverageF(ho.CoverageF);
			// Computed after coverageC is set because the HO-4 percent case in GetAOPDeductible
			// reads that field; it runs before the condo clamp below, so a clamped condo amount is
			// not used there.
			AOPDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, formType);

			// Wind deductible source: an excluded hurricane deductible stays "Excluded"; non-SC
			// condos with a percent hurricane deductible reuse the AOP value for both fields;
			// otherwise FL fills the hurricane deductible and other states the wind/hail
			// deductible.
			if (ho.HurricaneDeductible == "Excluded")
			{
				hurricaneDeductible = "Excluded";
			}
			else if (ho.State != "SC" && ho.FormType.Contains("HO-6") && !string.IsNullOrWhiteSpace(ho.HurricaneDeductible) && ho.HurricaneDeductible.Contains("%"))
			{
				hurricaneDeductible = AOPDeductible;
				windHailDeductible = AOPDeductible;
			}
			else
			{
				if (ho.State == "FL")
					hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, formType);
				else
					windHailDeductible = GetHurricaneDeductible(ho.WindHailDeductible, formType);
			}

			// FL HO-3 leads get their AOP and wind deductibles as a pair from
			// CF.GetBestAOPWindCombo, starting from the current AOP and hurricane values. Returned
			// text longer than two characters is treated as dollars and formatted with a trailing
			// space, shorter text as a percent: "2500" becomes a dollar amount and "10" becomes
			// "10%".
			if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
			{
				double[] aopOptions = new double[] { 500, 1000, 2500, 5000 };
				double[] windOptions = new double[] { 500, 2, 5, 10 };
				Tuple<string, string> bestCombo = CF.GetBestAOPWindCombo(aopOptions, windOptions, coverageA, AOPDeductible, hurricaneDeductible);
				AOPDeductible = bestCombo.Item1;
				windHailDeductible = bestCombo.Item2;
				if (AOPDeductible.Length > 2)
					AOPDeductible = CF.GetFormattedDollarAmount(AOPDeductible) + " ";
				else
					AOPDeductible += "%";
				if (windHailDeductible.Length > 2)
					windHailDeductible = CF.GetFormattedDollarAmount(windHailDeductible) + " ";
				else
					windHailDeductible += "%";
				// The hurricane deductible follows the paired wind value unless it was excluded.
				if (hurricaneDeductible != "Excluded")
					hurricaneDeductible = windHailDeductible;
			}
			else if ((ho.State == "AL" && ho.FormType.Contains("HO-3")) || ho.State == "SC")
			{
				double[] aopOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
				double[] windOptions = new double[] { 1000, 2500, 1, 2, 3, 5 };
				Tuple<string, string> bestCombo = CF.GetBestAOPWindCombo(aopOptions, windOptions, coverageA, AOPDeductible, windHailDeductible);
				AOPDeductible = bestCombo.Item1;
				windHailDeductible = bestCombo.Item2;
				if (AOPDeductible.Length > 1)
					AOPDeductible = CF.GetFormattedDollarAmount(AOPDeductible) + " ";
				else
					AOPDeductible += "%";
				if (windHailDeductible.Length > 1)
					windHailDeductible = CF.GetFormattedDollarAmount(windHailDeductible) + " ";
				else
					windHailDeductible += "%";
			}

			// Condo contents outside AL are held between 25000 and 250000, and a blank value
			// becomes 25000; so 300000 becomes "250000" and 10000 becomes "25000".
			if (ho.FormType.Contains("HO-6") && ho.State != "AL")
			{
				if (string.IsNullOrWhiteSpace(coverageC))
				{
					coverageC = "25000";
				}
				else
				{
					int covCAmount = CF.ConvertStringToInteger(coverageC);
					if (covCAmount < 25000)
						coverageC = "25000";
					else if (covCAmount > 250000)
						coverageC = "250000";
				}
			}

			// Coverage C's container index depends on the form: HO-4 has it at 0, DP forms at 2
			// and other forms at 1.
			if (ho.FormType.Contains("HO-4"))
				covCControlId = "CoverageContainerModel[0].coverageModel.coverageLimit";
			else if (ho.FormType.Contains("DP"))
				covCControlId = "CoverageContainerModel[2].coverageModel.coverageLimit";
			else
				covCControlId = "CoverageContainerModel[1].coverageModel.coverageLimit";

			// Any form text containing 3 or 1 (HO-3, DP-3, DP-1) puts liability at index 4 and
			// medical at 5; HO-6 moves both down by one, and other forms such as HO-4 by two.
			if (ho.FormType.Contains("3") || ho.FormType.Contains("1"))
				covEControlId = "CoverageContainerModel[4].coverageModel.coverageLimit";
			else if (ho.FormType.Contains("HO-6"))
				covEControlId = "CoverageContainerModel[3].coverageModel.coverageLimit";
			else
				covEControlId = "CoverageContainerModel[2].coverageModel.coverageLimit";

			if (ho.FormType.Contains("3") || ho.FormType.Contains("1"))
				covFControlId = "CoverageContainerModel[5].coverageModel.coverageLimit";
			else if (ho.FormType.Contains("HO-6"))
				covFControlId = "CoverageContainerModel[4].coverageModel.coverageLimit";
			else
				covFControlId = "CoverageContainerModel[3].coverageModel.coverageLimit";

			// Value of the wind exclusion checkbox for this form family; Coverage reads it to
			// detect an exclusion already checked on the page.
			if (ho.FormType.Contains("DP"))
				windExcludedControlId = "WHEDP";
			else
				windExcludedControlId = "WHEHO";

			personalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
			// In FL personal property replacement cost is turned off for tenant occupancy, and the
			// user gets a note.
			if (personalPropertyReplacementCost && occupancy == "Tenant" && ho.State == "FL")
			{
				personalPropertyReplacementCost = false;
				pqMessages += "Personal Property Replacement Cost is not available when tenant occupied.\r\n";
			}

			ordinanceLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
			lossAssessment = GetLossAssessment(ho.LossAssessment, ho.FormType);
			// The backup amount is only derived when the lead asks for water backup.
			if (ho.WaterBackup)
				waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);

			fungusMold = GetFungusMold(ho.FungusMold);
			// A mold limit only produces notes here: AL renters and condos are told the site's
			// maximum was used, and FL leads are warned the limit may need approval to bind.
			if (!string.IsNullOrWhiteSpace(fungusMold))
			{
				if (ho.State == "AL" && (ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6")))
					pqMessages = pqMessages + "Fungus/Mold was set to the site's max of $5k, it was set to " + ho.FungusMold + " in QR.\r\n";
				else if (ho.State == "FL")
					pqMessages = pqMessages + "Fungus/Mold coverage of " + fungusMold + " may require underwriting approval to bind.\r\n";
			}

			// Earthquake cover is dropped with a note for masonry construction; otherwise the
			// deductible comes from GetEarthquakeDeductible, which gives empty for values it does
			// not list.
			if (!string.IsNullOrWhiteSpace(ho.EarthquakeDeductible) && ho.EarthquakeDeductible != "No Coverage")
			{
				if (construction == "Masonry")
					pqMessages = pqMessages + "Earthquake coverage not included due to construction type." + Environment.NewLine;
				else
					earthquakeDeductible = GetEarthquakeDeductible(ho.EarthquakeDeductible);
			}
			else
			{
				earthquakeDeductible = "";
			}

			if (ho.PlumbingType == "Polybutylene" || ho.PlumbingType == "Galvanized")
				polybutOrGalvanized = "Yes";
			else
				polybutOrGalvanized = "No";

			// The screened enclosure amount taken from the lead is fitted to the site's options by
			// GetScreenCoverage.
			screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
			purchaseDate = ho.PurchaseDate;
			financialCredit = GetFinancialCredit(client.AssumedCreditScore);

			// When the lead reports claims they are loaded from the lead service by agency QRId
			// and client id and counted by GetClaims; otherwise zero claims are sent.
			if (ho.Claims == "Yes")
				nonCatClaims = GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
			else
				nonCatClaims = "0";

			// Hands-free runs cannot prompt, so missing answers get fixed values: a placeholder
			// phone number, a purchase date of today for new purchases or one year ago otherwise,
			// floor 1, and stories equal to the floor. Stories can only be blank on the FL condo
			// path, since GetStories always returns a label.
			if (handsFree)
			{
				if (string.IsNullOrWhiteSpace(homePhone))
					homePhone = "555-555-5555";
				if (string.IsNullOrWhiteSpace(purchaseDate))
				{
					if (ho.NewPurchase == "Yes")
						purchaseDate = DateTime.Now.ToShortDateString();
					else
						purchaseDate = DateTime.Now.AddYears(-1).ToShortDateString();
					purchaseDate = CF.AddLeadingZerosToDate(purchaseDate);
				}
				if (string.IsNullOrWhiteSpace(floor))
					floor = "1";
				if (string.IsNullOrWhiteSpace(stories))
					stories = floor;
			}

			// Always true; problems found here are reported through addDesc and pqMessages rather
			// than the return value.
			return true;
		}

		/// <summary>
		/// Finds the site's window and returns the handler for the page it shows. On the first scan
		/// an already open session is closed hands-free or offered for reuse; if no window exists,
		/// the first scan returns CreateSite and later scans return null. Pages are recognised by
		/// marker elements tested in a fixed order and the first match wins, so the login fields
		/// are tested before the later page markers.
		/// </summary>
		protected override CyviRix.Automation.WebSiteCarrier.PageCallback ScanForPage()
		{
			pageFound = false;
			browser.AttachToPageByURL("hpciportal.net", AttachToPageTimeoutLength, true);
			// After the first scan a missing window gets one more attach attempt five ticks later
			// before it counts as gone.
			if (!firstRun && !browser.Exists)
			{
				CF.WaitUsingTicks(5);
				browser.AttachToPageByURL("hpciportal.net", AttachToPageTimeoutLength, true);
			}

			// Runs only on the first scan. Hands-free runs always log out and close an existing
			// session so quoting starts clean; interactively the user decides, and only a No
			// answer closes it.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName, false);
					browser.LinkByTextClick("Logout");
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Site already open. Do you want to use open session?", LogFileName, true);
					// The question box is owned by a new top-most form so it appears above the
					// browser window.
					if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						infoBox.Update(browser.SafehWnd(), "Closing Heritage", LogFileName, false);
						browser.LinkByTextClick("Logout");
						browser.Close();
						infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
					}
				}
			}

			// A missing window on the first scan leads to site creation; on later scans a null
			// handler with pageFound false tells the caller that no page was found.
			if (browser.Exists == false)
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
			// The window is maximised and brought forward once per run; failures are ignored.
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
			// An error from WaitForComplete is ignored so page detection still runs on a page that
			// never reports complete.
			try
			{
				browser.WaitForComplete(10);
			}
			catch { }
			pageFound = true;
			firstRun = false;
			// Markers in order: the DNS error URL, a user name or email box for the login page,
			// the password-maintenance frame, the diary list of the start page, the
			// line-of-business list of Quote Info, the flood or construction lists of Property,
			// the first coverage limit box of Coverage, the worksheet list of Premium and the
			// error image. Any other page returns null.
			if (browser.GETURL().Contains(@"res://ieframe.dll/dnserror.htm#"))
				return DNSErrorPage;
			else if (browser.TextBoxByNameExists("userName") || browser.TextBoxByNameExists("email"))
				return LoginPage;
			else if (browser.FrameFindByURL("https://hpciportal.net/Security/User_Master_Maint"))
				return ExpiredPassword;
			else if (browser.SelectListByIdExists("diaryAlertShowList"))
				return CreateQuotePage;
			else if (browser.SelectListByNameExists("customerInfoModel.insured.line"))
				return QuoteInfo;
			else if (browser.SelectListByIdExists("FLOODHZZONEFLAG") || browser.SelectListByIdExists("CONSTRUCTION_TYPE"))
				return Property;
			else if (browser.TextBoxByNameExists("CoverageContainerModel[0].coverageModel.coverageLimit"))
				return Coverage;
			else if (browser.SelectListByIdExists("worksheet"))
				return Premium;
			else if (browser.ImageBySrcExists("system_error.gif", "UseRegEx"))
				return Error;
			else
				return null;
		}

		/// <summary>
		/// Adjusts the captured values before a quote is saved: marks the deductible for the lead's
		/// state as "Excluded" when the lead excluded it or the Coverage page found the wind
		/// exclusion checked, then formats the AOP and hurricane values with DeductibleFormatter.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			PQ.HaveWindMit = ho.HaveWindMitForm;
			if (ho.State == "FL")
			{
				if (ho.HurricaneDeductible == "Excluded" || windExcluded)
					PQ.HurricaneDeductible = "Excluded";
			}
			else
			{
				if (ho.WindHailDeductible == "Excluded" || windExcluded)
					PQ.WindHailDeductible = "Excluded";
			}
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}

		//***************
		//  Supports
		//***************
		protected override string LoginPage()
		{
			// Fills the login once, then stays while the login page is shown and quoting is
			// neither skipped nor cancelled, closing dialogs and watching for error text.
			// Hands-free runs record a zero quote and close on bad credentials; interactive runs
			// re-check the stored credentials once and refill only if they changed. After the loop
			// a remaining dialog is checked for a password-expiry warning.
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
			if (LoginVisited == false)
			{
				LoginVisited = true;
				FillLogin();
			}
			infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName, false);

			//Monitor the loops
			string dialogText = "";
			// Limits the interactive credential re-check to one per login page visit, so a
			// still-wrong login does not reopen the check on every tick.
			bool credentialsChecked = false;
			while ((browser.ButtonByIdExists("LoginButton") || browser.TextBoxByNameExists("email")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				// The dialog text is kept after the dialog is closed, so a "Please enter" message
				// keeps counting as an error on later passes of the loop.
				if (CF.DialogBoxExist("Message from webpage"))
				{
					dialogText = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					CF.WaitUsingTicks(1);
				}
				// && binds tighter than ||, so the error is either a "Please enter" dialog or a
				// visible errorDiv with text.
				if (dialogText.Contains("Please enter") || browser.DivByIdIsVisible("errorDiv") && !string.IsNullOrWhiteSpace(browser.DivByIdGetText("errorDiv")))
				{
					if (!credentialsChecked)
					{
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
							// Hands-free runs stop on the first credential error: a zero quote,
							// result "Invalid Logins", valid false, and the browser closed.
							CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
							result = "Invalid Logins";
							valid = false;
							browser.Close();
						}
						else
						{
							credentialsChecked = true;
							infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
							// The previous login is compared by user name and password after the
							// credential check, so the form is refilled only when different
							// credentials were loaded.
							CarrierLoginInfo previousLogin = CLI;
							LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
							GetQuotingLogins();
							bool loginChanged = false;
							if (previousLogin.Username != CLI.Username || previousLogin.Password != CLI.Password)
								loginChanged = true;
							if (loginChanged)
								FillLogin();
							CF.WaitUsingTicks(1);
						}
					}
				}
			}

			// A dialog still open after login may be the password-expiry warning, whose text
			// carries the number of days left.
			if (CF.DialogBoxExist("Message from webpage"))
			{
				dialogText = DialogAutomation.ReturnDialogText("Heritage Policy Administration: Login Page", browser.SafehWnd());
				if (dialogText.Contains("Your password will expire in"))
				{
					if (handsFree)
					{
						// Hands-free runs note the days left, taken as the digits in the dialog
						// text, and press Cancel to keep quoting; interactive runs wait until the
						// user answers the dialog.
						addDesc = addDesc + "Your password will expire in " + CF.GetNumbersOnly(dialogText) + " days. Log in manuallly to update. ";
						DialogAutomation.CloseDialogByButtonText("Heritage Policy Administration: Login Page", browser.SafehWnd(), "Cancel");
						CF.WaitUsingTicks(1);
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Your password has Expired. Click 'OK' to update, or 'Cancel' to continue with the quote.", LogFileName, true);
						while (CF.DialogBoxExist("Message from webpage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
				}
				else
				{
					// Any other dialog is simply closed.
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					CF.WaitUsingTicks(1);
				}
			}

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			CF.WaitUsingTicks(1);
			return "";
		}

		/// <summary>
		/// Fills the policy administration login by field name and clicks the login button; a
		/// "NoPage" result at any step stops before the later fields. Short waits separate the
		/// password from the click and follow the click.
		/// </summary>
		protected override void FillLogin()
		{
			infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
			if (browser.TextBoxByNameSetValue("userName", CLI.Username, "Highlight", "NoRegEx", "KeyPress", "Blur") == "NoPage") return;

			infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
			if (browser.TextBoxByNameSetValue("userPassword", CLI.Password, "Highlight", "NoRegEx", "KeyPress", "Password") == "NoPage") return;

			CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
			if (browser.ButtonByIdClick("LoginButton", "Highlight", "NoRegEx", "NoWait") == "NoPage") return;
			CF.WaitUsingTicks(2);
		}

		/// <summary>
		/// Same sequence for the agent portal's login form, which uses the element ids username,
		/// password and kc-login.
		/// </summary>
		private void FillAgentPortalLogin()
		{
			infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
			if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx", "KeyPress", "Blur") == "NoPage") return;

			infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
			if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "KeyPress", "Password") == "NoPage") return;

			CF.WaitUsingTicks(1);

			infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
			if (browser.ButtonByIdClick("kc-login", "Highlight") == "NoPage") return;
			CF.WaitUsingTicks(2);
		}

		/// <summary>
		/// Handles the forced password change page. Hands-free runs record a zero quote and close
		/// the browser on the first pass of the loop; interactive runs clear LoginVisited and wait
		/// while the confirmation box exists.
		/// </summary>
		private string ExpiredPassword()
		{
			infoBox.Update(browser.SafehWnd(), "Expired Password Page", LogFileName, false);
			browser.FrameFindByURL("https://hpciportal.net/Security/User_Master_Maint");
			while (browser.TextBoxByNameExists("confirmPass") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Your password has Expired", LogFileName, false);
					CreateZeroQuote("Your password has Expired. Log in manually and update password to quote.", "", "Majesco");
					result = "Expired Login";
					valid = false;
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Your password has Expired.  Update password to continue with quote.", LogFileName, true);
					// Clearing the flag lets LoginPage fill the credentials again once the
					// password has been changed.
					LoginVisited = false;
					while (browser.TextBoxByIdExists("confirmPass") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
						CF.WaitUsingTicks(1);
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

		/// <summary>
		/// Starts a new quote from the landing page once per run, maximising the window the first
		/// time it is reached. The link text is checked as "Create A Quote" first and clicked as
		/// "Create a Quote" otherwise.
		/// </summary>
		private string CreateQuotePage()
		{
			infoBox.Update(browser.SafehWnd(), "Create Quote Page", LogFileName, false);
			if (CreateQuoteVisited == false)
			{
				CreateQuoteVisited = true;
				if (!QuoteSiteMaxed)
				{
					QuoteSiteMaxed = true;
					try
					{
						browser.Maximize();
						browser.BringToFront();
					}
					catch { }
				}
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Create A Quote", LogFileName, false);
				if (browser.LinkByTextExists("Create A Quote"))
				{
					if (browser.LinkByTextClick("Create A Quote") == "NoPage") return "";
				}
				else
				{
					if (browser.LinkByTextClick("Create a Quote") == "NoPage") return "";
				}
			}
			return "";
		}

		/// <summary>
		/// Fills Quote Information once, in the order the page depends on: line of business, state,
		/// county and zip (each may end the run with a closure message), then form, names, phone,
		/// dates, producer and agent, year built, structure, occupancy, address and the optional
		/// questions. It then clicks Continue hands-free or waits, watches for closure dialogs, and
		/// with RCE on recomputes the coverage amounts.
		/// </summary>
		private string QuoteInfo()
		{
			infoBox.Update(browser.SafehWnd(), "Quote Information Page", LogFileName, false);
			DateTime startTime;
			if (QuoteInfoVisited == false)
			{
				QuoteInfoVisited = true;

				infoBox.Update(browser.SafehWnd(), "Setting Line of Business", LogFileName, false);
				// Line of business goes first; changing it can raise one or two dialogs, both
				// closed here, and errors while closing them are ignored.
				if (browser.SelectListByNameSetBySelection("customerInfoModel.insured.line", lineOFBusiness, "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(3);
				try
				{
					if (CF.DialogBoxExist("Message from webpage"))
					{
						DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
						CF.WaitUsingTicks(2);
						if (CF.DialogBoxExist("Message from webpage"))
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					}
				}
				catch { }

				infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("State", ho.State.ToUpper(), "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(2);

				infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("customerInfoModel.insured.countyId", county, "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(3);
				// A county closure or binding restriction dialog ends hands-free runs with a zero
				// quote after every dialog and the browser are closed. Interactive runs record a
				// zero quote and wait until the user leaves the site, then carry on filling.
				if (CF.DialogBoxExist("Message from webpage"))
				{
					string countyMessage = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
					if (!string.IsNullOrWhiteSpace(countyMessage))
					{
						if (countyMessage.Trim() == "County Closure is in effect, risk cannot be underwritten." || countyMessage.Contains("Binding is currently restricted") || countyMessage.Contains("Binding Restrictions are currently in place") || countyMessage.Contains("Binding Restriction in effect"))
						{
							if (handsFree)
							{
								CreateZeroQuote(countyMessage, "", "Majesco");
								result = "County Closed";
								valid = false;
								while (CF.DialogBoxExist("Message from webpage"))
								{
									DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
									CF.WaitUsingTicks(1);
								}
								browser.Close();
								infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
								return "";
							}
							infoBox.Update(browser.SafehWnd(), countyMessage + " Close Site to continue with next quote.", LogFileName, true);
							CreateZeroQuote(countyMessage);
							while (browser.GETURL().ToLower().Contains("hpciportal.net"))
								CF.WaitUsingTicks(1);
						}
					}
				}

				infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
				if (browser.TextBoxByNameSetValue("customerInfoModel.insured.zipcode", ho.Zip, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);
				// Zip closures are handled the same way, except that the interactive path also
				// returns once the user leaves the site.
				if (CF.DialogBoxExist("Message from webpage"))
				{
					string zipMessage = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					if (!string.IsNullOrWhiteSpace(zipMessage))
					{
						if (zipMessage.Trim() == "Zip Closure is in effect, risk cannot be underwritten." || zipMessage.Contains("Binding is currently restricted"))
						{
							if (handsFree)
							{
								CreateZeroQuote(zipMessage, "", "Majesco");
								result = "Zip Closed";
								valid = false;
								while (CF.DialogBoxExist("Message from webpage"))
								{
									DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
									CF.WaitUsingTicks(1);
								}
								browser.Close();
								infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
								return "";
							}
							infoBox.Update(browser.SafehWnd(), zipMessage + " Close Site to continue with next quote.", LogFileName, true);
							CreateZeroQuote(zipMessage);
							while (browser.GETURL().ToLower().Contains("hpciportal.net"))
								CF.WaitUsingTicks(1);
							return "";
						}
					}
				}

				infoBox.Update(browser.SafehWnd(), "Setting Form Code", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("customerInfoModel.insured.formCode", formType, "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting Business Type", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("customerInfoModel.insured.businessType", "Individual", "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
				// Name fields are typed key by key with a 0.1 delay value instead of being set
				// directly.
				if (browser.TextBoxByIdTypeUsingKeyboard("firstNameId", nameFirst, 0.1, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				if (!string.IsNullOrWhiteSpace(middleInitial))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
					if (browser.TextBoxByIdTypeUsingKeyboard("middleNameId", middleInitial, 0.1, "Highlight", "Blur") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
				if (browser.TextBoxByIdTypeUsingKeyboard("lastNameId", nameLast, 0.1, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
				// homePhone is split into three parts for the three boxes; any error, such as a
				// blank or unparsable number, skips the phone boxes without stopping the page.
				try
				{
					string[] phoneParts = CF.ParsePhoneNumber(homePhone);
					if (browser.TextBoxByIdSetValue("phone1Id", phoneParts[0], "Highlight", "Blur", "DispatchChange") == "NoPage") return "";
					if (browser.TextBoxByIdSetValue("phone2Id", phoneParts[1], "Highlight", "Blur", "DispatchChange") == "NoPage") return "";
					if (browser.TextBoxByIdSetValue("phone3Id", phoneParts[2], "Highlight", "Blur", "DispatchChange") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}
				catch { }

				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
				if (browser.TextBoxByNameSetValue("quoteInfoModel.policyBasicDetails.effectiveDate", policyEffectiveDate, "Highlight", "ChangeNoWait", "Blur") == "NoPage") return "";
				// Up to two dialogs raised by the effective date are closed, one before and one
				// after a one-tick wait.
				if (CF.DialogBoxExist("Message from webpage"))
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
				CF.WaitUsingTicks(1);
				if (CF.DialogBoxExist("Message from webpage"))
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

				// The term is set only when the site left it at "Please Select", so a term the
				// site chose is kept.
				if (browser.SelectListByNameGetSelection("quoteInfoModel.policyBasicDetails.termId") == "Please Select")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Quote Term", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyBasicDetails.termId", "ANNUAL", "Highlight", "ChangeNoWait", "Blur") == "NoPage") return "";
				}

				// Producer selection runs only when the list exists and is enabled. Without a
				// saved agency the list's second entry is used; interactive users are asked unless
				// the list has exactly two entries, and may save the answer as the agency default,
				// reusing the stored default's Id or 0 when none exists.
				if (browser.SelectListByNameExists("quoteInfoModel.policyBasicDetails.producerId") && !browser.SelectListByNameIsDisabled("quoteInfoModel.policyBasicDetails.producerId"))
				{
					if (string.IsNullOrWhiteSpace(agency))
					{
						infoBox.Update(browser.SafehWnd(), "Getting Agencies from Heritage List", LogFileName, false);
						List<string> agencies = new List<string>();
						agencies = browser.SelectListByNameGetAllSelectionsReturnList("quoteInfoModel.policyBasicDetails.producerId");
						// Index 1 skips the first option of the list; with one entry or none,
						// agency stays as it was.
						if (agencies.Count > 1)
							agency = agencies[1];
						if (!handsFree && agencies.Count != 2)
						{
							infoBox.Update(browser.SafehWnd(), "Select An Agency", LogFileName, true);
							SetCoordinates();
							CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
							CB.txtMessage.Text = "Please Select an Agency";
							CB.cboComboBox.DataSource = agencies;
							CB.lblEntry.Text = "Agency:";
							CB.TopMost = true;
							CB.ShowDialog();
							agency = CB.cboComboBox.Text;
							if (CB.chkbxAlwaysUse.Checked)
							{
								List<CarrierDefault> newDefaults = new List<CarrierDefault>();
								newDefaults.Add(new CarrierDefault()
								{
									AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
									Carrier_Id = Carrier_Id,
									DefaultName = "HeritageAgency",
									DefaultValue = CB.cboComboBox.Text,
									Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritageAgency")?.Id ?? 0
								});
								// Only the one changed default is sent to the lead service for
								// saving.
								QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
							}
						}
					}
					infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyBasicDetails.producerId", agency, "Highlight", "Change") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				// The agent list works like the producer list, but only while it shows "Please
				// Select", and the user is asked only when there are more than two entries.
				if (!browser.SelectListByIdIsDisabled("quoteInfoModel.policyBasicDetails.subProducerId") && browser.SelectListByNameGetSelection("quoteInfoModel.policyBasicDetails.subProducerId") == "Please Select")
				{
					DateTime agentWaitStart = DateTime.Now;
					while (browser.SelectListByIdIsDisabled("quoteInfoModel.policyBasicDetails.subProducerId") && CF.ElapsedTime(agentWaitStart) < 10)
						CF.WaitUsingTicks(1);
					if (string.IsNullOrWhiteSpace(agent))
					{
						infoBox.Update(browser.SafehWnd(), "Getting Agents from Heritage List", LogFileName, false);
						List<string> agents = new List<string>();
						agents = browser.SelectListByIdGetAllSelectionsReturnList("subHIdProdId");
						if (agents.Count > 1)
							agent = agents[1];
						if (!handsFree && agents.Count > 2)
						{
							infoBox.Update(browser.SafehWnd(), "Select An Agent", LogFileName, true);
							SetCoordinates();
							FormFixComboBox agentBox = new FormFixComboBox(xCoordinate, yCoordinate, true);
							agentBox.txtMessage.Text = "Please Select an Agent";
							agentBox.cboComboBox.DataSource = agents;
							agentBox.lblEntry.Text = "Agent:";
							agentBox.cboComboBox.Text = agent;
							agentBox.TopMost = true;
							agentBox.ShowDialog();
							agent = agentBox.cboComboBox.Text;
							if (agentBox.chkbxAlwaysUse.Checked)
							{
								List<CarrierDefault> newDefaults = new List<CarrierDefault>();
								newDefaults.Add(new CarrierDefault()
								{
									AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
									Carrier_Id = Carrier_Id,
									DefaultName = "HeritageAgent",
									DefaultValue = agentBox.cboComboBox.Text,
									Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritageAgent")?.Id ?? 0
								});
								QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
							}
						}
					}
					infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("subHIdProdId", agent, "Highlight", "Change") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				// SC pages are not given a paperless answer.
				if (ho.State != "SC")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Go Paperless", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyBasicDetails.goPaperless", goPaperless, "Highlight", "Change", "NoWait") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}
				CF.WaitUsingTicks(1);

				// Setting the year built can raise a stop-edit popup or a dialog. Text containing
				// "ineligible" ends the run hands-free, or records a zero quote and waits for the
				// user to leave the site; any other text becomes a note and the popup or dialog is
				// closed. Exceptions here are logged and filling continues.
				try
				{
					infoBox.Update(browser.SafehWnd(), "Setting Year of Construction", LogFileName, false);
					if (browser.TextBoxByNameSetValue("quoteInfoModel.policyType.classificationDtls.yearOfConstruction", ho.YearBuilt, "Highlight", "Blur") == "NoPage") return "";
					CF.WaitUsingTicks(2);
					string alertSource = "";
					if (browser.DivByClassExists("ui-dialog ui-widget  ui-draggable erStop") && !browser.DivByClassIsHidden("ui-dialog ui-widget  ui-draggable erStop"))
					{
						errors = browser.DivByIdGetText("closeStopEditPopup");
						alertSource = "divbox";
					}
					else if (CF.DialogBoxExist("Message from webpage"))
					{
						errors = DialogAutomation.ReturnDialogText("QuoteInfo", browser.SafehWnd());
						alertSource = "dialogbox";
					}
					if (!string.IsNullOrWhiteSpace(errors))
					{
						// Line breaks are turned into spaces so the message reads as one line in
						// the notes.
						errors = errors.Replace("\r\n", " ");
						errors = errors.Replace("\n", " ");
						if (errors.Contains("ineligible"))
						{
							infoBox.Update(browser.SafehWnd(), "Risk is Ineligible", LogFileName, false);
							if (handsFree)
							{
								CreateZeroQuote("Risk is Ineligible", "", "Majesco");
								result = "Not Eligible";
								// The popup is closed the way it appeared: a click on its close
								// span for the div, CloseAlert for the dialog.
								if (alertSource == "divbox")
									browser.SpanByTextClick("close");
								else
									DialogAutomation.CloseAlert("QuoteInfo", browser.SafehWnd());
								CF.WaitUsingTicks(0.5);
								browser.LinkByTextClick("Logout");
								valid = false;
								browser.Close();
							}
							else
							{
								closed = true;
								CreateZeroQuote("Risk Ineligible");
								infoBox.Update(browser.SafehWnd(), "Risk not Eligible - Close Heritage to continue with next quote", LogFileName, true);
								while (browser.GETURL().Contains("hpciportal.net") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
									CF.WaitUsingTicks(1);
							}
							return "";
						}
						pqMessages = pqMessages + errors + Environment.NewLine;
						if (alertSource == "divbox")
							browser.SpanByTextClick("close");
						else
							DialogAutomation.CloseAlert("QuoteInfo", browser.SafehWnd());
					}
				}
				catch (Exception ex)
				{
					Logging.writeLog("Error in Alert Dialog when setting Year of Construction " + ex.Message, LogFileName);
				}

				// A four-point inspection notice becomes a note and its popup is closed; a missing
				// notice or any error is ignored.
				try
				{
					bool fourPointRequired = browser.SpanByTextExists("A 4 point and photos showing proof of proper updates will be required to bind....");
					if (fourPointRequired)
					{
						pqMessages += "A 4 point and photos showing proof of proper updates will be required to bind.\r\n";
						browser.ImageByIdClick("closeMe");
						CF.WaitUsingTicks(1);
					}
				}
				catch { }

				infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyType.classificationDtls.structureType", structureType, "Highlight", "Change", "NoWait") == "NoPage") return "";
				CF.WaitUsingTicks(1);
				// A "Structure Type is not applicable" dialog ends hands-free runs; interactive
				// runs record a zero quote and wait for the user to close the dialog, after which
				// filling continues.
				if (CF.DialogBoxExist("Message from webpage"))
				{
					if (DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()).Contains("Structure Type is not applicable"))
					{
						if (handsFree)
						{
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
							infoBox.Update(browser.SafehWnd(), "Structure Type is not applicable", LogFileName, false);
							CreateZeroQuote("Structure Type is not applicable", "", "Majesco");
							result = "Not Eligible";
							browser.LinkByTextClick("Logout");
							valid = false;
							browser.Close();
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Structure Type is not applicable", LogFileName, true);
							CreateZeroQuote("Structure Type is not applicable");
							infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close site to continue with next quote", LogFileName, true);
							while (CF.DialogBoxExist("Message from webpage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
								CF.WaitUsingTicks(1);
						}
					}
				}

				// Occupancy, usage and months unoccupied are set right after the structure type
				// and set again at the end of the page when either list still shows "Please
				// Select".
				SetOccupancy();

				infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
				if (browser.TextBoxByNameSetValue("quoteInfoModel.propertyAddress.address1", ho.Address, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				if (!string.IsNullOrWhiteSpace(ho.Address2))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName, false);
					if (browser.TextBoxByNameSetValue("quoteInfoModel.propertyAddress.address2", ho.Address2, "Highlight", "Blur") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
				if (browser.TextBoxByNameSetValue("quoteInfoModel.propertyAddress.cityId", ho.City, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
				if (browser.TextBoxByNameSetValue("quoteInfoModel.propertyAddress.zipcode", ho.Zip, "Highlight", "Blur") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				// The Verify Address result is only checked for the word "unverified", which adds
				// a note; the dialog is closed whatever it says.
				infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
				if (browser.ButtonByIdClick("VerifyAddress1", "Highlight", "NoWait") == "NoPage") return "";
				CF.WaitUsingTicks(3);
				if (CF.DialogBoxExist("Message from webpage"))
				{
					if (DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()).Contains("unverified"))
						addDesc += " Address could not be verified.";
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
				}

				// Waits up to 30 for the verification indicator to hide, stopping early when the
				// page URL is blank or the user skips or cancels.
				startTime = DateTime.Now;
				string loadIndicatorDisplay = browser.DivByIdGetDisplayValue("verifyAddLoadIndicator");
				while (loadIndicatorDisplay != "none" && CF.ElapsedTime(startTime) < 30 && !string.IsNullOrWhiteSpace(browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				{
					CF.WaitUsingTicks(1);
					loadIndicatorDisplay = browser.DivByIdGetDisplayValue("verifyAddLoadIndicator");
				}

				// The children question appears only on some pages: hands-free runs answer No and
				// interactive runs ask with No preselected.
				if (browser.SelectListByNameExists("quoteInfoModel.numberOfChild"))
				{
					string children = "";
					if (handsFree)
					{
						children = "No";
					}
					else
					{
						SetCoordinates();
						infoBox.Update(browser.SafehWnd(), "Does the Applicant have Children in the Household?", LogFileName, true);
						FormFixComboBox childrenBox = new FormFixComboBox(xCoordinate, yCoordinate, false);
						childrenBox.txtMessage.Text = "Please Select if the Applicant has Children in the Household";
						childrenBox.cboComboBox.DataSource = new string[] { "Yes", "No" };
						childrenBox.lblEntry.Text = "Children";
						childrenBox.cboComboBox.SelectedItem = "No";
						childrenBox.TopMost = true;
						childrenBox.ShowDialog();
						children = childrenBox.cboComboBox.Text;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Do you have children?", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.numberOfChild", children, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				}

				// The following questions are filled only when the page shows them.
				if (browser.SelectListByNameExists("quoteInfoModel.maritalStatus"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.maritalStatus", maritalStatus, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				}

				if (browser.SelectListByNameExists("quoteInfoModel.allResidentNonSmoker"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting All residents of the home are non-smokers?", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.allResidentNonSmoker", nonSmokers, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				}

				if (browser.SelectListByNameExists("quoteInfoModel.paymentMethod"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Billing Option", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.paymentMethod", billTo, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				}

				if (browser.SelectListByNameExists("quoteInfoModel.ageOfinsured"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Age of Insured", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.ageOfinsured", clientAge, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				}

				if (browser.SelectListByNameExists("quoteInfoModel.priorCoverageType"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage Type", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("quoteInfoModel.priorCoverageType", priorCoverageType, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
					// The prior liability limit and expiration date appear only after Company Info
					// is chosen, hence the extra wait and the existence checks.
					if (priorCoverageType == "Company Info")
					{
						CF.WaitUsingTicks(1);
						if (browser.SelectListByNameExists("quoteInfoModel.priorLiabilityLimit"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName, false);
							if (browser.SelectListByNameSetBySelection("quoteInfoModel.priorLiabilityLimit", priorLiabilityLimit, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
						}
						if (browser.TextBoxByNameExists("quoteInfoModel.priorExpirationDate"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName, false);
							if (browser.TextBoxByNameSetValue("quoteInfoModel.priorExpirationDate", priorPolicyExpirationDate, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
						}
					}
				}

				infoBox.Update(browser.SafehWnd(), "Setting Order Cost Estimate", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("quoteInfoModel.orderReplacementCostEstimator", runRCE, "Highlight", "NoRegEx", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(1);
				CF.WaitUsingTicks(1);

				// Occupancy and usage are checked once more at the end of the page and re-set when
				// either still shows "Please Select".
				if (browser.SelectListByNameGetSelection("quoteInfoModel.policyType.classificationDtls.occupancyId") == "Please Select" || browser.SelectListByNameGetSelection("quoteInfoModel.policyType.classificationDtls.usageId") == "Please Select")
					SetOccupancy();
			}

			// This runs on every visit, not only the first, so a later scan of the same page
			// clicks Continue again hands-free.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
				if (browser.ButtonByIdClick("saveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Quote Information page complete. Verify Entries and Click Continue", LogFileName, true);
			}

			// Waits while the effective date box is on screen. Closure dialogs are handled as on
			// the county step; hands-free runs close any dialog and click Continue again every 30
			// elapsed, and with RCE on the wait ends once the RCE frame appears.
			startTime = DateTime.Now;
			while (browser.TextBoxByNameExists("quoteInfoModel.policyBasicDetails.effectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				if (CF.DialogBoxExist("Message from webpage"))
				{
					string closureMessage = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
					if (!string.IsNullOrWhiteSpace(closureMessage))
					{
						if (closureMessage.Trim() == "County Closure is in effect, risk cannot be underwritten." || closureMessage.Contains("Binding is currently restricted") || closureMessage.Contains("Binding Restrictions are currently in place"))
						{
							if (handsFree)
							{
								CreateZeroQuote(closureMessage, "", "Majesco");
								result = "County Closed";
								valid = false;
								while (CF.DialogBoxExist("Message from webpage"))
								{
									DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
									CF.WaitUsingTicks(1);
								}
								browser.Close();
								infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
								return "";
							}
							infoBox.Update(browser.SafehWnd(), closureMessage + " Close Site to continue with next quote.", LogFileName, true);
							CreateZeroQuote(closureMessage);
							while (browser.GETURL().ToLower().Contains("hpciportal.net"))
								CF.WaitUsingTicks(1);
						}
					}
				}
				CF.WaitUsingTicks(1);
				if (handsFree && CF.ElapsedTime(startTime) > 30)
				{
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
					if (browser.ButtonByIdClick("saveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
					startTime = DateTime.Now;
				}
				if (ho.RCE && browser.CheckFrameExistsById("my_frame_iso_quote"))
					break;
			}

			// With RCE on, the replacement cost becomes coverage A: the value comes from
			// QRGlobals.GetRCEAmountAll or, when that is empty, from CalculateRCE2 rounded up to a
			// 1000 step. Coverage B, C and D are then recomputed because their custom and
			// percent-based amounts depend on coverage A.
			if (ho.RCE)
			{
				string rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
				if (string.IsNullOrWhiteSpace(rceAmount))
				{
					QRGlobals.RCEValue = "";
					CalculateRCE2();
					if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
						coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
				}
				else
				{
					coverageA = rceAmount;
				}
				coverageA = CF.GetNumbersOnly(coverageA);
				coverageC = CF.GetNumbersOnly(coverageC);

				string coverageBPercent;
				if (ho.CoverageBPercent == "Custom")
					coverageBPercent = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
				else
					coverageBPercent = ho.CoverageBPercent;
				coverageBPct = GetCoverageBPct(coverageBPercent);

				// A percent-based contents choice is recalculated from the new coverage A; a
				// custom choice or a zero coverage A keeps the lead's own coverage C amount.
				if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom" && coverageA != "0")
					coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
				else
					coverageC = ho.CoverageC;

				string coverageCPercent;
				if (ho.CoverageCPercent == "Custom")
					coverageCPercent = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
				else
					coverageCPercent = ho.CoverageCPercent;
				coverageCPct = coverageCPercent.Replace(" - Excluded", "");

				string coverageDPercent;
				if (ho.CoverageDPercent == "Custom")
					coverageDPercent = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
				else
					coverageDPercent = ho.CoverageDPercent;
				coverageDPct = GetCoverageDPct(coverageDPercent);
			}

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			CF.WaitUsingTicks(1);
			return "";
		}

		/// <summary>
		/// Sets the three classification dropdowns with a two-tick pause after each; the return
		/// value only carries the "NoPage" early exit.
		/// </summary>
		private string SetOccupancy()
		{
			infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName, false);
			if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyType.classificationDtls.occupancyId", occupancy, "Highlight", "Change") == "NoPage") return "";
			CF.WaitUsingTicks(2);

			infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName, false);
			if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyType.classificationDtls.usageId", usage, "Highlight", "Change") == "NoPage") return "";
			CF.WaitUsingTicks(2);

			infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName, false);
			if (browser.SelectListByNameSetBySelection("quoteInfoModel.policyType.classificationDtls.monthsUnoccupied", monthsUnoccupied, "Highlight", "Change") == "NoPage") return "";
			CF.WaitUsingTicks(2);
			return "";
		}

		/// <summary>
		/// Fills the Property page once, stopping early when the site shows a stop-edit popup, then
		/// clicks Continue hands-free or waits for the user. While the page stays open it keeps
		/// handling dialogs and stop-edit popups: dialog text with "cannot be" or popup text with
		/// "ineligible" ends the run, and hands-free any popup text does.
		/// </summary>
		private string Property()
		{
			infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName, false);
			if (PropertyVisited == false)
			{
				PropertyVisited = true;

				// Only FL pages ask for the flood zone. A blank zone is answered No hands-free or
				// asked of the user.
				if (ho.State == "FL")
				{
					if (string.IsNullOrWhiteSpace(floodZone))
					{
						if (handsFree)
						{
							floodZone = "No";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Check if Property Located in Flood Hazard zone A or V?", LogFileName, true);
							SetCoordinates();
							infoBox.Update(browser.SafehWnd(), "Is property located in a Flood Hazard Zone A or V?", LogFileName, true);
							CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
							CB.txtMessage.Text = "Is property located in a Flood Hazard Zone A or V?";
							CB.cboComboBox.DataSource = yesNoList;
							CB.lblEntry.Text = "Flood Zone";
							CB.cboComboBox.Text = "No";
							CB.TopMost = true;
							CB.ShowDialog();
							if (CB.cboComboBox.Text == "Yes")
								floodZone = "Yes";
							else
								floodZone = "No";
						}
					}
					// The flood dropdown is set only when the page has it.
					if (browser.SelectListByIdExists("FLOODHZZONEFLAG"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("FLOODHZZONEFLAG", floodZone, "Highlight", "Change") == "NoPage") return "";
						CF.WaitUsingTicks(2);
					}
				}

				List<string> selections = new List<string>();
				int territoryIndex = 0;
				if (!string.IsNullOrWhiteSpace(territory))
				{
					for (int i = 0; i < selections.Count; i++)
					{
						if (selections[i] == territory)
						{
							territoryIndex = i;
							break;
						}
					}
					if (territoryIndex == 0)
						territory = "";
				}
				if (string.IsNullOrWhiteSpace(territory))
				{
					if (selections.Count > 1)
						territory = selections[1];
					if (selections.Count >= 3)
					{
						if (!handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "Please Select a Territory", LogFileName, true);
							SetCoordinates();
							FormFixComboBox territoryBox = new FormFixComboBox(xCoordinate, yCoordinate, false);
							territoryBox.txtMessage.Text = "Please Select Territory";
							territoryBox.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("TERRITORY");
							territoryBox.lblEntry.Text = "Territory";
							territoryBox.cboComboBox.Text = territory;
							territoryBox.TopMost = true;
							territoryBox.ShowDialog();
							territory = territoryBox.cboComboBox.Text;
						}
					}
				}
				if (browser.SelectListByIdSetBySelection("TERRITORY", territory, "Highlight", "Change") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				if (browser.SelectListByIdGetSelection("_TERRITORYDESCID") == "Please Select")
				{
					selections = new List<string>();
					string territoryDescription = "";
					if (selections.Count > 1)
					{
						if (territoryIndex == 0)
							territoryDescription = selections[1];
						else
							territoryDescription = selections[territoryIndex];
					}
					if (selections.Count >= 3)
					{
						if (!handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "Please Select a Territory Description", LogFileName, true);
							FormFixComboBox descriptionBox = new FormFixComboBox(xCoordinate, yCoordinate, false);
							descriptionBox.txtMessage.Text = "Please Select Territory Description";
							descriptionBox.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("_TERRITORYDESCID");
							descriptionBox.lblEntry.Text = "Territory Description";
							descriptionBox.cboComboBox.Text = territoryDescription;
							descriptionBox.TopMost = true;
							descriptionBox.ShowDialog();
							territoryDescription = descriptionBox.cboComboBox.Text;
						}
						if (browser.SelectListByIdSetBySelection("_TERRITORYDESCID", territoryDescription, "Highlight", "Change") == "NoPage") return "";
					}
				}

				// Condo pages ask for the building's stories and the unit's floor, which the
				// translator keeps as bare numbers for FL.
				if (ho.FormType.Contains("HO-6"))
				{
					if (browser.SelectListByIdExists("NUMBER_STORY"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Number of Stores in Building", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("NUMBER_STORY", stories, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
					if (browser.SelectListByIdExists("LOCATION_UNIT"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting What floor Unit is Located", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("LOCATION_UNIT", floor, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
				}

				if (browser.SelectListByIdExists("TOTAL_FAMILY_UNITS_FIRE_DIV"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Number of Family Units in Firewall", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("TOTAL_FAMILY_UNITS_FIRE_DIV", units, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}

				// The BCEG grade is only touched when the site left it at "Please Select".
				if (browser.SelectListByIdGetSelection("BCEG_GRADE") == "Please Select")
				{
					selections = new List<string>();
					string bceg = "";
					if (!string.IsNullOrWhiteSpace(ho.BCEG) && selections.Contains(ho.BCEG))
					{
						bceg = ho.BCEG;
					}
					else
					{
						if (selections.Count > 1)
						{
							if (!string.IsNullOrWhiteSpace(selections[selections.Count - 1]) && selections[selections.Count - 1].Contains("99"))
								bceg = selections[selections.Count - 1];
							else
								bceg = selections[1];
						}
						if (!handsFree && selections.Count != 2)
						{
							SetCoordinates();
							infoBox.Update(browser.SafehWnd(), "Select BCEG", LogFileName, true);
							FormFixComboBox bcegBox = new FormFixComboBox(xCoordinate, yCoordinate, false);
							bcegBox.txtMessage.Text = "Please Select BCEG";
							bcegBox.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("BCEG_GRADE");
							bcegBox.lblEntry.Text = "BCEG";
							bcegBox.cboComboBox.Text = bceg;
							bcegBox.TopMost = true;
							bcegBox.ShowDialog();
							bceg = bcegBox.cboComboBox.Text;
						}
					}
					infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("BCEG_GRADE", bceg, "Highlight", "Change") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				// A stop-edit popup after the first fields means the site rejected an entry. It
				// ends the run when the text says ineligible or when running hands-free;
				// interactively any other message only tells the user to correct the entries.
				// closed then skips the remaining fields and the Continue click.
				if (browser.DivByIdExists("closeStopEditPopup", "UseRegEx"))
				{
					string stopEditText = browser.DivByIdGetText("closeStopEditPopup");
					if (!string.IsNullOrWhiteSpace(stopEditText))
					{
						stopEditText = stopEditText.Replace("\r\n", " ");
						if (stopEditText.Contains("ineligible") || handsFree)
						{
							RiskIneligible(stopEditText);
							closed = true;
						}
						else if (!handsFree)
							infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close Heritage to continue with next quote", LogFileName, true);
					}
				}

				if (!closed)
				{
					if (browser.SelectListByIdExists("FAMILIES"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("FAMILIES", families, "Highlight", "Change") == "NoPage") return "";
					}

					// Protection class and fire station distance are only set while the site shows
					// "Please Select", so values the site filled itself are kept.
					if (browser.SelectListByIdGetSelection("PROTECTION_CLASS") == "Please Select")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("PROTECTION_CLASS", protectionClass, "Highlight", "Change") == "NoPage") return "";
						CF.WaitUsingTicks(1);
					}

					if (browser.SelectListByIdExists("NO_NON_CAT_CLAIMS"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Number of Non-CAT Claims", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("NO_NON_CAT_CLAIMS", nonCatClaims, "Highlight", "Change") == "NoPage") return "";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Proof of Insurance", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("PROOF_OF_INS_FLAG", currentlyInsured, "Highlight", "Change") == "NoPage") return "";

					if (browser.SelectListByIdGetSelection("DISTANCE_FIRE") == "Please Select")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Distance To Fire Station", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("DISTANCE_FIRE", distanceToFireStation, "Highlight", "Change") == "NoPage") return "";
						CF.WaitUsingTicks(1);
					}

					infoBox.Update(browser.SafehWnd(), "Setting Proof of Insurance", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("PROOF_OF_INS_FLAG", currentlyInsured, "Highlight", "Change") == "NoPage") return "";

					// Dwelling fire and rental leads answer the rental question with the longest
					// rental term.
					if ((ho.FormType.Contains("DP") || ho.UsageType == "Rental") && browser.SelectListByIdExists("WEEKS_RENTED", "UseRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Property Rented", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("WEEKS_RENTED", "Rented 12 months or more", "Highlight", "Change") == "NoPage") return "";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("DISTANCE_HYDRANT", fireHydrant, "Highlight", "Change") == "NoPage") return "";

					infoBox.Update(browser.SafehWnd(), "Setting Financial Responsibility Credit", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("FINANCIAL_CREDIT", financialCredit, "Highlight", "Change") == "NoPage") return "";

					if (browser.TextBoxByIdExists("PURCHASE_DATE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
						if (browser.TextBoxByIdSetValue("PURCHASE_DATE", purchaseDate, "Highlight", "Blur") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("EXTERIOR_WALL"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("EXTERIOR_WALL", exteriorWall, "Highlight", "Blur") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("FOUNDATION"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("FOUNDATION", foundation, "Highlight", "Blur") == "NoPage") return "";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("CONSTRUCTION_TYPE", construction, "Highlight", "Change") == "NoPage") return "";

					if (browser.SelectListByIdExists("NO_OF_STORIES"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("NO_OF_STORIES", stories, "Highlight", "Blur") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("PLUMBING_PIPE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Polybutylene or Galvanized Steel Pipes", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("PLUMBING_PIPE", polybutOrGalvanized, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("COVERED_PORCH_YN"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Covered Porch", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("COVERED_PORCH_YN", coveredPorch, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("ROOF_TYPE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Type (Material)", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_TYPE", roofMaterial, "Highlight", "Change") == "NoPage") return "";
					}

					// When the material maps to "Other", the lead's original material text is
					// typed into the free-text box.
					if (roofMaterial == "Other")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Other Roof Material", LogFileName, false);
						if (browser.TextBoxByIdSetValue("ROOF_TYPE_OTHER", ho.RoofMaterial, "Highlight", "Blur") == "NoPage") return "";
					}

					// Roof layers, roof condition and open water exposure get fixed answers
					// whenever the page shows them.
					if (browser.SelectListByIdExists("ROOF_LAYERS"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Layers", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_LAYERS", "1", "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("ROOF_CONDITION"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Condition", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_CONDITION", "Above Average", "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.TextBoxByIdExists("YEAR_ROOF_INSTALLED"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Year Roof Installed", LogFileName, false);
						if (browser.TextBoxByIdSetValue("YEAR_ROOF_INSTALLED", ho.UpdateRoofYear, "Highlight", "Blur") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("OPEN_WATER_EXPOSURE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Open Water Exposure", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("OPEN_WATER_EXPOSURE", "No", "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("ROOF_COVER"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_COVER", roofCover, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("ROOF_STYLE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_STYLE", roofShape, "Highlight", "Change") == "NoPage") return "";
					}

					// The overhang question appears only for some roofs; hands-free runs answer No
					// and add a note.
					if (browser.SelectListByIdExists("ROOF_OVERHANGS") && browser.SelectListByIdIsVisible("ROOF_OVERHANGS"))
					{
						string roofOverHang;
						if (handsFree)
						{
							roofOverHang = "No";
							pqMessages = pqMessages + "Roof Over Hang set to 'No'" + Environment.NewLine;
						}
						else
						{
							SetCoordinates();
							infoBox.Update(browser.SafehWnd(), "Select Roof Over Hang", LogFileName, true);
							FormFixComboBox overHangBox = new FormFixComboBox(xCoordinate, yCoordinate, false);
							overHangBox.txtMessage.Text = "Please Select Roof Over Hang";
							overHangBox.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ROOF_OVERHANGS");
							overHangBox.lblEntry.Text = "Over Hang";
							overHangBox.cboComboBox.Text = "";
							overHangBox.TopMost = true;
							overHangBox.ShowDialog();
							roofOverHang = overHangBox.cboComboBox.Text;
						}
						infoBox.Update(browser.SafehWnd(), "Setting Roof Over Hang", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("ROOF_OVERHANGS", roofOverHang, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("OPENING_PROTECTION") && browser.SelectListByIdIsVisible("OPENING_PROTECTION"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("OPENING_PROTECTION", openingProtection, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("IS_RISK_LOC_OVER_WATER") && browser.SelectListByIdIsVisible("IS_RISK_LOC_OVER_WATER"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Is Risk located entirely or in part over any body of water?", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("IS_RISK_LOC_OVER_WATER", overWater, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("IBHS_DEST") && !string.IsNullOrWhiteSpace(IBHS))
					{
						infoBox.Update(browser.SafehWnd(), "Setting IBHS Designation", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("IBHS_DEST", IBHS, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("BURNING_STOVE"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("BURNING_STOVE", woodBurningStove, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("DECK"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("DECK", roofDeckAttachment, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("WALL_CONNECTION"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connections", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("WALL_CONNECTION", roofWallConnection, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("SEC_WATER_RES"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("SEC_WATER_RES", secondaryWaterResistance, "Highlight", "Change") == "NoPage") return "";
					}

					// Fire alarm, sprinkler and secured community are skipped when their mapping
					// returned empty, for example a None answer outside FL; the burglar alarm
					// mapping always returns a value.
					if (!string.IsNullOrWhiteSpace(fireAlarm))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("FIRE_ALARM", fireAlarm, "Highlight") == "NoPage") return "";
					}

					if (!string.IsNullOrWhiteSpace(burglarAlarm))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("BURGLAR_ALARM", burglarAlarm, "Highlight") == "NoPage") return "";
					}

					if (!string.IsNullOrWhiteSpace(sprinklers) && browser.SelectListByIdExists("SPRINKLER", sprinklers))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("SPRINKLER", sprinklers, "Highlight") == "NoPage") return "";
					}

					if (!string.IsNullOrWhiteSpace(gatedCommunity))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("SECURED_CREDIT", gatedCommunity, "Highlight") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("SMOKE_DETECTOR"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("SMOKE_DETECTOR", smokeDetectors, "Highlight", "Change") == "NoPage") return "";
					}

					if (browser.SelectListByIdExists("BLD_CODE_DISCOUNT"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Building Code Discount", LogFileName, false);
						if (browser.SelectListByIdSetBySelection("BLD_CODE_DISCOUNT", buildingCodeDiscount, "Highlight", "Change") == "NoPage") return "";
					}

					// The senior discount is answered explicitly Yes or No whenever the question
					// exists.
					if (browser.SelectListByIdExists("SNR_RET_DISCOUNT"))
					{
						if (seniorDiscount)
						{
							infoBox.Update(browser.SafehWnd(), "Setting Senior / Retiree Discount", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("SNR_RET_DISCOUNT", "Yes", "Highlight") == "NoPage") return "";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Setting Senior / Retiree Discount", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("SNR_RET_DISCOUNT", "No", "Highlight") == "NoPage") return "";
						}
					}

					// The stop-edit popup is checked again after all fields, since any of them may
					// have raised it.
					if (browser.DivByIdExists("closeStopEditPopup", "UseRegEx"))
					{
						string stopEditText = browser.DivByIdGetText("closeStopEditPopup");
						if (!string.IsNullOrWhiteSpace(stopEditText))
						{
							stopEditText = stopEditText.Replace("\r\n", " ");
							if (stopEditText.Contains("ineligible") || handsFree)
							{
								RiskIneligible(stopEditText);
								closed = true;
							}
							else if (!handsFree)
								infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close Heritage to continue with next quote", LogFileName, true);
						}
					}
				}
			}

			// Continue is clicked only when the run has not been closed above.
			if (!closed)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Property page complete. Clicked Continue", LogFileName, false);
					if (browser.ButtonByIdClick("saveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Property page complete. Verify Entries and Click Continue", LogFileName, true);
				}
			}

			// Keeps watching while the Property page is still shown. A dialog containing "cannot
			// be" records a zero quote and ends the run or waits for the user; any other dialog is
			// closed and, hands-free, Continue is clicked again.
			while ((browser.SelectListByIdExists("FLOODHZZONEFLAG") || browser.SelectListByIdExists("CONSTRUCTION_TYPE")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (browser.DialogBoxExist("Message from webpage"))
				{
					string dialogText = browser.GetDialogText(browser.Title);
					browser.CloseDialogNoTitle();
					if (!string.IsNullOrWhiteSpace(dialogText) && dialogText.Contains("cannot be"))
					{
						CreateZeroQuote(dialogText);
						if (handsFree)
						{
							result = "Not Eligible";
							browser.LinkByTextClick("Logout");
							valid = false;
							browser.Close();
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close site to continue with next quote", LogFileName, true);
							while ((browser.SelectListByIdExists("FLOODHZZONEFLAG") || browser.SelectListByIdExists("CONSTRUCTION_TYPE")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
								CF.WaitUsingTicks(1);
						}
					}
					else
					{
						if (handsFree)
						{
							infoBox.Update(browser.SafehWnd(), "Property page complete. Clicked Continue", LogFileName, false);
							if (browser.ButtonByIdClick("saveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
							CF.WaitUsingTicks(1);
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Property page complete. Verify Entries and Click Continue", LogFileName, true);
						}
					}
				}
				if (!closed)
				{
					try
					{
						if (browser.DivByIdExists("closeStopEditPopup", "UseRegEx"))
						{
							string stopEditText = browser.DivByIdGetText("closeStopEditPopup");
							if (!string.IsNullOrWhiteSpace(stopEditText))
							{
								stopEditText = stopEditText.Replace("\r\n", " ");
								if (stopEditText.Contains("ineligible") || handsFree)
								{
									RiskIneligible(stopEditText);
									closed = true;
								}
								else if (!handsFree)
									infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close Heritage to continue with next quote", LogFileName, true);
							}
						}
					}
					catch { }
				}
			}
			return "";
		}

		/// <summary>
		/// Returns the name attribute of the input whose value is the given text, found through the
		/// WebDriver; it returns empty for other browser wrappers or when no such input exists.
		/// Coverage reads the digits of this name to find a coverage's container index.
		/// </summary>
		private string CheckBoxByValueGetName(string value)
		{
			try
			{
				AutomateChrome chrome = browser as AutomateChrome;
				if (chrome != null)
					return chrome._driver.FindElement(By.XPath("//input[@value=\"" + value + "\"]")).GetAttribute("name");
			}
			catch { }
			return "";
		}

		/// <summary>
		/// Same lookup returning the id attribute, used to dispatch events to a checkbox after it
		/// is unchecked.
		/// </summary>
		private string CheckBoxByValueGetId(string value)
		{
			try
			{
				AutomateChrome chrome = browser as AutomateChrome;
				if (chrome != null)
					return chrome._driver.FindElement(By.XPath("//input[@value=\"" + value + "\"]")).GetAttribute("id");
			}
			catch { }
			return "";
		}

		/// <summary>
		/// Fills the Coverage page on the first visit: limits and deductibles by form and state,
		/// the optional coverages and the package choice. On every hands-free visit it then runs
		/// the next package pass, clicks Continue and handles the save dialog; interactive runs
		/// wait for the user. It returns once the coverage limit box is gone.
		/// </summary>
		private string Coverage()
		{
			infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName, false);
			string containerIndex;
			if (CoverageVisited == false)
			{
				CoverageVisited = true;
				// The quote number is read here so an error zero quote can name it before the
				// Premium page is reached.
				pid = browser.DivByClassGetText("FR MR10").Replace("Quote / Revision #: ", "").Replace(" / ", "/").Trim();

				// FL and SC start with the PILL package box unchecked; the package steps further
				// down check it again when a package is chosen.
				if (ho.State == "FL" || ho.State == "SC")
				{
					if (browser.CheckBoxByValueExists("PILL", "UseRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Unchecking Pillar Package", LogFileName, false);
						if (browser.CheckBoxByValueUnCheck("PILL", "Highlight", "NoWait") == "NoPage") return "";
						CF.WaitUsingTicks(1);
						if (CF.DialogBoxExist("Message from webpage"))
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
					}
				}

				if (!ho.FormType.Contains("HO-4"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
					if (browser.TextBoxByNameSetValue("CoverageContainerModel[0].coverageModel.coverageLimit", coverageA, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				// FL sets the hurricane deductible; other states set the wind/hail value in the
				// same dropdown, with HO-3 setting coverage A once more first.
				if (ho.State == "FL")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("hurricaneDeductible.deductibleValue", hurricaneDeductible, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				else
				{
					if (ho.FormType.Contains("HO-3"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
						if (browser.TextBoxByNameSetValue("CoverageContainerModel[0].coverageModel.coverageLimit", coverageA, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
						CF.WaitUsingTicks(1);
					}
					infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Deductible", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("hurricaneDeductible.deductibleValue", windHailDeductible, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
				if (browser.SelectListByNameSetBySelection("AOPDeductible.deductibleValue", AOPDeductible, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				// Condo coverage A is first cleared to 0 here; the real amount is entered after
				// coverage C further down.
				if (ho.FormType.Contains("HO-6"))
					browser.TextBoxByNameSetValue("CoverageContainerModel[0].coverageModel.coverageLimit", "0", "NoRegEx");

				// HO-3 uses percent dropdowns for B and C, with loss of use set only for AL and
				// SC; DP-3 uses a B percent and a C amount; other forms type a C amount and then
				// coverage A.
				if (ho.FormType.Contains("HO-3"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Other Structures", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("CoverageContainerModel[1].coverageModel.coverageLimitPercent", coverageBPct, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					CF.WaitUsingTicks(1);

					infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property %", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("CoverageContainerModel[2].coverageModel.coverageLimitPercent", coverageCPct, "Highlight", "Change", "NoRegEx") == "NoPage") return "";

					if (ho.State == "AL" || ho.State == "SC")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Loss Of Use", LogFileName, false);
						if (browser.SelectListByNameSetBySelection("CoverageContainerModel[3].coverageModel.coverageLimitPercent", coverageDPct, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
				}
				else if (ho.FormType.Contains("DP-3"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Other Structures", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("CoverageContainerModel[1].coverageModel.coverageLimitPercent", coverageBPct, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					CF.WaitUsingTicks(1);

					infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property", LogFileName, false);
					if (browser.TextBoxByNameSetValue(covCControlId, coverageC, "Highlight", "NoRegEx", "Blur") == "NoPage") return "";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property", LogFileName, false);
					// Condo contents are cleared to 0 before the clamped amount is entered.
					if (ho.FormType.Contains("HO-6"))
						browser.TextBoxByNameSetValue(covCControlId, "0", "NoRegEx");
					if (browser.TextBoxByNameSetValue(covCControlId, coverageC, "Highlight", "NoRegEx", "Blur") == "NoPage") return "";

					infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
					if (browser.TextBoxByNameSetValue("CoverageContainerModel[0].coverageModel.coverageLimit", coverageA, "Highlight", "Change", "Blur", "NoRegEx") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}
				CF.WaitUsingTicks(1);

				infoBox.Update(browser.SafehWnd(), "Setting Coverage E - Liability", LogFileName, false);
				if (browser.SelectListByNameSetBySelection(covEControlId, coverageE, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				CF.WaitUsingTicks(1);

				// Medical payments are skipped when the site has disabled that dropdown.
				if (!browser.SelectListByNameIsDisabled(covFControlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Coverage F - Medical", LogFileName, false);
					if (browser.SelectListByNameSetBySelection(covFControlId, coverageF, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					CF.WaitUsingTicks(1);
				}

				// Water damage boxes differ by form family (DP or HO values). The exclusion box is
				// checked for any exclusion or limited case, and the limited box only when
				// limitedWaterDamage is set.
				if (limitedWaterDamage || ho.WaterDamageExclusion || waterDamageExclusion)
				{
					if (ho.FormType.Contains("DP"))
					{
						if (browser.CheckBoxByValueExists("WDEDP"))
						{
							infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName, false);
							if (browser.CheckBoxByValueCheck("WDEDP", "Highlight") == "NoPage") return "";
						}
						if (limitedWaterDamage && browser.CheckBoxByValueExists("LWDDP"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName, false);
							if (browser.CheckBoxByValueCheck("LWDDP", "Highlight") == "NoPage") return "";
						}
					}
					else
					{
						if (browser.CheckBoxByValueExists("WDEHO"))
						{
							infoBox.Update(browser.SafehWnd(), "Checking Water Damage Exclusion", LogFileName, false);
							if (browser.CheckBoxByValueCheck("WDEHO", "Highlight") == "NoPage") return "";
						}
						if (limitedWaterDamage && browser.CheckBoxByValueExists("LWDHO"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Limited Water Damage", LogFileName, false);
							if (browser.CheckBoxByValueCheck("LWDHO", "Highlight") == "NoPage") return "";
						}
					}
				}

				// The earthquake deductible dropdown is named from the container index in the EQC
				// checkbox's name: a checkbox whose name holds index 9 leads to
				// CoverageContainerModel[9].coverageModel.coverageDeductible.
				if (!string.IsNullOrWhiteSpace(earthquakeDeductible) && browser.CheckBoxByValueExists("EQC"))
				{
					if (construction == "Masonry Veneer")
						pqMessages += "Masonry Veneer is excluded from Earthquake Coverage.\r\n";
					infoBox.Update(browser.SafehWnd(), "Setting Earthquake", LogFileName, false);
					if (browser.CheckBoxByValueCheck("EQC", "Highlight") == "NoPage") return "";
					containerIndex = CF.GetNumbersOnly(CheckBoxByValueGetName("EQC"));
					infoBox.Update(browser.SafehWnd(), "Setting Earthquake Deductible", LogFileName, false);
					if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageDeductible", earthquakeDeductible, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}

				if (ho.HurricaneDeductible == "Excluded" || ho.WindHailDeductible == "Excluded")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Windstorm Or Hail Exclusion", LogFileName, false);
					// An excluded hurricane or wind/hail deductible checks the general WHE
					// exclusion box.
					if (browser.CheckBoxByValueCheck("WHE", "Highlight") == "NoPage") return "";
				}

				// When the wind exclusion box is checked on the page, windExcluded is set so
				// GetCurrentCoverages marks the deductible "Excluded", and a note is added when
				// the lead had not asked for the exclusion.
				if (browser.CheckBoxByValueExists(windExcludedControlId) && browser.CheckBoxByValueChecked(windExcludedControlId))
				{
					windExcluded = true;
					if (ho.State == "FL" ? ho.HurricaneDeductible != "Excluded" : ho.WindHailDeductible != "Excluded")
						addDesc += "Wind Coverage excluded by Carrier.";
				}

				// Sinkhole cover and an included catastrophic ground collapse only produce notes
				// for the user.
				if (ho.SinkholeCoverage)
					pqMessages = pqMessages + "Prior Underwriting approval and a structural inspection report is required to add Sinkhole Coverage." + Environment.NewLine;

				if (browser.CheckBoxByValueExists("CGCCHO") && browser.CheckBoxByValueChecked("CGCCHO"))
					pqMessages = pqMessages + "Policy quoted with Catastrophic Ground Coverage Collapse included." + Environment.NewLine;

				// FL loss assessment: HO forms always set the limit through the LACHO container;
				// DP forms do so only when a limit was mapped, checking LAPC first.
				if (ho.State == "FL")
				{
					containerIndex = "";
					if (ho.FormType.Contains("HO"))
					{
						string lossAssessmentName = CheckBoxByValueGetName("LACHO");
						if (!string.IsNullOrWhiteSpace(lossAssessmentName))
							containerIndex = CF.GetNumbersOnly(lossAssessmentName);
						infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
						if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", lossAssessment, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
					else if (!string.IsNullOrWhiteSpace(lossAssessment))
					{
						string lossAssessmentName = CheckBoxByValueGetName("LAPC");
						if (!string.IsNullOrWhiteSpace(lossAssessmentName))
						{
							containerIndex = CF.GetNumbersOnly(lossAssessmentName);
							infoBox.Update(browser.SafehWnd(), "Checking Loss Assessment", LogFileName, false);
							if (browser.CheckBoxByValueCheck("LAPC", "Highlight") == "NoPage") return "";
							infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
							if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", lossAssessment, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
						}
					}
				}

				// Water backup is added only when requested, no water exclusion applies and the
				// lead is not an SC renter; whichever of the two checkbox values the page has is
				// checked. Otherwise a checked backup box is unchecked and change, keypress and
				// input events are dispatched to it.
				if (ho.WaterBackup && !ho.WaterDamageExclusion && !waterDamageExclusion && (ho.State != "SC" || !ho.FormType.Contains("HO-4")))
				{
					if (browser.CheckBoxByValueExists("WBUSO"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Discharge", LogFileName, false);
						if (browser.CheckBoxByValueCheck("WBUSO", "Highlight") == "NoPage") return "";
					}
					else if (browser.CheckBoxByValueExists("WBSDO", "UseRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Discharge", LogFileName, false);
						if (browser.CheckBoxByValueCheck("WBSDO", "Highlight") == "NoPage") return "";
					}
					// AL renters asking for more than 5000 get a note that the site's maximum was
					// used.
					if (ho.State == "AL" && ho.FormType.Contains("HO-4") && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.WaterBackupAmount)) > 5000)
						pqMessages = pqMessages + "Water Backup amount set to the max of $5k for the site." + Environment.NewLine;
				}
				else if (browser.CheckBoxByValueChecked("WBUSO") || browser.CheckBoxByValueChecked("WBSDO"))
				{
					if (browser.CheckBoxByValueExists("WBUSO") && browser.CheckBoxByValueChecked("WBUSO"))
					{
						infoBox.Update(browser.SafehWnd(), "Removing Water Backup and Sump Discharge", LogFileName, false);
						if (browser.CheckBoxByValueUnCheck("WBUSO", "Highlight") == "NoPage") return "";
						try
						{
							string checkBoxId = CheckBoxByValueGetId("WBUSO");
							browser.ElementByIdDispatchChange(checkBoxId);
							browser.ElementByIdDispatchKeypress(checkBoxId);
							browser.ElementByIdDispatchInput(checkBoxId);
						}
						catch { }
					}
					else if (browser.CheckBoxByValueExists("WBSDO") && browser.CheckBoxByValueChecked("WBSDO"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Water Backup and Sump Discharge", LogFileName, false);
						if (browser.CheckBoxByValueUnCheck("WBSDO", "Highlight") == "NoPage") return "";
						try
						{
							string checkBoxId = CheckBoxByValueGetId("WBSDO");
							browser.ElementByIdDispatchChange(checkBoxId);
							browser.ElementByIdDispatchKeypress(checkBoxId);
							browser.ElementByIdDispatchInput(checkBoxId);
						}
						catch { }
					}
				}

				// Animal liability is set or cleared on non-DP forms, using DLCHO when the page
				// has it and ALC otherwise.
				if (!ho.FormType.Contains("DP"))
				{
					if (ho.DogLiability)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
						if (browser.CheckBoxByValueExists("DLCHO"))
						{
							if (browser.CheckBoxByValueCheck("DLCHO", "Highlight") == "NoPage") return "";
						}
						else
						{
							if (browser.CheckBoxByValueCheck("ALC", "Highlight") == "NoPage") return "";
						}
					}
					else if (!ho.DogLiability)
					{
						if (browser.CheckBoxByValueExists("DLCHO"))
						{
							if (browser.CheckBoxByValueUnCheck("DLCHO", "Highlight") == "NoPage") return "";
						}
						else
						{
							if (browser.CheckBoxByValueUnCheck("ALC", "Highlight") == "NoPage") return "";
						}
					}
				}

				// The mold limit dropdown is found through the container index of the form
				// family's mold checkbox; when that checkbox is missing nothing is set.
				if (!string.IsNullOrWhiteSpace(fungusMold))
				{
					string fungusName = "";
					if (ho.FormType.Contains("DP"))
						fungusName = CheckBoxByValueGetName("LFWDBDP");
					else
						fungusName = CheckBoxByValueGetName("LFWDBHO");
					if (!string.IsNullOrWhiteSpace(fungusName))
					{
						containerIndex = CF.GetNumbersOnly(fungusName);
						infoBox.Update(browser.SafehWnd(), "Setting Fungi Coverage", LogFileName, false);
						if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", fungusMold, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
				}

				// Screened enclosure cover is added for non-HO-4 forms when an amount was mapped.
				// DP forms check SECC, other forms check SECHC only when it exists, and the limit
				// then goes into that checkbox's container.
				if (!string.IsNullOrWhiteSpace(screenCoverage) && screenCoverage != "0" && formType != "HO-4")
				{
					if (ho.FormType.Contains("DP"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure", LogFileName, false);
						if (browser.CheckBoxByValueCheck("SECC", "Highlight") == "NoPage") return "";
						containerIndex = "";
						string screenName = CheckBoxByValueGetName("SECC");
						if (!string.IsNullOrWhiteSpace(screenName))
						{
							containerIndex = CF.GetNumbersOnly(screenName);
							if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", screenCoverage, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
						}
					}
					else if (browser.CheckBoxByValueExists("SECHC"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure", LogFileName, false);
						if (browser.CheckBoxByValueCheck("SECHC", "Highlight") == "NoPage") return "";
						containerIndex = "";
						string screenName = CheckBoxByValueGetName("SECHC");
						if (!string.IsNullOrWhiteSpace(screenName))
						{
							containerIndex = CF.GetNumbersOnly(screenName);
							if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", screenCoverage, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
						}
					}
				}

				if (personalPropertyReplacementCost)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement cost", LogFileName, false);
					if (ho.FormType.Contains("DP"))
					{
						if (browser.CheckBoxByValueCheck("RCPPDP", "Highlight") == "NoPage") return "";
					}
					else
					{
						// The presence of DLCHO decides which personal property replacement value
						// this page uses, RCPPHO or PPRC.
						if (browser.CheckBoxByValueExists("DLCHO"))
						{
							if (browser.CheckBoxByValueCheck("RCPPHO", "Highlight") == "NoPage") return "";
						}
						else
						{
							if (browser.CheckBoxByValueCheck("PPRC", "Highlight") == "NoPage") return "";
						}
					}
				}

				// Personal injury uses whichever of PICHO or PIC exists, and its limit is set to
				// the same text as coverage E.
				if (ho.PersonalInjuryCoverage)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
					string injuryValue;
					if (browser.CheckBoxByValueExists("PICHO"))
					{
						injuryValue = "PICHO";
						if (browser.CheckBoxByValueCheck(injuryValue, "Highlight") == "NoPage") return "";
					}
					else
					{
						injuryValue = "PIC";
						if (browser.CheckBoxByValueCheck(injuryValue, "Highlight") == "NoPage") return "";
					}
					containerIndex = "";
					string injuryName = CheckBoxByValueGetName(injuryValue);
					if (!string.IsNullOrWhiteSpace(injuryName))
					{
						containerIndex = CF.GetNumbersOnly(injuryName);
						if (browser.SelectListByNameSetBySelection("CoverageContainerModel[" + containerIndex + "].coverageModel.coverageLimit", coverageE, "Highlight", "Change", "NoRegEx") == "NoPage") return "";
					}
				}

				// Identity theft uses ITEARS in FL and ITCRS elsewhere; unlike the other steps, a
				// missing page here returns "NoPage".
				string identityTheftValue = ho.State == "FL" ? "ITEARS" : "ITCRS";
				if (ho.IdentityTheft)
				{
					infoBox.Update(browser.SafehWnd(), "Checking Identity Theft", LogFileName, false);
					if (browser.CheckBoxByValueCheck(identityTheftValue, "Highlight") == "NoPage") return "NoPage";
				}
				else if (browser.CheckBoxByValueChecked(identityTheftValue))
				{
					infoBox.Update(browser.SafehWnd(), "Unchecking Identity Theft", LogFileName, false);
					if (browser.CheckBoxByValueUnCheck(identityTheftValue, "Highlight") == "NoPage") return "NoPage";
				}

				if (ho.FormType.Contains("HO-6"))
				{
					if (browser.CheckBoxByValueExists("UOSC"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Special Coverage A", LogFileName, false);
						if (browser.CheckBoxByValueCheck("UOSC", "Highlight") == "NoPage") return "";
					}
					if (browser.CheckBoxByValueExists("UOSCS"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Special Coverage C", LogFileName, false);
						if (browser.CheckBoxByValueCheck("UOSCS", "Highlight") == "NoPage") return "";
					}
				}

				if (ho.IncreaseReplacementCostOnDwelling)
				{
					if (browser.CheckBoxByValueExists("IRCD", "UseRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Increase Replacement Cost On Dwelling", LogFileName, false);
						if (browser.CheckBoxByValueCheck("IRCD", "Highlight") == "NoPage") return "";
					}
					else if (browser.CheckBoxByValueExists("ADDCOVA", "UseRegEx") && CF.GetYearsDifferenceFromYear(ho.YearBuilt) < 50)
					{
						infoBox.Update(browser.SafehWnd(), "Setting Specified Additional Amount of Insurance for Coverage A - Dwelling ", LogFileName, false);
						if (browser.CheckBoxByValueCheck("ADDCOVA", "Highlight") == "NoPage") return "";
					}
				}

				if (ho.RefrigeratedContents && browser.CheckBoxByValueExists("RPC", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Contents", LogFileName, false);
					if (browser.CheckBoxByValueCheck("RPC", "Highlight") == "NoPage") return "";
				}

				if (ho.FormType.Contains("HO-6") && browser.CheckBoxByValueExists("UOSPP", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Coverage C Special Coverage  ", LogFileName, false);
					if (browser.CheckBoxByValueCheck("UOSPP", "Highlight") == "NoPage") return "";
				}

				if (ho.FormType.Contains("HO-6") && ho.UsageType == "Rental" && browser.CheckBoxByValueExists("URRTO", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Rental to Others", LogFileName, false);
					if (browser.CheckBoxByValueCheck("URRTO", "Highlight") == "NoPage") return "";
				}

				// Package prompts: AL and SC condos are asked about the condo endorsement, other
				// leads for a package when none is known. Hands-free runs leave the condo answer
				// empty. A checked "always use" box saves the answer as a default for later runs.
				if (browser.CheckBoxByValueExists("PILL", "UseRegEx"))
				{
					if ((ho.State == "AL" || ho.State == "SC") && ho.FormType.Contains("HO-6"))
					{
						if (string.IsNullOrWhiteSpace(preferredCondominiumPillarEndorsement))
						{
							if (!handsFree)
							{
								infoBox.Update(browser.SafehWnd(), "Preferred Condominium Pillar Endorsement", LogFileName, true);
								SetCoordinates();
								CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
								CB.txtMessage.Text = "Please Select if you would like the Preferred Condominium Pillar Endorsement";
								CB.cboComboBox.DataSource = yesNoList;
								CB.cboComboBox.SelectedItem = "";
								CB.lblEntry.Text = "Preferred Condominium Pillar Endorsement:";
								CB.TopMost = true;
								CB.ShowDialog();
								preferredCondominiumPillarEndorsement = CB.cboComboBox.Text;
								if (CB.chkbxAlwaysUse.Checked)
								{
									List<CarrierDefault> newDefaults = new List<CarrierDefault>();
									newDefaults.Add(new CarrierDefault()
									{
										AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
										Carrier_Id = Carrier_Id,
										DefaultName = "HeritagePreferredCondo",
										DefaultValue = CB.cboComboBox.Text,
										Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePreferredCondo")?.Id ?? 0
									});
									QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
								}
							}
							else
							{
								preferredCondominiumPillarEndorsement = "";
							}
						}
					}
					else
					{
						if (string.IsNullOrWhiteSpace(package))
						{
							package = "";
							if (!handsFree)
							{
								infoBox.Update(browser.SafehWnd(), "Pillar Package Option", LogFileName, true);
								SetCoordinates();
								FormFixComboBox packageBox = new FormFixComboBox(xCoordinate, yCoordinate, true);
								packageBox.txtMessage.Text = "Please Select Pillar Package";
								// AL leads see the AL list, which the translator may have replaced
								// with the condo list; other states see PackageList.
								packageBox.cboComboBox.DataSource = ho.State == "AL" ? PackageList_AL : PackageList;
								packageBox.cboComboBox.SelectedItem = "Preferred Pillar";
								packageBox.lblEntry.Text = "Package:";
								packageBox.TopMost = true;
								packageBox.ShowDialog();
								package = packageBox.cboComboBox.Text;
								if (packageBox.chkbxAlwaysUse.Checked)
								{
									List<CarrierDefault> newDefaults = new List<CarrierDefault>();
									newDefaults.Add(new CarrierDefault()
									{
										AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
										Carrier_Id = Carrier_Id,
										DefaultName = "HeritagePackage",
										DefaultValue = packageBox.cboComboBox.Text,
										Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HeritagePackage")?.Id ?? 0
									});
									QRFrontDoorClient.SaveCarrierDefaults(newDefaults);
								}
							}
						}
					}
				}

				// FL applies the chosen package directly, preferring the PILLP box when the name
				// contains "Pillar Plus" and the box exists. AL HO-3 checks the PILL box unless
				// the Plus package was chosen, and AL condos check the endorsement when it was
				// answered Yes.
				if (ho.State == "FL")
				{
					if (!string.IsNullOrWhiteSpace(package) && package != "None")
					{
						if (package.Contains("Pillar Plus") && browser.CheckBoxByValueExists("PILLP", "UseRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Pillar Plus Package", LogFileName, false);
							addDesc = addDesc + " Quote includes " + package + " package.";
							if (browser.CheckBoxByValueCheck("PILLP", "Highlight", "NoWait") == "NoPage") return "";
						}
						else if (browser.CheckBoxByValueExists("PILL", "UseRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Pillar Package", LogFileName, false);
							addDesc = addDesc + " Quote includes " + package + " package.";
							if (browser.CheckBoxByValueCheck("PILL", "Highlight", "NoWait") == "NoPage") return "";
						}
					}
				}
				else if (ho.State == "AL")
				{
					if (ho.FormType.Contains("HO-3"))
					{
						if (browser.CheckBoxByValueExists("PILL", "UseRegEx"))
						{
							if (ho.FormType.Contains("HO-3") && !package.Contains("Pillar Plus"))
							{
								infoBox.Update(browser.SafehWnd(), "Setting Pillar Package", LogFileName, false);
								addDesc += " Quote includes Pillar package.";
								if (browser.CheckBoxByValueCheck("PILL", "Highlight") == "NoPage") return "";
							}
						}
						else if (package.Contains("Pillar Plus") && browser.CheckBoxByValueExists("PILLP", "UseRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Pillar Plus Package", LogFileName, false);
							addDesc += " Quote includes Pillar Plus package.";
							// Switching to the Plus package unchecks PILL before checking PILLP,
							// closing any dialog after each click.
							if (browser.CheckBoxByValueUnCheck("PILL", "Highlight", "NoWait") == "NoPage") return "";
							CF.WaitUsingTicks(1);
							if (CF.DialogBoxExist("Message from webpage"))
								DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
							if (browser.CheckBoxByValueCheck("PILLP", "Highlight", "NoWait") == "NoPage") return "";
							CF.WaitUsingTicks(1);
							if (CF.DialogBoxExist("Message from webpage"))
								DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
						}
					}
					else if (ho.FormType.Contains("HO-6"))
					{
						if (preferredCondominiumPillarEndorsement == "Yes")
						{
							infoBox.Update(browser.SafehWnd(), "Setting Preferred Condominium Pillar Endorsement", LogFileName, false);
							addDesc += " Quote includes Preferred Condominium Pillar Endorsement";
							if (browser.CheckBoxByValueCheck("PILL", "Highlight") == "NoPage") return "";
							package = "Done";
						}
					}
				}
			}

			// Hands-free package pass, run on every visit. With "Preferred Pillar" the PILL box is
			// checked and package becomes "Preferred Pillar Plus" ("Done" for condos); with
			// "Preferred Pillar Plus" PILL is swapped for PILLP and package becomes "Done".
			// Premium saves a quote after each pass, so an FL HO-3 run with both boxes present
			// saves three quotes: no package, PILL, then PILLP.
			if (handsFree)
			{
				if (runPackages && (package == "Preferred Pillar" || package == "Preferred Pillar Plus"))
				{
					if (package.Contains("Pillar Plus") && browser.CheckBoxByValueExists("PILLP", "UseRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Pillar Plus Package", LogFileName, false);
						// Every "Pillar" in the description so far is rewritten to "Pillar Plus".
						addDesc = addDesc.Replace("Pillar", "Pillar Plus");
						if (browser.CheckBoxByValueUnCheck("PILL", "Highlight", "NoWait") == "NoPage") return "";
						CF.WaitUsingTicks(1);
						if (CF.DialogBoxExist("Message from webpage"))
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
						if (browser.CheckBoxByValueCheck("PILLP", "Highlight") == "NoPage") return "";
						package = "Done";
					}
					else if (browser.CheckBoxByValueExists("PILL", "UseRegEx") && !browser.CheckBoxByValueChecked("PILL"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Pillar Package", LogFileName, false);
						addDesc = addDesc + " Quote includes " + package + " package.";
						if (browser.CheckBoxByValueCheck("PILL", "Highlight", "NoWait") == "NoPage") return "";
						CF.WaitUsingTicks(1);
						if (CF.DialogBoxExist("Message from webpage"))
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
						if (!ho.FormType.Contains("HO-6"))
							package = "Preferred Pillar Plus";
						else
							package = "Done";
					}
					else
					{
						package = "Done";
					}
				}
				else if (ho.State == "SC" && preferredCondominiumPillarEndorsement == "Yes" && package != "Done")
				{
					// SC condos get the endorsement once Premium has set it to Yes; package
					// becomes "Done" so it is added only once.
					infoBox.Update(browser.SafehWnd(), "Setting Preferred Condominium Pillar Endorsement", LogFileName, false);
					addDesc += " Quote includes Preferred Condominium Pillar Endorsement";
					if (browser.CheckBoxByValueCheck("PILL", "Highlight") == "NoPage") return "";
					package = "Done";
				}
				CF.WaitUsingTicks(1);

				// Equipment breakdown is added whenever it is requested, service line is
				// requested, or a package name containing "Pillar" is active; a note explains the
				// pairing when equipment breakdown was not asked for.
				if (ho.EquipmentBreakdown || ho.ServiceLine || (!string.IsNullOrWhiteSpace(package) && package.Contains("Pillar")))
				{
					if (!ho.EquipmentBreakdown)
						pqMessages += "Equipment Breakdown must be included when Service Line coverage is included.  Service Line is include with Preferred Pillar endorsement.\r\n";
					if (browser.CheckBoxByValueExists("EBC"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName, false);
						if (browser.CheckBoxByValueCheck("EBC", "Highlight") == "NoPage") return "";
					}
				}

				if (ho.ServiceLine && browser.CheckBoxByValueExists("SLE"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName, false);
					if (browser.CheckBoxByValueCheck("SLE", "Highlight") == "NoPage") return "";
				}
				CF.WaitUsingTicks(2);

				try
				{
					browser.BringToFront();
				}
				catch { }

				// After Continue the long wait gives the site time to save and rate. A "save this
				// revision" dialog is accepted; any other dialog is treated as an ineligible
				// location and ends the run. Reaching the worksheet returns null at once.
				try
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
					if (browser.ButtonByIdClick("SaveAndContinue", "NoWait") == "NoPage") return "";
					CF.WaitUsingTicks(12);
					infoBox.Update(browser.SafehWnd(), "Checking for Dialog message ", LogFileName, false);
					if (CF.DialogBoxExist("Message from webpage"))
					{
						if (DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()).Contains("Do you want to save this revision"))
						{
							DialogAutomation.CloseDialogByButtonText(browser.Title, browser.SafehWnd(), "OK");
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Risk Location not Eligible", LogFileName, false);
							CreateZeroQuote(DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()), "", "Majesco");
							result = "Not Eligible";
							DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
							browser.LinkByTextClick("Logout");
							valid = false;
							browser.Close();
						}
					}
					if (browser.SelectListByIdExists("worksheet"))
						return null;
				}
				catch (Exception ex)
				{
					// If dialog handling throws, Continue is clicked again, and any dialog that
					// then appears is treated as ineligibility.
					Logging.writeLog("Error using Alert Dialog Handler:  " + ex.ToString(), LogFileName);
					infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
					if (browser.ButtonByIdClick("SaveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
					CF.WaitUsingTicks(12);
					if (browser.SelectListByIdExists("worksheet"))
						return null;
					infoBox.Update(browser.SafehWnd(), "Clicked Continue - Checking for Dialog message ", LogFileName, false);
					if (CF.DialogBoxExist("Message from webpage"))
					{
						string dialogText = DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd());
						infoBox.Update(browser.SafehWnd(), "Risk Location not Eligible", LogFileName, false);
						CreateZeroQuote(dialogText, "", "Majesco");
						result = "Not Eligible";
						DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
						browser.LinkByTextClick("Logout");
						valid = false;
						browser.Close();
					}
				}
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Coverage page complete. Verify Entries and Click Continue", LogFileName, true);
			}

			// Waits while the coverage page remains so the next scan sees the page that follows
			// it.
			while (browser.TextBoxByNameExists("CoverageContainerModel[0].coverageModel.coverageLimit", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				CF.WaitUsingTicks(1);
			return "";
		}

		/// <summary>
		/// Shared ending for ineligible risks found on Property: hands-free runs record a zero
		/// quote, log out and close; interactive runs record one and pause eight ticks so the
		/// message can be read. Callers set closed themselves.
		/// </summary>
		private void RiskIneligible(string Reason)
		{
			infoBox.Update(browser.SafehWnd(), Reason, LogFileName, false);
			if (handsFree)
			{
				CreateZeroQuote(Reason, "", "Majesco");
				result = "Not Eligible";
				browser.LinkByTextClick("Logout");
				valid = false;
				browser.Close();
			}
			else
			{
				CreateZeroQuote(Reason);
				infoBox.Update(browser.SafehWnd(), "Verify and Update information or Close site to continue with next quote", LogFileName, true);
				CF.WaitUsingTicks(8);
			}
		}

		/// <summary>
		/// Handles the site's system error page. Hands-free runs add the quote number to the zero
		/// quote and close; interactive runs mark the run closed. Both wait while the error image
		/// is shown.
		/// </summary>
		private string Error()
		{
			if (handsFree)
			{
				CreateZeroQuote("A System Error occurred on the website", "", "Majesco" + Environment.NewLine + "Policy ID - " + pid);
				result = "Error Page";
				browser.LinkByTextClick("Logout");
				valid = false;
				browser.Close();
			}
			else
			{
				closed = true;
				CreateZeroQuote("A System Error occurred on the website");
				infoBox.Update(browser.SafehWnd(), "A System Error occurred on the website - Close Heritage to continue with next quote", LogFileName, true);
			}
			while (browser.ImageBySrcExists("system_error.gif", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
				CF.WaitUsingTicks(1);
			return "";
		}

		/// <summary>
		/// Reads the premium, handles rating alerts and saves the quote. Some alerts are resolved
		/// by returning to the Coverage page, changing one option and clicking Continue, after
		/// which the run comes back here to rate again. Hands-free runs save each new premium and
		/// then start the next package pass or log out; interactive runs save and wait for the
		/// user.
		/// </summary>
		private string Premium()
		{
			infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
			// The credit note is added only when the client gave credit permission, the Financial
			// Responsibility button is present and enabled, and the note has not been added yet.
			if (client.CreditPermission == "Yes" && browser.ButtonByIdExists("FRCButton") && !browser.ButtonByIdDisabled("FRCButton") && !creditAlreadyRan)
			{
				pqMessages += "Per " + CarrierName + ", Financial Responsibility score was not run during quote. Credit score can be run before binding.\r\n";
				creditAlreadyRan = true;
			}

			List<string> worksheets = new List<string>();
			string worksheet = "";
			if (worksheets.Count > 1)
				worksheet = worksheets[1];
			if (browser.SelectListByIdSetBySelection("worksheet", worksheet, "Change") == "NoPage") return "";

			infoBox.Update(browser.SafehWnd(), "Clicked Display Quote", LogFileName, false);
			if (browser.ButtonByIdClick("displayWorksheetButton", "Highlight") == "NoPage") return "";
			CF.WaitUsingTicks(2);
			// A dialog after the quote is displayed becomes a note; up to two dialogs are closed.
			if (CF.DialogBoxExist("Message from webpage"))
			{
				pqMessages = pqMessages + DialogAutomation.ReturnDialogText(browser.Title, browser.SafehWnd()) + "\n";
				DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
				if (CF.DialogBoxExist("Message from webpage"))
					DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
			}

			infoBox.Update(browser.SafehWnd(), "Getting Premium Amount", LogFileName, false);
			// The quote number is read again here since the revision can change after the Coverage
			// page.
			pid = browser.DivByClassGetText("FR MR10").Replace("Quote / Revision #: ", "").Replace(" / ", "/");

			// Waits up to 25 for the premium span, then up to 25 for the worksheet table while
			// checking for rating alerts.
			DateTime startTime = DateTime.Now;
			while (!browser.SpanByIdExists("WORKSHEET_PREMIUM") && CF.ElapsedTime(startTime) < 25)
				CF.WaitUsingTicks(1);

			startTime = DateTime.Now;
			while (!browser.TableByIdExists("workID") && CF.ElapsedTime(startTime) < 25)
			{
				CF.WaitUsingTicks(1);
				if (browser.DivByIdExists("alertErrorAccordian", "UseRegEx"))
				{
					string alertText = "";
					bool ratingError = false;
					if (string.IsNullOrWhiteSpace(alertText))
						alertText = browser.DivByIdGetText("alertErrorAccordian");
					if (!string.IsNullOrWhiteSpace(alertText))
					{
						// A required exterior paint exclusion is added on the Coverage tab, which
						// is then saved; returning lets the scan loop reach this page again.
						if (alertText == "Windstorm Exterior Paint Or Waterproofing Exclusion must be selected for wind policy in your county.")
						{
							infoBox.Update(browser.SafehWnd(), "Adding Exterior Paint Exclusion. . .", LogFileName, false);
							browser.SpanByTextClick("Coverage");
							CF.WaitUsingTicks(3);
							browser.CheckBoxByValueCheck("WEPWE");
							if (browser.ButtonByIdClick("SaveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
							return "";
						}

						// Wind exclusion alerts check whichever wind exclusion box is still
						// unchecked, set the deductible dropdown to "Excluded" if needed and save
						// again; a note is added when the lead had not asked for the exclusion.
						if (alertText == "Please select Windstorm Or Hail Exclusion for policy." || alertText == "Please exclude \"Windstorm or Hail Deductible\" for policy." || alertText.Contains("Wind/Hail deductible and Named storm deductible cannot be selected"))
						{
							infoBox.Update(browser.SafehWnd(), "Adding Wind Hail Exclusion. . .", LogFileName, false);
							browser.SpanByTextClick("Coverage");
							CF.WaitUsingTicks(3);
							if (browser.CheckBoxByValueExists("WHEHO") && !browser.CheckBoxByValueChecked("WHEHO"))
							{
								if (browser.CheckBoxByValueCheck("WHEHO", "Highlight") == "NoPage") return "";
							}
							else if (browser.CheckBoxByValueExists("WHE") && !browser.CheckBoxByValueChecked("WHE"))
							{
								if (browser.CheckBoxByValueCheck("WHE", "Highlight") == "NoPage") return "";
							}
							if (browser.SelectListByNameGetSelection("hurricaneDeductible.deductibleValue") != "Excluded")
							{
								infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Deductible", LogFileName, false);
								if (browser.SelectListByNameSetBySelection("hurricaneDeductible.deductibleValue", "Excluded", "Highlight", "Change", "NoRegEx") == "NoPage") return "";
							}
							if (ho.State == "FL" ? ho.HurricaneDeductible != "Excluded" : ho.WindHailDeductible != "Excluded")
								addDesc += "Wind Coverage excluded by Carrier.";
							if (browser.ButtonByIdClick("SaveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
							return "";
						}

						// A minimum-value alert is acted on only hands-free with
						// IncreaseCoverageA: the digits in the alert text become coverage A, so
						// "Risk below $150,000" gives 150000, which is entered on the Coverage tab
						// before saving again.
						if (alertText.Contains("Risk below $"))
						{
							if (handsFree && IncreaseCoverageA)
							{
								coverageA = CF.GetNumbersOnly(alertText);
								infoBox.Update(browser.SafehWnd(), "Increasing Coverage A - Dwelling", LogFileName, false);
								browser.SpanByTextClick("Coverage");
								CF.WaitUsingTicks(3);
								infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName, false);
								if (browser.TextBoxByNameSetValue("CoverageContainerModel[0].coverageModel.coverageLimit", coverageA, "Highlight", "Blur", "NoRegEx") == "NoPage") return "";
								CF.WaitUsingTicks(1);
								if (browser.ButtonByIdClick("SaveAndContinue", "Highlight", "NoWait") == "NoPage") return "";
								return "";
							}
						}

						// Any other alert containing "Error" ends the run with a zero quote, or
						// marks it closed and waits while the worksheet is shown.
						if (alertText.Contains("Error") | ratingError)
						{
							infoBox.Update(browser.SafehWnd(), alertText, LogFileName, false);
							if (handsFree)
							{
								CreateZeroQuote(alertText, "", "Majesco");
								result = "Not Eligible";
								browser.LinkByTextClick("Logout");
								valid = false;
								browser.Close();
							}
							else
							{
								closed = true;
								CreateZeroQuote(alertText);
								infoBox.Update(browser.SafehWnd(), "Rating Error - Close Heritage to continue with next quote", LogFileName, true);
								while (browser.SelectListByIdExists("worksheet") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
									CF.WaitUsingTicks(1);
							}
						}
					}
				}
			}

			// The premium is polled until a reading is saved or the elapsed count passes 25. A
			// reading is saved when it is non-zero and either differs from vu or a package pass is
			// running, so each package pass saves even when its premium is unchanged.
			string premium = "";
			while (premium != "0" && CF.ElapsedTime(startTime) < 25)
			{
				CF.WaitUsingTicks(1);
				premium = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("WORKSHEET_PREMIUM"));
				if (premium != "0" && (premium != vu || runPackages))
				{
					vu = premium;
					// GetCurrentCoverages adjusts the captured values before the policy id and
					// premium text are attached and the quote is saved.
					GetCurrentCoverages();
					PQ.PolicyId = pid;
					PQ.PremiumText = vu;
					infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
					if (handsFree)
					{
						CreateQuote();
						result = premium;
						// A pending package pass picks the next package when none is set: SC
						// condos get the condo endorsement, other FL and SC leads "Preferred
						// Pillar", and other states "Preferred Pillar Plus". The run then returns
						// to the Coverage tab and waits for the worksheet to disappear.
						if (runPackages && package != "Done")
						{
							infoBox.Update(browser.SafehWnd(), "Adding Packages", LogFileName, false);
							if (string.IsNullOrWhiteSpace(package) || package == "None")
							{
								if (ho.State == "SC" & ho.FormType.Contains("HO-6"))
								{
									preferredCondominiumPillarEndorsement = "Yes";
								}
								else
								{
									if (ho.State == "FL" || ho.State == "SC")
										package = "Preferred Pillar";
									else
										package = "Preferred Pillar Plus";
								}
							}
							browser.SpanByTextClick("Coverage");
							while (browser.SelectListByIdExists("worksheet"))
								CF.WaitUsingTicks(1);
							return "";
						}
						// With no package pass left, hands-free runs log out and close the
						// browser.
						browser.LinkByTextClick("Logout");
						browser.Close();
						while (browser.GETURL().ToLower().Contains("Heritageig.com"))
							CF.WaitUsingTicks(0.1);
						infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
						break;
					}
					else
					{
						// Interactive runs save the quote with the user's description and then ask
						// them to close the site.
						infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
						CreateQuote();
						infoBox.Update(browser.SafehWnd(), "Close Heritage site to continue with next quote", LogFileName, true);
					}
				}
			}

			// Keeps waiting on the premium page; a new non-zero premium different from vu ends the
			// wait so the next scan saves it.
			while (browser.SelectListByIdExists("worksheet") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				string currentPremium = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("WORKSHEET_PREMIUM"));
				if (currentPremium != vu && currentPremium != "0")
					break;
			}
			return "";
		}

		/// <summary>
		/// Runs the RCE filler inside the site's RCE frame when the automatic lookup returned
		/// nothing. Hands-free runs wait four ticks; interactive runs wait for the user to confirm
		/// the value has loaded. The filler starts only when the outer and vendor frames both
		/// exist, and its errors go to its own log. Afterwards the RCE dialog's close button is
		/// clicked, unless the frame lookup threw.
		/// </summary>
		private void CalculateRCE2()
		{
			Logging.writeLog("Displaying wait for 360 value to load messagebox", LogFileName);
			bool valueLoaded = false;
			if (handsFree)
			{
				CF.WaitUsingTicks(4);
				valueLoaded = true;
			}
			else
			{
				CF.WaitUsingTicks(2);
				infoBox.Update(browser.SafehWnd(), "Click OK when 360 Value has finished loading", LogFileName, true);
				formDisplayMessage waitMessage = new formDisplayMessage("Click OK when 360 Value has finished loading", "BelmeRo RCE Filler");
				if (waitMessage.ShowDialog() == DialogResult.OK)
					valueLoaded = true;
			}

			if (valueLoaded)
			{
				Logging.writeLog("wait for 360 value OK Clicked", LogFileName);
				try
				{
					Logging.writeLog("Looking for dialog 360 Value Frame", LogFileName);
					if (browser.CheckFrameExistsById("my_frame_iso_quote"))
					{
						browser.FrameAttachById("my_frame_iso_quote");
						if (browser.CheckFrameExistsById("my_frame_vendor"))
						{
							// The page is attached again before the filler starts, and the using
							// block disposes the filler once StartRCE ends.
							browser.AttachToPageByURL("hpciportal.net", 5, true);
							using (Site_360Value_RCE rceSite = new Site_360Value_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, true, "", "my_frame_iso_quote"))
							{
								try
								{
									rceSite.StartRCE();
								}
								catch (Exception ex)
								{
									Logging.writeLog("Error occurred in " + rceSite.CarrierName + " and recorded to the " + rceSite.LogFileName + " Log File", "BelmeRo");
									Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rceSite.LogFileName);
								}
							}
						}
					}
				}
				catch (NullReferenceException ex)
				{
					// A null reference here is logged together with whether the global address and
					// last name are null, then the method returns without closing the dialog.
					Logging.writeLog("Null Reference Exception in 360 Value Frame", LogFileName);
					Logging.writeLog(ex.Message, LogFileName);
					Logging.writeLog(ex.StackTrace, LogFileName);
					Logging.writeLog("QRGlobal Object Status", LogFileName);
					Logging.writeLog(string.Format("QRGlobal.ho.Address == null is {0}", QRGlobals.ho.Address == null), LogFileName);
					Logging.writeLog(string.Format("QRGlobal.client.NameLast == null is {0}", QRGlobals.client.NameLast == null), LogFileName);
					return;
				}
				catch (Exception ex)
				{
					Logging.writeLog("Error Finding 360 Value Frames", LogFileName);
					Logging.writeLog(ex.Message, LogFileName);
					Logging.writeLog(ex.StackTrace, LogFileName);
					return;
				}
			}
			else
			{
				// Cancelling the interactive wait skips the filler and only shows a message.
				MessageBox.Show("RCE Canceled", "BelmeRo RCE Filler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			CF.WaitUsingTicks(1);
			browser.LinkByClassClick("ui-dialog-titlebar-close ui-corner-all");
		}

		//**************
		//  Helpers
		//**************
		private string GetEarthquakeDeductible(string Submitted)
		{
			// Percent deductibles from 5% to 25% pass through; "No Coverage" and any other value
			// give empty, which skips the earthquake step on the Coverage page.
			switch (Submitted)
			{
				case "5%": return "5%";
				case "10%": return "10%";
				case "15%": return "15%";
				case "20%": return "20%";
				case "25%": return "25%";
				case "No Coverage":
				default: return "";
			}
		}

		private string GetDistanceToFireStation(string Submitted)
		{
			// Unknown or blank distances are sent as 5 miles or less.
			switch (Submitted)
			{
				case "Within 5 Miles": return "5 Miles or Less";
				case "More than 5 Miles": return "More than 5 Miles";
				default: return "5 Miles or Less";
			}
		}

		private string GetProtectionClass(string Submitted)
		{
			// Protection classes are bucketed: 1 stays 1, 2 and 3 become 3, and every other value,
			// blank included, becomes 10. Example: "5" gives "10".
			switch (Submitted)
			{
				case "1": return "1";
				case "2":
				case "3": return "3";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9":
				case "10":
				default: return "10";
			}
		}

		private string GetLossAssessment(string Submitted, string FormType)
		{
			// Options differ by form. HO-6 sends small amounts as the included $1,000, keeps
			// $2,000, rounds $3,000 to $5,000 up to $5,000 and larger amounts to $10,000. DP-3
			// gives empty for none, which makes the Coverage page skip the DP checkbox. Example:
			// an HO-3 "$4,000" gives "$5,000".
			if (FormType.Contains("HO-6"))
			{
				switch (Submitted)
				{
					case "":
					case "$0":
					case "$1,000": return "$1,000 Incl.";
					case "$2,000":
						if (ho.FormType.Contains("HO-6"))
							return "$2,000";
						return "$1,000 Incl.";
					case "$3,000":
					case "$4,000":
					case "$5,000": return "$5,000";
					case "$10,000":
					case "$15,000":
					case "$20,000":
					case "$25,000": return "$10,000";
					default: return "$1,000 Incl.";
				}
			}
			if (FormType.Contains("DP-3"))
			{
				switch (Submitted)
				{
					case "":
					case "$0": return "";
					case "$1,000":
					case "$2,000":
					case "$3,000":
					case "$4,000":
					case "$5,000": return "$5,000";
					case "$10,000": return "$10,000";
					default: return "$5,000";
				}
			}
			switch (Submitted)
			{
				case "":
				case "$0":
				case "$1,000": return "$1,000 Incl.";
				case "$2,000":
				case "$3,000":
				case "$4,000":
				case "$5,000": return "$5,000";
				case "$10,000": return "$10,000";
				default: return "$1,000 Incl.";
			}
		}

		private string GetWaterBackupAmount(string Submitted)
		{
			// Rounds the requested backup amount to the site's options: $2,000 up to $5,000 and
			// anything from $15,000 to $50,000 to $25,000; unknown values give $5,000.
			switch (Submitted)
			{
				case "$2,000":
				case "$5,000": return "$5,000";
				case "$10,000": return "$10,000";
				case "$15,000":
				case "$20,000":
				case "$25,000":
				case "$30,000":
				case "$50,000": return "$25,000";
				default: return "$5,000";
			}
		}

		/// <summary>
		/// Raises a condo dwelling limit under 50000 to 50000, so "42000" becomes "50000". A value
		/// that cannot be converted throws inside the try and is returned unchanged.
		/// </summary>
		private string GetIncreasedCoverageAHO6(string coverageA)
		{
			try
			{
				if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 50000)
					return "50000";
			}
			catch { }
			return coverageA;
		}

		/// <summary>
		/// Same rule for HO-3 and HO-5 with a 200000 floor; other forms are returned unchanged.
		/// </summary>
		private string GetIncreasedCoverageA(string coverageA)
		{
			if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-5"))
			{
				try
				{
					if (Convert.ToDouble(CF.GetNumbersOnly(coverageA)) < 200000)
						return "200000";
				}
				catch { }
			}
			return coverageA;
		}

		/// <summary>
		/// AL with any answer and SC renters are always sent 10%. Otherwise a blank answer gives
		/// 10% in SC and None elsewhere, the listed percents pass through and anything else becomes
		/// 25%.
		/// </summary>
		private string GetOrdinanceOrLaw(string Submitted)
		{
			if ((Submitted != "" && ho.State == "AL") || (ho.State == "SC" && ho.FormType.Contains("HO-4")))
				return "10%";
			switch (Submitted)
			{
				case "":
					if (ho.State == "SC")
						return "10%";
					return "None";
				case "10%": return "10%";
				case "25%": return "25%";
				case "50%": return "50%";
				default: return "25%";
			}
		}

		/// <summary>
		/// Maps the assumed credit tier to the site's score bands, which differ for DP forms. An
		/// unknown tier gets the top band and a note in pqMessages. Example: "Average" gives
		/// "700-749" on DP and "676-700" on other forms.
		/// </summary>
		private string GetFinancialCredit(string creditScore)
		{
			if (ho.FormType.Contains("DP"))
			{
				switch (creditScore)
				{
					case "Poor": return "Less than 700";
					case "Below Average": return "Less than 700";
					case "Average": return "700-749";
					case "Very Good": return "750 or greater";
					case "Excellent": return "750 or greater";
					default:
						pqMessages = pqMessages + "Credit Score Defaulted to '750 or greater' per Carrier" + Environment.NewLine;
						return "750 or greater";
				}
			}
			switch (creditScore)
			{
				case "Poor": return "576-600";
				case "Below Average": return "626-650";
				case "Average": return "676-700";
				case "Very Good": return "751-775";
				case "Excellent": return "801-825";
				default:
					pqMessages = pqMessages + "Credit Score Defaulted to '801-825' per Carrier" + Environment.NewLine;
					return "801-825";
			}
		}

		/// <summary>
		/// Counts claims that are not catastrophic and whose detail mentions neither injury nor
		/// liability, stopping at two. Example: three water claims give "2+"; one catastrophic wind
		/// claim plus one theft claim give "1".
		/// </summary>
		private string GetClaims(List<Claim> lstClaims)
		{
			int claimCount = 0;
			foreach (Claim claim in lstClaims)
			{
				if (!claim.CatastrophicLoss && !claim.ClaimDetail.Contains("Injury") && !claim.ClaimDetail.Contains("Liability"))
					claimCount++;
				if (claimCount >= 2)
					break;
			}
			if (claimCount == 0)
				return "0";
			else if (claimCount == 1)
				return "1";
			else
				return "2+";
		}

		private string GetMonthsUnoccupied(string Submitted)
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
					// Numeric input is months occupied, turned into months unoccupied: "3" gives
					// "9" and "12" gives "0". The range labels map to fixed values and anything
					// else gives "0".
					return (12 - CF.ConvertStringToInteger(Submitted)).ToString();
				case "9 months or more": return "0";
				case "4 - 8 months": return "6";
				case "0 - 3 months": return "9";
				default: return "0";
			}
		}

		/// <summary>
		/// One to three units pass through, 4 to 8 and "9+" become "4", and anything else gives
		/// "1".
		/// </summary>
		private string GetUnitsInFirewall(string Submitted)
		{
			switch (Submitted)
			{
				case "1": return "1";
				case "2": return "2";
				case "3": return "3";
				case "4":
				case "5":
				case "6":
				case "7":
				case "8":
				case "9+": return "4";
				default: return "1";
			}
		}

		/// <summary>
		/// Clamps renters' contents to 25000–50000, so 18000 becomes "25000" and 75000 becomes
		/// "50000"; values in between, or ones that fail to convert, are returned as given.
		/// </summary>
		private string GetValidCoverageC(string CovC)
		{
			try
			{
				double covCAmount = Convert.ToDouble(CF.GetNumbersOnly(CovC));
				if (covCAmount < 25000)
					return "25000";
				if (covCAmount > 50000)
					return "50000";
			}
			catch { }
			return CovC;
		}

		/// <summary>
		/// The porch field holds items separated by '*'; the answer is Yes when any item mentions a
		/// porch that is screened or enclosed. Example: "Deck*Screened Porch" gives Yes and "Open
		/// Porch" gives No.
		/// </summary>
		private string GetCoveredPorch(string Submitted)
		{
			string[] items = Submitted.Split('*');
			foreach (string item in items)
			{
				if (item.Contains("Porch") && (item.Contains("Screen") || item.Contains("Enclosed")))
					return "Yes";
			}
			return "No";
		}

		/// <summary>
		/// No sprinklers or an unknown value give empty so the Property page skips the dropdown;
		/// partial systems use different labels in FL.
		/// </summary>
		private string GetSprinklers(string Submitted)
		{
			switch (Submitted)
			{
				case "None": return "";
				case "Partial":
					if (ho.State == "FL")
						return "Limited Areas";
					return "All areas except attic, bathroom, closet and attached structures";
				case "Full": return "All Areas";
				default: return "";
			}
		}

		/// <summary>
		/// FL maps only central-station alarms to a reporting option and sends None otherwise;
		/// other states send empty for None or unknown values and the local alarm label for local
		/// or smoke alarms.
		/// </summary>
		private string GetFireAlarm(string Submitted)
		{
			if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "None":
					case "Smoke Alarm": return "None";
					case "Rep to Central Station": return "Fire Alarm reporting to Fire or Central Station";
					case "Local Fire Alarm":
					default: return "None";
				}
			}
			switch (Submitted)
			{
				case "None": return "";
				case "Rep to Central Station": return "Central Station Reporting Fire Alarm";
				case "Local Fire Alarm":
				case "Smoke Alarm": return "Local Fire Alarm System";
				default: return "";
			}
		}

		/// <summary>
		/// Only $25,000 and $50,000 requests produce a mold limit; lower or unknown amounts give
		/// empty, which skips the mold steps and notes.
		/// </summary>
		private string GetFungusMold(string Submitted)
		{
			switch (Submitted)
			{
				case "$0":
				case "$10,000": return "";
				case "$25,000": return "$25,000/$50,000";
				case "$50,000": return "$50,000/$50,000";
				default: return "";
			}
		}

		/// <summary>
		/// Rounds coverage B percents to the site's options: "0% - Excluded" gives "0%", 1% rounds
		/// up to 2%, and unknown values give 2%.
		/// </summary>
		private string GetCoverageBPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded": return "0%";
				case "1%":
				case "2%": return "2%";
				case "5%": return "5%";
				case "10%": return "10%";
				case "15%": return "15%";
				case "20%": return "20%";
				default: return "2%";
			}
		}

		/// <summary>
		/// Loss of use percents: an excluded or unknown value gives 10%, and 25% or 30% gives 30%
		/// in SC but 20% elsewhere.
		/// </summary>
		private string GetCoverageDPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded":
				case "10%": return "10%";
				case "20%": return "20%";
				case "25%":
				case "30%":
					if (ho.State == "SC")
						return "30%";
					return "20%";
				default: return "10%";
			}
		}

		/// <summary>
		/// SC uses the hurricane designation labels, with Fortified treated as Gold; other states
		/// use the general labels. Unknown values give empty, which skips the IBHS dropdown.
		/// </summary>
		private string GetIBHS(string Submitted)
		{
			if (ho.State == "SC")
			{
				switch (Submitted)
				{
					case "Bronze": return "Hurricane Fortified for Existing Homes Bronze, Option 1";
					case "Silver": return "Hurricane Fortified for Existing Homes Silver, Option 1";
					case "Gold": return "Hurricane Fortified for Existing Homes Gold, Option 1";
					case "Fortified": return "Hurricane Fortified for Existing Homes Gold, Option 1";
					default: return "";
				}
			}
			switch (Submitted)
			{
				case "Bronze": return "Fortified for Existing Homes Bronze";
				case "Silver": return "Fortified for Existing Homes Silver";
				case "Gold": return "Fortified for Existing Homes Gold";
				case "Fortified": return "Fortified for Safer Living";
				default: return "";
			}
		}

		/// <summary>
		/// DP-3 rounds amounts up to the next listed option, so $15,000 becomes $20,000; other
		/// forms pass the listed amounts through, some with a trailing space kept in the returned
		/// text. Unknown amounts give empty, which skips the enclosure step.
		/// </summary>
		private string GetScreenCoverage(string Submitted)
		{
			if (ho.FormType.Contains("DP-3"))
			{
				switch (Submitted)
				{
					case "$5,000":
					case "$10,000": return "$10,000";
					case "$15,000":
					case "$20,000": return "$20,000";
					case "$25,000":
					case "$30,000": return "$30,000";
					case "$40,000": return "$40,000";
					case "$50,000": return "$50,000";
					default: return "";
				}
			}
			switch (Submitted)
			{
				case "$5,000": return "$5,000";
				case "$10,000": return "$10,000 ";
				case "$15,000": return "$15,000 ";
				case "$20,000": return "$20,000 ";
				case "$25,000": return "$25,000 ";
				case "$30,000": return "$30,000";
				case "$40,000": return "$40,000";
				case "$50,000": return "$50,000 ";
				default: return "";
			}
		}

		/// <summary>
		/// FL uses dollar options only, with HO-4 held at $1,000 for larger choices. Elsewhere a
		/// percent AOP on HO-4 is converted from 1% of coverageC: 80000 gives 800, so "$500 ", and
		/// 150000 gives 1500, so "$1,000 ". Other forms keep the percent, and dollar choices round
		/// to $1,000 or $2,500 ($500 or $1,000 for HO-4).
		/// </summary>
		private string GetAOPDeductible(string Submitted, string FormType)
		{
			if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "$500": return "$500 ";
					case "$1,000": return "$1,000 ";
					case "$2,500":
						if (FormType == "HO-4")
							return "$1,000 ";
						return "$2,500 ";
					case "$5,000":
						if (FormType == "HO-4")
							return "$1,000 ";
						return "$5,000 ";
					default: return "$1,000 ";
				}
			}
			switch (Submitted)
			{
				case "1%":
				case "2%":
				case "5%":
					if (FormType == "HO-4")
					{
						double deductibleAmount = CF.ConvertStringToDouble(coverageC) * 0.01;
						if (deductibleAmount < 1000)
							return "$500 ";
						if (deductibleAmount < 2500)
							return "$1,000 ";
						return "$2,500 ";
					}
					if (Submitted == "1%")
						return "1%";
					if (Submitted == "2%")
						return "2%";
					return "5%";
				case "$500":
					if (FormType == "HO-4")
						return "$500 ";
					return "$1,000 ";
				case "$1,000": return "$1,000 ";
				case "$2,500":
				case "$5,000":
					if (FormType == "HO-4")
						return "$1,000 ";
					return "$2,500 ";
				default: return "$1,000 ";
			}
		}

		/// <summary>
		/// Maps the wind or hurricane deductible by short form code. SC renters turn percents into
		/// dollars from coverageC: "5%" on 30000 is 1500, giving "$1,000 ". Other renters keep $500
		/// or $1,000, larger amounts becoming 2% in FL. Other forms in FL use $500 or 2% to 10%;
		/// elsewhere amounts round to $1,000 or $2,500 and percents above 3% give 5%. Unlisted
		/// forms such as HO-5 get "2%".
		/// </summary>
		private string GetHurricaneDeductible(string Submitted, string FormType)
		{
			switch (FormType)
			{
				case "HO-4":
					if (ho.State == "SC")
					{
						switch (Submitted)
						{
							case "1%":
							case "2%":
							case "3%":
							case "5%":
							case "10%":
								double deductibleAmount = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) * CF.ConvertStringToDouble(coverageC) / 100;
								if (deductibleAmount < 1000)
									return "$500 ";
								if (deductibleAmount < 2500)
									return "$1,000 ";
								return "$2,500 ";
							case "$500": return "$500 ";
							case "$1,000": return "$1,000 ";
							case "$2,500":
							case "$5,000": return "$2,500 ";
							default: return "$1,000 ";
						}
					}
					switch (Submitted)
					{
						case "$500": return "$500 ";
						case "$1,000": return "$1,000 ";
						case "$2,500":
						case "$5,000":
							if (ho.State == "FL")
								return "2%";
							return "$1,000 ";
						default: return "$1,000 ";
					}
				case "HO-3":
				case "HO-6":
				case "DP-1":
				case "DP-3":
					if (ho.State == "FL")
					{
						switch (Submitted)
						{
							case "$500": return "$500 ";
							case "$1,000":
							case "1%":
							case "2%":
							case "3%": return "2%";
							case "5%": return "5%";
							case "10%": return "10%";
							default: return "2%";
						}
					}
					switch (Submitted)
					{
						case "$500":
						case "$1,000": return "$1,000";
						case "$2,000":
						case "$2,500":
						case "$5,000": return "$2,500";
						case "1%": return "1%";
						case "2%": return "2%";
						case "3%": return "3%";
						case "5%":
						case "10%": return "5%";
						default: return "2%";
					}
				default:
					return "2%";
			}
		}

		/// <summary>
		/// Rounds medical payments up to $1,000, $2,500 or $5,000; $10,000 also becomes $5,000 and
		/// unknown values give $1,000.
		/// </summary>
		private string GetCoverageF(string Submitted)
		{
			switch (Submitted)
			{
				case "0": return "$1,000 ";
				case "$1,000": return "$1,000 ";
				case "$2,000": return "$2,500 ";
				case "$2,500": return "$2,500 ";
				case "$3,000": return "$5,000 ";
				case "$4,000": return "$5,000 ";
				case "$5,000":
				case "$10,000": return "$5,000 ";
				default: return "$1,000 ";
			}
		}

		/// <summary>
		/// Liability options top out at $300,000 in FL and $500,000 elsewhere, so $400,000 gives
		/// $300,000 in FL and $500,000 in other states; unknown values give $100,000.
		/// </summary>
		private string GetCoverageE(string Submitted)
		{
			if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "0":
					case "$100,000": return "$100,000 ";
					case "$200,000": return "$200,000 ";
					case "$300,000":
					case "$400,000":
					case "$500,000":
					case "$1,000,000": return "$300,000 ";
					default: return "$100,000 ";
				}
			}
			switch (Submitted)
			{
				case "0":
				case "$100,000": return "$100,000 ";
				case "$200,000":
				case "$300,000": return "$300,000 ";
				case "$400,000":
				case "$500,000":
				case "$1,000,000": return "$500,000 ";
				default: return "$100,000 ";
			}
		}

		/// <summary>
		/// A No or unknown answer gives empty so the secured community dropdown is skipped.
		/// </summary>
		private string GetGatedCommunity(string Submitted)
		{
			switch (Submitted)
			{
				case "No": return "";
				case "Single Entry": return "Single Entry";
				case "24 hr Security": return "24-Hour Security Patrol";
				case "24 hr Manned Gate": return "24-Hour Manned Gates";
				case "Passkey Gate": return "Pass-Key Gates";
				default: return "";
			}
		}

		/// <summary>
		/// FL and other states use different alarm labels; both send None for no alarm or an
		/// unknown value.
		/// </summary>
		private string GetBurglarAlarm(string Submitted)
		{
			if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "None": return "None";
					case "Local Burglar Alarm": return "Complete Local Burglar Alarm";
					case "Rep to Central Station": return "Complete Burglar Alarm reporting to Police or Central Station";
					default: return "None";
				}
			}
			switch (Submitted)
			{
				case "Local Burglar Alarm": return "Local Burglar Alarm System";
				case "Rep to Central Station": return "Central Station Reporting Burglar Alarm";
				case "None":
				default: return "None";
			}
		}

		/// <summary>
		/// FL sends Basic when the lead says so, or for an unknown answer when
		/// ho.OpeningProtectionA3 is set; SC and other states answer Yes or No, each with its own
		/// set of labels that count as Yes.
		/// </summary>
		private string GetOpeningProtection(string Submitted)
		{
			if (ho.State == "FL")
			{
				switch (Submitted)
				{
					case "Basic": return "Basic";
					case "Hurricane Protection": return "Hurricane";
					case "Unknown or None":
					default:
						if (ho.OpeningProtectionA3)
							return "Basic";
						return "None";
				}
			}
			if (ho.State == "SC")
			{
				switch (Submitted)
				{
					case "Unknown or None": return "No";
					case "Basic":
					case "Hurricane Protection": return "Yes";
					default: return "No";
				}
			}
			switch (Submitted)
			{
				case "Unknown or None": return "No";
				case "All Openings protected":
				case "Only Windows protected": return "Yes";
				default: return "No";
			}
		}

		private string GetSecondaryWaterResistance(string Submitted)
		{
			// "Yes" gives SWR; anything else, blank included, gives No SWR.
			switch (Submitted)
			{
				case "Yes": return "SWR";
				case "No":
				default: return "No SWR";
			}
		}

		private string GetRoofWallConnection(string Submitted)
		{
			// Unknown, N/A and unlisted answers are sent as Unknown, and the wrap types are sent
			// in singular form.
			switch (Submitted)
			{
				case "N/A":
				case "Unknown": return "Unknown";
				case "Toe Nails": return "Toe Nails";
				case "Clips": return "Clips";
				case "Single Wraps": return "Single Wrap";
				case "Double Wraps": return "Double Wrap";
				case "Structural": return "Structural/Reinforced Concrete";
				default: return "Unknown";
			}
		}

		private string GetRoofDeckAttachment(string Submitted)
		{
			// Nailing levels map to the site's Type A to C labels, and both concrete spellings
			// give Reinforced Concrete.
			switch (Submitted)
			{
				case "Unknown": return "Unknown";
				case "Level A": return "Type A - 6d @ 6\"/12\"";
				case "Level B": return "Type B - 8d @ 6\"/12\"";
				case "Level C": return "Type C - 8d @ 6\"/6\"";
				case "Reinf Concrete Roof Deck":
				case "Reinforced Concrete Roof Deck": return "Reinforced Concrete";
				default: return "Unknown";
			}
		}

		private string GetRoofShape(string Submitted)
		{
			// Only gable, hip and flat pass through; anything else is Unknown.
			switch (Submitted)
			{
				case "Gable": return "Gable";
				case "Hip": return "Hip";
				case "Flat": return "Flat";
				case "N/A": return "Unknown";
				default: return "Unknown";
			}
		}

		private string GetRoofCovering(string Submitted)
		{
			// Unknown and unlisted coverings count as not meeting the building code; both listed
			// code years count as meeting it.
			switch (Submitted)
			{
				case "Unknown": return "Does not meet FBC";
				case "Non-FBC": return "Does not meet FBC";
				case "Meets FBC 2001": return "Meets FBC";
				case "Meets FBC 1994": return "Meets FBC";
				case "Reinf Concrete Roof Deck": return "Reinforced Concrete Roof Deck";
				default: return "Does not meet FBC";
			}
		}

		private string GetRoofMaterial(string Submitted)
		{
			// Asphalt, concrete and unlisted materials map to "Other", which makes Property type
			// the lead's original text into the other-material box; tile types other than concrete
			// map to clay tile.
			switch (Submitted)
			{
				case "Asphalt Shingle": return "Other";
				case "Superior Construction w/Poured Concrete": return "Other";
				case "Wood Shingle": return "Wood Shingles or Shakes";
				case "Composite Shingle": return "Composition - 3 Tab Shingle";
				case "Architectural Shingles": return "Composition - Architectural Shingle";
				case "Clay Tile":
				case "Barrel Tile": return "Tile - Clay";
				case "Flat Tile": return "Tile - Clay";
				case "Tile": return "Tile - Clay";
				case "Tile-Concrete": return "Tile - Concrete";
				case "Metal": return "Metal - Standing Seam";
				case "Tar and Gravel": return "Built-up - (hot mopped) w/Gravel";
				case "Poured Concrete": return "Other";
				case "Rolled Roofing": return "Composition - Roll Roofing";
				case "Rubber": return "Rubber";
				case "Other": return "Other";
				default: return "Other";
			}
		}

		private string GetConstruction(string Submitted)
		{
			// Groups wall constructions into the site's classes. Hardiplank is its own class only
			// for FL HO-3, and veneers count as frame for FL dwelling fire. Mixed constructions
			// recurse on their frame or masonry part, so "Masonry 75% - Frame 25%" with a masonry
			// part of "Solid Brick" gives Masonry. Unknown values give Masonry.
			switch (Submitted)
			{
				case "Concrete Block":
				case "Concrete Block - Stucco":
				case "Solid Brick":
				case "Solid Stone": return "Masonry";
				case "Frame":
				case "Frame - Stucco":
				case "Aluminum Siding":
				case "Vinyl Siding":
				case "Wood Siding": return "Frame";
				case "Hardiplank Siding":
					if (ho.State == "FL" && ho.FormType.Contains("HO-3"))
						return "Hardiplank Siding";
					return "Frame";
				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					if (ho.State == "FL" && ho.FormType.Contains("DP"))
						return "Frame";
					return "Masonry Veneer";
				case "Logs":
				case "Asbestos": return "Frame";
				case "Superior": return "Superior";
				case "Masonry 50% - Frame 50%":
				case "Masonry 67% - Frame 33%": return GetConstruction(ho.FrameConstruction);
				case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
				default: return "Masonry";
			}
		}

		private string GetFoundationType(string Submitted)
		{
			// Slabs, basements and crawl spaces all give Closed or Slab, as do unknown values.
			switch (Submitted)
			{
				case "Slab":
				case "Basement":
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)": return "Closed or Slab";
				case "Open Foundation": return "Open";
				case "Piers (elevated)": return "Piers and Post";
				default: return "Closed or Slab";
			}
		}

		private string GetExteriorWall(string Submitted)
		{
			// Maps the construction to an exterior finish; plain block, frame and similar walls
			// report the finish as included in the wall. Mixed constructions recurse the same way
			// as in GetConstruction.
			switch (Submitted)
			{
				case "Concrete Block":
				case "Frame":
				case "Superior":
				case "Frame - Stucco":
				case "Asbestos": return "None - Included In Ext. Wall Construction";
				case "Concrete Block - Stucco": return "Concrete Block - Decorative";
				case "Solid Brick": return "Brick - Solid";
				case "Solid Stone": return "Solid Stone";
				case "Aluminum Siding": return "Siding - Alum. or Metal";
				case "Vinyl Siding": return "Siding - Vinyl";
				case "Wood Siding": return "Wood Shingle/Shake";
				case "Hardiplank Siding": return "Siding - Hardboard/Masonite";
				case "Masonry Veneer": return "Masonry Stucco";
				case "Brick Veneer": return "Brick Veneer";
				case "Stone Veneer": return "Stone Veneer (Manufactured)";
				case "Logs": return "Siding - Log";
				case "Masonry 50% - Frame 50%":
				case "Masonry 67% - Frame 33%": return GetExteriorWall(ho.FrameConstruction);
				case "Masonry 75% - Frame 25%": return GetExteriorWall(ho.MasonryConstruction);
				default: return "None - Included In Ext. Wall Construction";
			}
		}

		private string GetHydrantDistance(string Submitted)
		{
			// Unknown distances give 1000 feet or less.
			switch (Submitted)
			{
				case "Within 1000 Feet": return "1000 Feet or Less";
				case "More than 1000 Feet": return "More than 1000 Feet";
				default: return "1000 Feet or Less";
			}
		}

		private string GetUsage(string Submitted)
		{
			// Rentals and unknown usage count as Primary; secondary and seasonal share one option.
			switch (Submitted)
			{
				case "Primary": return "Primary";
				case "Secondary":
				case "Seasonal": return "Secondary/Seasonal";
				case "Rental": return "Primary";
				default: return "Primary";
			}
		}

		private string GetStories(string Submitted)
		{
			// 3 and 4 stories both give 3 Stories; unknown values give 1 Story.
			switch (Submitted)
			{
				case "1": return "1 Story";
				case "1.5": return "1.5 Stories";
				case "2": return "2 Stories";
				case "2.5": return "2.5 Stories";
				case "3":
				case "4": return "3 Stories";
				case "Bi-Level": return "Bi-Level (Raised Ranch)";
				case "Tri-Level": return "Tri-Level";
				default: return "1 Story";
			}
		}

		private string GetOccupancy(string Submitted)
		{
			// Rentals are owner-occupied on HO-3 but tenant-occupied on other forms; everything
			// else is Owner.
			switch (Submitted)
			{
				case "Primary": return "Owner";
				case "Secondary": return "Owner";
				case "Seasonal": return "Owner";
				case "Rental":
					if (ho.FormType.Contains("HO-3"))
						return "Owner";
					return "Tenant";
				default: return "Owner";
			}
		}

		private string GetYearsAtAddress(string lastMonth, string lastYear)
		{
			if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear))
				return "3 or more years";
			try
			{
				int startMonth = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
				int startYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
				int currentMonth = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
				int currentYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));
				int monthsAtAddress = (currentYear - startYear) * 12 + (currentMonth - startMonth);
				if (monthsAtAddress > 24)
					return "3 or more years";
				return "2 or less years";
			}
			catch
			{
				return "3 or more years";
			}
		}

		private string GetStructureType(string Submitted)
		{
			// Townhouses and rowhouses share one label and condos keep theirs; every other
			// structure, multi-family and mobile homes included, is a Residential Dwelling.
			switch (Submitted)
			{
				case "Single Family": return "Residential Dwelling";
				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)": return "Townhouse / Rowhouse";
				case "Duplex":
				case "Triplex":
				case "Quadplex": return "Residential Dwelling";
				case "Condo": return "Condo";
				case "Apartment":
				case "Mobile Home":
				default: return "Residential Dwelling";
			}
		}

		private string GetPriorLiability(string Submitted)
		{
			// Limits from $200,000 to $500,000 give $300,000; everything else gives $100,000.
			switch (Submitted)
			{
				case "$100,000": return "$100,000";
				case "$200,000":
				case "$300,000":
				case "$400,000":
				case "$500,000": return "$300,000";
				case "First Time Home Buyer":
				case "No Prior Liability Limit":
				default: return "$100,000";
			}
		}

		private string GetFormType(string Submitted)
		{
			// Turns the long form labels into short codes; any other text is returned unchanged,
			// so checks against a short code will not match it.
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy": return "HO-3";
				case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO-4";
				case "HO-5: Comprehensive Home Owners Policy": return "HO-5";
				case "HO-6: Condo Owners Policy": return "HO-6";
				case "DP-3 Dwelling Fire/Renters": return "DP-3";
				default: return Submitted;
			}
		}

		private string GetClientAge(string Submitted)
		{
			// Buckets the age by upper bounds: 26 or under gives "00 - 26", 52 gives "52 - 57",
			// and anything over 76 gives "77 +".
			int age = CF.GetYearsDifferenceFromDate(Submitted, false, false);
			if (age <= 26) return "00 - 26";
			if (age <= 31) return "27 - 31";
			if (age <= 45) return "32 - 45";
			if (age <= 51) return "46 - 51";
			if (age <= 57) return "52 - 57";
			if (age <= 66) return "58 - 66";
			if (age <= 70) return "67 - 70";
			if (age <= 76) return "71 - 76";
			return "77 +";
		}

		private string GetBillTo(string Submitted)
		{
			// Unknown billing choices give Insured Pay Plan.
			switch (Submitted)
			{
				case "Mortgage Billed": return "Mortgage Billed";
				case "Insured Pay Plan": return "Insured Pay Plan";
				case "Insured Full Pay": return "Insured Full Pay";
				default: return "Insured Pay Plan";
			}
		}

		private string GetMaritalStatus(string Submitted)
		{
			// Single and widowed share "Single " with its trailing space; unknown statuses give
			// "No".
			switch (Submitted)
			{
				case "Single":
				case "Widowed": return "Single ";
				case "Married": return "Married";
				case "Divorced": return "Divorced";
				case "Separated": return "Separated";
				default: return "No";
			}
		}
	}
}
