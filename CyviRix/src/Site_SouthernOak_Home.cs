/*
 * Drives a browser session on a carrier's quoting site: choosing the site address, logging in
 * through several kinds of multi-factor prompt, opening an existing policy, and working out which
 * page is on screen. OpenWebsite sets up the info box, browser and site, fills the login, and then
 * either hands the user a manual login or opens a policy by URL or by ID. ScanForPage attaches to
 * the site window and handles an already-open session on the first pass. It then matches the
 * page's elements to a handler, which returns an empty string to go on or a short failure text
 * such as "NoPage". Flags such as firstRun, siteMaxed, newPageMaximized, LoginVisited and the
 * page-visited fields carry state from one scan to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
	public sealed partial class Site_SouthernOak_Home : Automation.WebSitePropertyCarrier, IDisposable
	{
		/// <summary>
		/// Login-path flags: goDaddy is read in OpenWebsite after FillLogin, and stagingEnv is set
		/// in GetCreateSiteURL and picks the staging address.
		/// </summary>
		private bool goDaddy;
		private bool microsoftEntra;
		private bool microsoftRegular;
		private bool microsoftOTC;
		private bool okta;
		private bool beyondIdentity;
		private bool microsoftFingerprint;
		private bool stagingEnv;
		/// <summary>
		/// Per-page visited flags; ScanForPage checks QuickQuoteVisited, NewRiskVisited and
		/// SelectFormTypeVisited so that a page is not dispatched again once it has been handled.
		/// </summary>
		private bool HomeVisited;
		private bool WorkbenchVisited;
		private bool QuickQuoteVisited;
		private bool ApplicantVisited;
		private bool CoveragesVisited;
		private bool AgentSelectVisited;
		private bool ApplicantDataQuickVisited;
		/// <summary>
		/// Quote answers are held as strings, so empty or whitespace means no answer is set.
		/// </summary>
		private string passwordId;
		private string agent;
		private string addressSame;
		private string formType;
		private string formSpan;
		private string plumbingMaterial;
		private string foundation;
		private string constructionType;
		private string fireHydrantDistance;
		private string fireStationDistance;
		private string personalPropertyReplacementCost;
		private string coverageE;
		private string coverageF;
		private string AOPDeductible;
		private string hurricaneDeductible;
		private string maritalStatus;
		private string mailingState;
		private string coApplicant;
		private string coApplicantName;
		private string coApplicantMaritalStatus;
		private string animalLiability;
		private string sinkHole;
		private string screenedCoverage;
		private string rental;
		private bool RatingBasicVisited;
		private string homeUsage;
		private string homeOccupancy;
		private string structureType;
		private string numberOfFamilies;
		private string cityLimits;
		private string roofMaterial;
		private bool RatingWLMVisited;
		private string roofShape;
		private string roofCovering;
		private string roofWallConnection;
		private string secondaryWaterResistance;
		private string roofDeckAttachment;
		private string openingProtection;
		private string fireAlarm;
		private string burglarAlarm;
		private string sprinklers;
		private string cellPhone;
		private string homePhone;
		private string workPhone;
		private bool EligibilityVisited;
		private string stories;
		private string heatSource;
		private string businessOnPremises;
		private string employees;
		private string declinedCoverage;
		private string bankruptcy;
		private string moreThan5Acres;
		private string exoticAnimals;
		private string codeViolations;
		private string underConstruction;
		private string forSale;
		private string nearCommercial;
		private string trampoline;
		private string converted;
		private string coverageA;
		private bool supplementalVisited;
		private string numberOccupied;
		private string daycare;
		private string poolType;
		private string coverageC;
		private string heatingYear;
		private string plumbingYear;
		private string anyUpdates;
		private string coverageL;
		private string coverageM;
		private string marketValue;
		private string waterBackup;
		private string fullOfWater;
		private string poolFence;
		private string poolDivingboardSlide;
		/// <summary>
		/// Set the first time a live window is found, so ScanForPage maximizes and raises the
		/// browser only once per instance.
		/// </summary>
		private bool siteMaxed;
		private string terrain;
		private string windDesign;
		private string windSpeed;
		private string ordinanceOrLaw;
		private string emailAddress;
		private string fungusMold;
		private string coverageBPct;
		private short yearBuilt;
		private string policyEffectiveDate;
		private string EIFS;
		private string felony;
		private string lawsuit;
		private string lossesInLast3Years;
		private string controlId;
		private string iDTheft;
		private string floor;
		private string theQuote;
		private string roofYear;
		private bool runWithPackage;
		private string package;
		private string baseDesc;
		private string protectionClass;
		private string occupation;
		private string coAppOccupation;
		private bool onePackageOnly;
		private bool QuickComparisonVisited;
		private string tidalWater;
		private List<QRFrontDoor.Claim> claimsList;
		private string coverageB;
		private string unitsInBuilding;
		private bool GeoCodingVisited;
		private string lossAssessment;
		private bool windOnly;
		private bool closed;
		private string unitsInFirewall;
		private string personalInjury;
		private string newQuote;
		private string electricalYear;
		private string secondaryHeatSource;
		private Flood flood;
		private string floodDeductible;
		private string floodzone;
		private string barrierIsland;
		private string basement;
		private string floodLoss;
		private string elevationCertificate;
		private string elevationDifference;
		private string contentsCoverage;
		private string buildingCoverage;
		/// <summary>
		/// Start time for the wait loop in OpenPolicy; the MFA handlers use their own local timers
		/// instead.
		/// </summary>
		private DateTime dtNow;
		private string approvedParkOrSubdivision;
		private MobileHome mh;
		/// <summary>
		/// Set once a quote2issue or q2i page has been maximized, so later scans of those pages do
		/// not resize the window again.
		/// </summary>
		private bool newPageMaximized;
		private bool PremierQuickQuotePageVisited;
		private bool PremierGeoPageVisited;
		private bool PremierBasicCoveragesVisited;
		private string coverageCPct;
		private bool PremierOptionalCoveragesVisited;
		private string waterDamage;
		private string assumedCreditScore;
		private string covBPct;
		private string increasedReplacementCost;
		private bool PremierBasicInformationPageVisited;
		private string monthsOccupied;
		private string accreditedBuilder;
		private string securedCommunity;
		private string activeFloodPolicy;
		private bool PremierWLMPageVisited;
		private bool PremierApplicationPageVisited;
		private string circuitBreaker;
		private string canceledNonRenwed;
		private string vacant;
		private string woodShingle;
		private string overWater;
		private string smoker;
		private string roomers;
		private bool PremierApplicantPageVisited;
		private string lossesInLast5Years;
		private bool fillApplication;
		/// <summary>
		/// Root address that ScanForPage joins with "/quote2issue" and "/q2i" to find the site
		/// window.
		/// </summary>
		private string baseUrl;
		private double[] SiteAOP;
		private double[] SiteHurr;
		private int coverageAInt;
		private bool NewRiskVisited;
		private bool SelectFormTypeVisited;
		private string paStartDate;
		private string lengthOfLease;
		private bool zeroQuoteCreated;
		private bool MissingInformationVisited;

		/// <summary>
		/// Used in user messages, in the credential re-check in LoginPage and in the already-open
		/// prompt.
		/// </summary>
		public override string CarrierName { get; } = "Southern Oak";

		/// <summary>
		/// Fixed identifier for this carrier; it must stay constant for the carrier to be
		/// recognized.
		/// </summary>
		public override Guid Carrier_Id { get; } = new Guid("a0fecd27-33b1-11ea-b9f6-000d3a7ae61a");
		/// <summary>
		/// The staging address is used only when the agency's QR id matches the listed company ids
		/// and the login username is one of the two listed test accounts; stagingEnv then stays
		/// true for the life of the instance.
		/// </summary>
		protected override String GetCreateSiteURL()
		{
			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) && (CLI?.Username == "tester@agency.example" || CLI?.Username == "qa.user@agency.example")) stagingEnv = true;
			if (stagingEnv) return "https://ueu116.duckcreekondemand.com/Policy/express.aspx";
			return "https://uep141.duckcreekondemand.com/Policy/express.aspx";
        }

		public Site_SouthernOak_Home(FormBelmeRo belmeRo, Client C, HO H, Boolean HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
		{
		}

		/// <summary>
		/// Opens a policy from a direct link only once the logged-in home page is showing.
		/// </summary>
		protected override void OpenPolicyURL(Uri uri)
		{
			CheckForOpenPolicyMFA();
			// A second MFA check covers a prompt that appears after the first one is finished;
			// without the "Quotes" link the URL is never opened.
			if (!browser.LinkByTextExists("Quotes")) CheckForOpenPolicyMFA();
			if (browser.LinkByTextExists("Quotes")) base.OpenPolicyURL(uri);
		}

		/// <summary>
		/// Opens a policy by searching for its ID from the Agent Workbench.
		/// </summary>
		protected override void OpenPolicy(String PolicyID)
		{
			CheckForOpenPolicyMFA();
			// Strips padding zeros so the search box gets a short ID. Order matters:
			// "HO-0000123-00" becomes "HO123-00" after "-0000" and then "HO123" after "-00". If
			// "-00" ran first, the "-0000" part would be left as "HO00123".
			PolicyID = PolicyID.Replace("000000", "").Replace("-0000", "").Replace("-00", "");
			dtNow = DateTime.Now;
			while (!browser.SpanByTextExists("Workbench") && CF.ElapsedTime(dtNow) < 15) CF.WaitUsingTicks();
			infoBox.Update(browser.SafehWnd(), "Clicked Workbench", LogFileName);

			// A "NoPage" result means the browser is gone, so the method stops before trying to
			// attach.
			if (browser.SpanByTextClick("Workbench", "Highlight", "NoRegEx", "NoWait") == "NoPage") return;
			CF.WaitUsingTicks(2);
			// The Workbench opens under its own title, so the automation reattaches to that page
			// before typing the ID.
			browser.AttachToPageByTitle("Agent Workbench", 15, false);
			if (browser.Exists)
			{
				CF.WaitUsingTicks(2);
				browser.WaitForComplete();
				CF.WaitUsingTicks();
				infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
				// DispatchChange fires the change event so the page registers the typed value.
				if (browser.TextBoxByIdSetValue("dtSearchInput", PolicyID, "DispatchChange") == "NoPage") return;
				try
				{
					// The search is submitted with Enter only for the Chrome automation; for other
					// browsers the ID is just filled in. Selenium errors are swallowed, so a
					// failed submit leaves the ID in the box.
					if (browser is Automation.AutomateChrome chrome)
					{
						chrome.FindElementByXPath("//input[@id=\"dtSearchInput\"]").SendKeys(OpenQA.Selenium.Keys.Enter);
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Entry point for opening the site. Setting leaveSiteOpen keeps the window open after the
		/// run, and CLI must be set before CreateSite because GetCreateSiteURL reads its username.
		/// </summary>
		public override void OpenWebsite(QRFrontDoor.CarrierLoginInfo carrierLoginInfo, String PolicyID = "", Uri uri = null)
		{
			leaveSiteOpen = true;
			CreateInfoBox();
			CLI = carrierLoginInfo;

			// Franchise users of a non-enterprise agency have the direct link dropped here, and
			// the login branch below returns before FillLogin for them.
			if(uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;
			ClearLogFile();
			SetBrowserSettings();
			CreateSite();
			if (LoginsAreEmpty())
			{
				// When no logins exist, the message is shown in the info box for a moment and
				// nothing else is attempted.
				infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
				CF.WaitUsingTicks(5);
			}
			else
			{
				if(CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
					return;
                }
				FillLogin();
				// For GoDaddy logins the automated browser cannot sign in. The same target, either
				// the given link or the site address, is opened in a private window of the default
				// browser, and the automated window is closed after a short wait.
				if (goDaddy)
				{
					infoBox.Update(browser.SafehWnd(), "GoDaddy detected, manual login required.", LogFileName, true);
					string url = GetCreateSiteURL();
					if (!string.IsNullOrWhiteSpace(uri?.ToString())) url = uri?.ToString();
					OpenDefaultBrowser.TryOpenIncognito(url);
					CF.WaitUsingTicks(10);
					browser.Close();
				}
				else
				{
					// A direct link takes priority over a policy ID, and cookies are saved only on
					// this automated path.
					if (uri != null)
					{
						OpenPolicyURL(uri);
					}
					else if(!string.IsNullOrWhiteSpace(PolicyID))
					{
						OpenPolicy(PolicyID);
					}
					SaveSiteCookies();
				}
			}
		}

		/// <summary>
		/// Returns the handler for the current page, CreateSite when there is no window on the
		/// first pass, or null when nothing matches. pageFound records whether a page was
		/// recognized.
		/// </summary>
		protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
		{
			pageFound = false;
			// Tries the quote2issue window first, then q2i, then any page under baseUrl, so the
			// most specific quoting window is picked when several are open.
			browser.AttachToPageByURL(baseUrl + "/quote2issue", AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL(baseUrl + "/q2i", AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength);
			if (browser.Exists)
			{
				try
                {
					if ((browser.GETURL().Contains(baseUrl + "/quote2issue-webui/") || browser.GETURL().Contains(baseUrl + "/q2i")) && !newPageMaximized)
					{
						browser.Maximize();
						browser.BringToFront();
						newPageMaximized = true;
					}
                }
				catch { }
			}
			// On the first pass an existing window is closed in HandsFree mode. Otherwise the user
			// chooses whether to reuse it; answering No closes it, so the "no window" branch below
			// then recreates the site.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
						browser.Close();
						CF.WaitUsingTicks(2);
						infoBox.Update(browser.SafehWnd(), "", LogFileName);
					}
				}
			}
			if (!browser.Exists)
			{
				// firstRun is cleared so that later scans with no window return null instead of
				// creating the site again.
				if (firstRun)
				{
					firstRun = false;
					pageFound = true;
					return new Automation.WebSiteCarrier.PageCallback(CreateSite);
				}
				else
				{
					pageFound = false;
					return null;
				}
			}
			else
			{
				//Max out browser window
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
						// ignored
					}
				}

				pageFound = true;
				firstRun = false;
                // A DNS error page in Internet Explorer is routed to its own handler before any
                // site check.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
                else if (browser.TextBoxByIdExists("log"))
                {
                    return LoginPage;
                }
                else
                {
                    // In HandsFree mode with no login done yet, the code logs out to force a fresh
                    // login. If the login box still does not appear, a zero quote is recorded and
                    // the run ends.
                    if(!LoginVisited && handsFree)
                    {
						browser.LinkByIdClick("logoutlink");
						CF.WaitUsingTicks();
						if(!browser.TextBoxByIdExists("log"))
                        {
							CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
							browser.Close();
							return null;
                        }
                    }
					// The order of checks is the dispatch priority: MFA prompts first, then the
					// home and workbench pages, then the quote pages. Pages that share elements
					// rely on the earlier, more specific test winning; for example, the "Basic"
					// span is checked only after "Basic Coverages".
					if (browser.LinkByIdExists("signInAnotherWay")) return MicrosoftRegularMFAPage;
					else if (browser.TextBoxByIdExists("idTxtBx_OTC_Password")) return MicrosoftOTCMFAPage;
					else if (browser.ElementByTagAndAttributeValueExists("a", "aria-label", "Select to enter a code from the Okta Verify app.")) return OktaMFAPage;
					else if (browser.DivByIdExists("launch-option-qr-code")) return BeyondIdentityMFAPage;
                    else if (browser.SpanByTextExists("Workbench")) return Home;
                    else if (browser.SelectListByIdExists("headerForm:polFormDropDown")) return Workbench;
                    else if (browser.ButtonByTextExists(" ESTIMATE CREDIT FOR A QUICK QUOTE ", "UseRegex")) return ApplicantDataQuick;
					else if (browser.DivByClassExists("capacity-message", "UseRegex")) return ErrorPage;
					else if (browser.TextBoxByAttributeExists("placeholder", "Year Built")) return EnterMissingInformation;
					else if (browser.RadioButtonByNameExists("agentId")) return AgentSelect;
					else if (browser.ButtonByTextExists("New Risk") && !NewRiskVisited) return NewRisk;
					else if ((browser.ButtonByIdExists("ddSelectLOB") || browser.ButtonByIdExists("ddSelectState")) && !SelectFormTypeVisited) return SelectFormType;
                    else if (browser.LinkByIdExists("q2iForm:start")) return QuickComparison;
                    else if (browser.DivByIdExists("q2iForm:tabManager_body", "UseRegEx")) return Comparison;
                    else if (browser.SelectListByIdExists("q2iForm:genConstrTypeCombo")) return QuickQuote;
                    else if (browser.ElementByTagAndTextExists("Legend", "Quick Quote Information") && !QuickQuoteVisited)
					{
						browser.DivByIdClick("q2iForm:j_id31", "Highlight", "RealClick");
						CF.WaitUsingTicks();
						return QuickQuote;
					}
					else if (browser.DivByClassExists("selectAgent", "NoRegEx")) return PremierSelectAgentPrompt;
                    else if (browser.SpanByTextExists("Quick Quote Information")) return PremierQuickQuotePage;
					else if (browser.TextBoxByIdExists("q2iForm:general_applicant-content_strEMailAddress")) return Applicant;
					else if (browser.TextBoxByIdExists("q2iForm:general_geo-content_intTerritory")) return GeoCoding;
                    else if (browser.SpanByTextExists("Geocode Applied Information")) return PremierGeoPage;
                    else if (browser.SelectListByIdExists("q2iForm:general_general-tab-content_strDedAOP") || 
						browser.SelectListByIdExists("q2iForm:covAOPCombo") || 
						browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strDedAOP", LogFileName) || 
						browser.SelectListByIdExists("q2iForm:coverage_coverage-tab-content_strWindHail")) return Coverages;
					else if (browser.SpanByTextExists("Basic Coverages")) return PremierBasicCoverages;
					else if (browser.SpanByTextExists("Optional Coverage")) return PremierOptionalCoveragesPage;
					else if (browser.SelectListByIdExists("q2iForm:rating_rating-tab-content_strUsageType")) return RatingBasic;
                    else if (browser.SpanByTextExists("Basic")) return PremierBasicInformationPage;
					else if (browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_strRoofShape") || browser.SelectListByIdExists("q2iForm:rating_wlm-tab-content_locatedWithinCombo")) return RatingWLM;
                    else if (browser.SpanByTextExists("Wind Loss Mitigation")) return PremierWLMPage;
					else if (browser.TextBoxByIdExists("q2iForm:eligibility_application-content_strPriorCarrier")) return Eligibility;
                    else if (browser.DivByIdExists("Application_", "UseRegEx")) return PremierApplicationPage;
					else if (browser.SelectListByIdExists("q2iForm:eligibility_sup-application-content_unrelatedOccupants")) return Supplemental;
                    else if (browser.DivByIdExists("Applicant Information_", "UseRegEx")) return PremierApplicantPage;
					else return null;
				}
			}
		}

		/// <summary>
		/// Picks the agent from the prompt's list: if there is exactly one entry, that one is used.
		/// If no agent is set or it is not in the list, HandsFree mode takes the first entry and
		/// notes it in pqMessages. The list item is then matched as a regex on the digits of the
		/// chosen name, and OK is clicked.
		/// </summary>
		private string PremierSelectAgentPrompt()
		{
			infoBox.Update(browser.SafehWnd(), "Select Agent Prompt", LogFileName);
			List<string> agents = new List<string>();

			if (agents.Count == 1)
			{
				agent = agents[0];
			}
			else if (string.IsNullOrWhiteSpace(agent) || !agents.Contains(agent))
			{
				if (handsFree)
				{
					agent = agents[0];
					pqMessages += "Agent set to " + agent + " for quote" + Environment.NewLine;
				}
			}
			infoBox.Update(browser.SafehWnd(), "Setting Agent", LogFileName);
			if (browser.ListItemByTextClick(CF.GetNumbersOnly(agents.Contains(agent) ? agent : agents[0]), "UseRegEx") == "NoPage") return "Closed Unexpectedly";
			infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
			if (browser.ButtonByTextClick("OK") == "NoPage") return "Closed Unexpectedly";
			return "";
		}

		/// <summary>
		/// Generic handler that only shows a loading message and waits for the page to finish.
		/// </summary>
		private string Template()
		{
			infoBox.Update(browser.SafehWnd(), "", LogFileName);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

			CF.WaitUsingTicks();
			browser.WaitForComplete();
			return "";
		}

		/// <summary>
		/// Waits while the alternate sign-in link is shown, for up to 300 by CF.ElapsedTime, or
		/// until the user cancels or skips to the next site; the user completes the prompt by hand.
		/// </summary>
		private string MicrosoftRegularMFAPage()
		{
			infoBox.Update(browser.SafehWnd(), "Microsoft MFA Page", LogFileName);

			DateTime dtNow = DateTime.Now;
			infoBox.Update(browser.SafehWnd(), "Please enter your Microsoft Authenticator Code.", LogFileName, true);
			while (browser.LinkByIdExists("signInAnotherWay") && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks();


			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			CF.WaitUsingTicks();
			browser.WaitForComplete();
			return "";
		}

		/// <summary>
		/// Same wait pattern as the other MFA handlers, keyed on the one-time-code box
		/// disappearing.
		/// </summary>
		private string MicrosoftOTCMFAPage()
		{
			infoBox.Update(browser.SafehWnd(), "Microsoft OTC MFA Page", LogFileName);

			DateTime dtNow = DateTime.Now;
            infoBox.Update(browser.SafehWnd(), "Please enter your One Time Code and click sign in.", LogFileName, true);
            while (browser.TextBoxByIdExists("idTxtBx_OTC_Password") && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks();

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            CF.WaitUsingTicks();
            browser.WaitForComplete();
            return "";
        }

		/// <summary>
		/// Clicks Verify, then in Chrome waits up to three seconds for the enter-code link and
		/// gives it the id "qrVerify" so LinkByIdExists can track it. If the link never appears,
		/// the wait is logged and the id checks below simply find nothing.
		/// </summary>
		private string OktaMFAPage()
		{
            infoBox.Update(browser.SafehWnd(), "Okta MFA Page", LogFileName);
			if (browser.ButtonByValueClick("Verify", "Highlight", "NoRegEx") == "NoPage") return "NoPage";

			string oktaVerify = "qrVerify";
			if (browser is Automation.AutomateChrome chrome) {
				string xpath = XPathBuilder.Create("Select to enter a code from the Okta Verify app.", LogFileName, "a", "aria-label", 0, false, false);
				OpenQA.Selenium.Support.UI.WebDriverWait wait = new OpenQA.Selenium.Support.UI.WebDriverWait(chrome._driver, TimeSpan.FromSeconds(3));
				OpenQA.Selenium.IWebElement element = null;
				try
				{
					element = wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(OpenQA.Selenium.By.XPath(xpath)));
				}
				catch (Exception ex)
				{
					Logging.writeLog("Issue while waiting for enter code button " + ex.Message, LogFileName);
				}
				if(element != null) chrome.SetAttribute(element, "id", oktaVerify);
			}

            // One timer covers all the waits below, so the code-delivery, code-entry and push
            // waits share a single 300 limit rather than getting 300 each.
            DateTime dtNow = DateTime.Now;
            // In HandsFree mode no user can respond, so the prompts are skipped and the handler
            // just waits for the page to load.
            if (!handsFree)
            {
                if (browser.LinkByIdExists(oktaVerify))
                {
                    infoBox.Update(browser.SafehWnd(), "Please select code delivery", LogFileName, true);
                    while (browser.LinkByIdExists(oktaVerify) && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks();
                }

                // The code box is checked first; the push wait runs only when that box is not
                // visible.
                string oktacode = "input83";
                if (browser.TextBoxByIdIsVisible(oktacode))
                {
                    infoBox.Update(browser.SafehWnd(), "Please enter your Okta Code", LogFileName, true);
                    while (browser.TextBoxByIdIsVisible(oktacode) && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks();
                }
                else
                {
                    string oktaPush = "Push notification sent";
                    if (browser.LinkByTextExists(oktaPush))
                    {
                        infoBox.Update(browser.SafehWnd(), "Please accept the Okta push notification", LogFileName, true);
                        while (browser.LinkByTextExists(oktaPush) && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks();
                    }
                }
                CF.WaitUsingTicks(3);
                // A "Stay signed in" prompt that follows the MFA step is accepted with its button,
                // and a closed browser stops the handler.
                if(browser.DivByTextExists("Stay signed in", "UseRegEx"))
                {
                    if (browser.ButtonByIdClick("idSIButton9", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete();
                }
            }
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			CF.WaitUsingTicks();
			browser.WaitForComplete();
			return "";
		}

		/// <summary>
		/// Waits for the QR-code panel to go away, meaning the user has finished signing in on
		/// another device, or for the 300 limit, cancel or next site.
		/// </summary>
		private string BeyondIdentityMFAPage()
		{
			infoBox.Update(browser.SafehWnd(), "Beyond Identity MFA Page", LogFileName);

			DateTime dtNow = DateTime.Now;
			infoBox.Update(browser.SafehWnd(), "Please scan the Beyond Identity QRCode to complete login", LogFileName, true);
			while (browser.DivByIdExists("launch-option-qr-code") && CF.ElapsedTime(dtNow) < 300 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks();

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			CF.WaitUsingTicks();
			browser.WaitForComplete();
			return "";
		}

		/// <summary>
		/// The login is filled only on the first visit, so later scans of the login page do not
		/// overwrite what the user typed.
		/// </summary>
		protected override String LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

			if (!LoginVisited)
			{
				LoginVisited = true;

				FillLogin();

			}
            bool loginAlertSent = false;
            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName);
            // Stays on the login page until the login box goes away, watching the error message
            // for "Incorrect".
            while (browser.TextBoxByIdExists("log") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks();
                string errorMessage = browser.DivByIdGetText("focustech-auth-login-msg");
                if (!string.IsNullOrWhiteSpace(errorMessage) && errorMessage.Contains("Incorrect"))
                {
                    // HandsFree runs record a zero quote, mark the result invalid and close the
                    // browser instead of waiting for corrected credentials.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // The alert is raised once per visit. Credentials are fetched again for
                        // this carrier and the home state, and the form is refilled only if the
                        // username or password actually changed, so an unchanged login is not
                        // submitted again.
                        if (!loginAlertSent)
                        {
                            loginAlertSent = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            //Check for logins again
                            var old = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();

                            bool needsFill = false;
                            if (old.Username != CLI.Username || old.Password != CLI.Password) needsFill = true;

                            if (needsFill) FillLogin();
                            CF.WaitUsingTicks();
                        }
                    }
                }
            }

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

			return "";
		}
	}
}
