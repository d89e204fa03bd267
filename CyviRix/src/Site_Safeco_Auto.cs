/*
 * Drives a browser through the carrier's online auto-quote flow for one lead, filling each page
 * from the client, household, policy, driver and vehicle records given to the constructor.
 * CarrierSpecificTranslator maps the lead's answers into the carrier's option wording and element
 * ids and stores them in fields that the page methods read later. ScanForPage attaches to the
 * carrier window, identifies the current page by distinctive element ids, titles or texts, and
 * returns the matching page method as a PageCallback. Most page methods fill their page once,
 * guarded by a Visited flag. They then click Continue in hands-free mode or prompt the user, and
 * wait until the page's marker element disappears or quoting is cancelled or moved to the next
 * site. PremiumPage reads the total premium and records it as the quote.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp.Serialization;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Automation;
using DayOf = System.DayOfWeek;

namespace CyviRix
{
	/// <summary>
	/// Most page methods guard their filling with a Visited flag that this class only ever sets to
	/// true, so those pages are filled once per instance and later visits skip the filling.
	/// </summary>
	public sealed class Site_Safeco_Auto : WebSiteAutoCarrier
	{
		/// <summary>
		/// Carrier display name, shown in the already-open prompt and status text and passed to
		/// LoginCheck.CheckForCredentials when the login page rechecks credentials.
		/// </summary>
		public override string CarrierName { get { return "Safeco"; } }
		/// <summary>
		/// Builds a new Guid from the literal on every read; the value keys the saved carrier
		/// defaults and the multi-factor pass-through request.
		/// </summary>
		public override Guid Carrier_Id { get { return new Guid("a0fee020-33b1-11ea-b9f6-000d3a7ae61a"); } }
		/// <summary>
		/// Returns an alternate site address only when the QR id and login-username checks in the
		/// condition hold; every other case uses the base class address.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
			if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR143034929229")) && CLI.Username == "sample_agent_a"
				|| CLI.Username == "sample_agent_b" || CLI.Username == "sample_agent_c")
				return "https://safesite.qa.safeco.com/";
			else
				return base.GetCreateSiteURL();
		}

		/// <summary>
		/// Passes the lead data straight to the base class and does no setup of its own; defaults
		/// and mapped values are filled later by GetDefaults and CarrierSpecificTranslator.
		/// </summary>
		public Site_Safeco_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<CyviRix.Driver> D, List<CyviRix.Auto> A,
			bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome)
			: base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)

		{ }


		/// <summary>
		/// Garage state copied from the auto policy in the translator; the login page upper-cases
		/// it when rechecking credentials, so it must be set before LoginPage meets an
		/// invalid-login message.
		/// </summary>
		string state;
		/// <summary>
		/// Rewritten by FillDriver for each driver: the literal "XX" when the driver is not
		/// licensed, otherwise the driver's license state, and it is selected on the site by option
		/// value.
		/// </summary>
		string licenseState;
		/// <summary>
		/// Holds the id of the yes or no paperless radio button chosen by GetPaperless, which
		/// UnderwritingPage clicks directly.
		/// </summary>
		string paperless;

		// HomePage QR Variables //
		bool siteMaxed;
		/// <summary>
		/// Set when the home page is first filled; ScanForPage also checks it, so the quote button
		/// alone no longer routes to HomePage afterwards.
		/// </summary>
		bool HomePageVisited;
		/// <summary>
		/// Agency choice from the agency default or the agency page; when it contains '/',
		/// AgencySelectPage keeps only the text after the first slash and clicks the matching table
		/// row.
		/// </summary>
		string agency;
		bool NewQuotePageVisited;
		bool PolicyPageVisited;
		/// <summary>
		/// Agent number used on the policy page and clicked as a link by ScanForPage; the login's
		/// AgencyId wins over the saved default, and the translator normalizes it to the dashed
		/// form.
		/// </summary>
		string agencyStat;
		/// <summary>
		/// Phone number split by CF.ParsePhoneNumber; it stays null when the client has no number,
		/// and PolicyPage fills the three phone boxes only when it has exactly three parts.
		/// </summary>
		string[] phone;
		/// <summary>
		/// Result of CF.GetValidEMail; PolicyPage skips the email box when it is blank.
		/// </summary>
		string emailAddress;
		/// <summary>
		/// Id of the radio button answering whether vehicles are garaged at the mailing address:
		/// the NN id when AutoPolicy reports multiple garage locations, else the NY id.
		/// </summary>
		string garageAddress;
		/// <summary>
		/// Count of driver incidents with a violation text dated within five years; PolicyPage
		/// answers the incidents question from it and ViolationsPage compares row numbers with it
		/// to decide when to add another incident row.
		/// </summary>
		int totalViolations = 0;

		// HouseholdPage QR Variables //
		bool HouseholdPageVisited;
		string addVehicleLinkText;
		/// <summary>
		/// Ten slots for household candidate rows: HouseholdPage sets slot 0 to -1, and slot i to i
		/// + 1 when candidate row i matched a lead driver or to -1 otherwise.
		/// </summary>
		int[] driverFound = new int[10];
		/// <summary>
		/// Five slots reset to -1 at the start of the vehicles page; the loop that adds vehicles
		/// skips any lead vehicle index found in them.
		/// </summary>
		int[] autoFound = new int[5];
		/// <summary>
		/// Primary driver's social security number as three parts of 3, 2 and 4 digits, filled by
		/// the translator only when decryption yields exactly nine digits.
		/// </summary>
		List<string> ssn = new List<string>();
		bool DriversPageVisited;
		bool GaragedLocationsPageVisited;
		/// <summary>
		/// Garage addresses from AutoPolicy.GetGarageLocations; FillAutoInfo reads it by lead
		/// vehicle index, and GaragedLocationsPage enters those whose first line differs from the
		/// mailing address.
		/// </summary>
		List<Address> garageList = new List<Address>();
		bool VehiclesPageVisited;
		/// <summary>
		/// Household members matched to lead drivers, in site candidate order; DriversPage fills
		/// these site slots first and treats its count as the number of lead drivers already
		/// placed.
		/// </summary>
		List<SafecoDriver> SafecoDriverList = new List<SafecoDriver>();
		/// <summary>
		/// Scratch instance replaced for each match on the household page before it is added to the
		/// matched list.
		/// </summary>
		SafecoDriver safecoDriver = new SafecoDriver();
		List<bool> safecoDriverList = new List<bool>();

		static List<string> packageList = new List<string>
		{
			"Essential",
			"Enhanced",
			"Superior",
			"Ultra"
		};
		/// <summary>
		/// States in which TelematicsPage sets an enrollment status for each driver; for a garage
		/// state not in this list it checks the mobile opt-out box instead.
		/// </summary>
		List<string> RightTrackStatesList = new List<string>
		{
			"AL",
			"AR",
			"AZ",
			"CO",
			"CT",
			"FL",
			"GA",
			"IA",
			"ID",
			"IL",
			"IN",
			"KS",
			"KY",
			"LA",
			"MA",
			"MD",
			"ME",
			"MI",
			"MN",
			"MO",
			"MS",
			"MT",
			"ND",
			"NE",
			"NH",
			"NJ",
			"NM",
			"NV",
			"OH",
			"OK",
			"OR",
			"PA",
			"RI",
			"SC",
			"SD",
			"TN",
			"TX",
			"UT",
			"VA",
			"VT",
			"WA",
			"WI",
			"WV",
			"WY"
		};
		bool SystemErrorPageVisited;
		bool TelematicsPageVisited;
		bool ViolationsPageVisited;
		bool UnderwritingPageVisited;
		bool StateAutoMigrationPageVisited;
		/// <summary>
		/// Carrier wording for the lead's current insurance status, from GetCurrentlyInsured;
		/// UnderwritingPage selects it only when the field still shows "&lt;Select&gt;".
		/// </summary>
		string currentlyInsured;
		/// <summary>
		/// Set on the underwriting page from the lead's expiration date, from the effective date in
		/// hands-free mode, or from the user's entry.
		/// </summary>
		string priorExpirationDate;
		/// <summary>
		/// Prior liability type wording; the translator fills exactly one of the split or combined
		/// prior limit fields that follow based on it, and neither for "No Liability".
		/// </summary>
		string liabilityType;
		string priorBILimit;
		string priorCSLimit;
		/// <summary>
		/// Months with the current carrier as a string, from GetMonthsInsured or "0"; typed into
		/// the prior policy duration box.
		/// </summary>
		string monthsWithCarrier;
		/// <summary>
		/// Mapped by the carrier service in the translator, then replaced on the underwriting page
		/// with the lead's raw carrier name or an option the user picks.
		/// </summary>
		string currentCarrier;
		/// <summary>
		/// Residence type wording from GetResidenceType, always one of that mapper's fixed labels.
		/// </summary>
		string residenceType;
		bool CoveragesPageVisited;
		/// <summary>
		/// Id of the policy term radio button chosen in the translator; CoveragesPage clicks it
		/// when it is not disabled.
		/// </summary>
		string policyTermControlID;

		/// <summary>
		/// Liability limits: the translator fills csl when the bodily injury choice contains "CSL"
		/// and bodilyInjury otherwise; property damage is always mapped but only entered on the
		/// split-limit path.
		/// </summary>
		string csl;
		string bodilyInjury;
		string propertyDamage;
		/// <summary>
		/// Uninsured motorist limits: umCsl is filled when both the UM and bodily injury choices
		/// contain "CSL", otherwise uninsuredMotorist holds the split UM value with a stacked or
		/// non-stacked suffix.
		/// </summary>
		string umCsl;
		string uninsuredMotorist;
		/// <summary>
		/// Medical payments and PIP options; CoveragesPage skips each one when it maps to an empty
		/// string.
		/// </summary>
		string medicalPayments;
		string pip;
		/// <summary>
		/// Coverage package from the package default; CoveragesPage picks one by state when it is
		/// still blank.
		/// </summary>
		string package = null;
		/// <summary>
		/// How the multi-factor code is sent: "Email", "Text Message" or blank; the manual path
		/// asks for it when blank and can save the answer as a default.
		/// </summary>
		string mfaDeliveryMethod = null;
		/// <summary>
		/// Towing value applied to every vehicle when not empty; the translator sets it to
		/// "Roadside" only when some vehicle has towing and none has EAP.
		/// </summary>
		string towingAllAutos;
		string effectiveDate;
		/// <summary>
		/// True when any lead vehicle has telematics; it picks the enrollment code and which
		/// per-driver loop the telematics page runs.
		/// </summary>
		bool telematics;
		string telematicsEnrollment;

		/// <summary>
		/// Count of household candidate rows that had a name box; DriversPage sets it to 1 when the
		/// household page was never filled.
		/// </summary>
		int driverCount;

#region Site Functions

		/// <summary>
		/// Opening a policy by id does nothing for this carrier.
		/// </summary>
		protected override void OpenPolicy(string PolicyID) { }

		/// <summary>
		/// Opens the policy address through the base class, then fills the login form when the
		/// address contains "aspire" in any letter case; a null uri yields null through the ?.
		/// chain and compares unequal to true, so it is skipped.
		/// </summary>
		protected override void OpenPolicyURL(Uri uri)
		{
			base.OpenPolicyURL(uri);
			if (uri?.ToString()?.ToLower()?.Contains("aspire") == true) FillLogin();
		}

		/// <summary>
		/// Loads the carrier defaults for agency, agent number, package and multi-factor method; a
		/// missing default leaves the field null, because FirstOrDefault returns null before
		/// ?.DefaultValue is read.
		/// </summary>
		protected override void GetDefaults()
		{
			agency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoAgency")?.DefaultValue;
			// A non-empty AgencyId on the login info overrides the saved agent number default.
			if (!string.IsNullOrEmpty(CLI?.AgencyId)) agencyStat = CLI.AgencyId;
			else agencyStat = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoAgencyStat")?.DefaultValue;
			package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoPackage")?.DefaultValue;
			mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoMFADeliveryMethod")?.DefaultValue;
		}

		// Translator
		protected override bool CarrierSpecificTranslator()
		{
			// Clears matches from any earlier translation, so DriversPage only sees drivers
			// matched by the next household page visit.
			SafecoDriverList = new List<SafecoDriver>();
			// The effective date is formatted through CF here, and PolicyPage types it unchanged.
			effectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
			state = autoPolicy.GarageState;
			paperless = GetPaperless(client.EPolicy);

			// Normalizes the agent number to a two-digit prefix, a dash and the rest: "123456"
			// becomes "12-3456", "12345" becomes "01-2345", and a six-character dashed value such
			// as "1-2345" gets a leading zero to become "01-2345"; other lengths are left
			// unchanged.
			if (!String.IsNullOrWhiteSpace(agencyStat))
			{
				if (agencyStat.Contains("-"))
				{
					if (agencyStat.Length == 6)
					{
						agencyStat = "0" + agencyStat;
					}
				}
				else
				{
					if (agencyStat.Length == 6)
					{
						agencyStat = agencyStat.Substring(0, 2) + "-" + agencyStat.Substring(2);
					}
					else if (agencyStat.Length == 5) { agencyStat = "0" + agencyStat.Substring(0, 1) + "-" + agencyStat.Substring(1); }
				}
			}
			// Reads the first lead driver, so translation requires at least one driver; the stored
			// SSN is decrypted and reduced to digits, e.g. "123-45-6789" yields parts "123", "45"
			// and "6789", while any other digit count adds nothing.
			string dsn = driversList[0].SSN;
			if (!string.IsNullOrWhiteSpace(dsn))
			{
				string dsn2 = Encryption.DecryptIt(driversList[0].SSN);
				dsn = CF.GetNumbersOnly(dsn2);
				if (dsn.Length == 9)
				{
					ssn.Add(dsn.Substring(0, 3));
					ssn.Add(dsn.Substring(3, 2));
					ssn.Add(dsn.Substring(5, 4));
				}
			}

			// Garage locations come from AutoPolicy; when it reports multiple locations the NN
			// radio id is chosen, otherwise the NY id.
			garageList = AutoPolicy.GetGarageLocations(autosList, client, ho);
			if (AutoPolicy.IsThereMultipleGarageLocations(autosList))
				garageAddress = "PolicyAutoDataVehicleGaragingAddressYNN";
			else
				garageAddress = "PolicyAutoDataVehicleGaragingAddressYNY";
			// Uses the first non-blank of the main, alternate and cell numbers; if all are blank
			// phone keeps its previous value, which is null on a fresh instance.
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
				phone = CF.ParsePhoneNumber(client.PhoneNumber);
			else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
				phone = CF.ParsePhoneNumber(client.PhoneNumberAlt);
			else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
				phone = CF.ParsePhoneNumber(client.PhoneCell);
			// The email passes through CF.GetValidEMail; PolicyPage types it only when the result
			// is non-blank.
			emailAddress = CF.GetValidEMail(client.EmailAddress);
			// Any vehicle with telematics turns telematics on for the whole policy and selects the
			// matching enrollment code.
			telematics = autosList.Any(a => a.Telematics);
			telematicsEnrollment = GetTelematicsEnrollment(telematics);

			// Continuous coverage of 6+ months gives "Currently Insured"; every other answer
			// keeps the mapped value.
			currentlyInsured = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);
			if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
				currentlyInsured = "Currently Insured";
			// The service object is built here only to map the lead's current carrier name to the
			// carrier's list.
			Service_Safeco_Auto service = new Service_Safeco_Auto(client, ho, autoPolicy, driversList, autosList, handsFree);
			currentCarrier = service.GetCurrentCarrier(autoPolicy.CurrentCarrier);
			residenceType = GetResidenceType(autoPolicy.ResidenceType);
			// Months with carrier come from GetMonthsInsured when years are supplied or coverage
			// is continuous, otherwise "0"; for example years "2" gives "24".
			if (!string.IsNullOrWhiteSpace(autoPolicy.YearsWithCurrentCarrier)
				|| currentlyInsured == "Currently Insured") monthsWithCarrier = GetMonthsInsured();
			else monthsWithCarrier = "0";

			// Uninsured motorist goes to the combined field only when both the UM and bodily
			// injury choices contain "CSL"; any other pairing maps the split UM value, with
			// stacking taken from the policy.
			if (autoPolicy.UninsuredMotorist.Contains("CSL") && autoPolicy.BodilyInjury.Contains("CSL"))
				umCsl = GetUMCsl(autoPolicy.UninsuredMotorist, autoPolicy.StackedCoverage);
			else
				uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, autoPolicy.StackedCoverage);

			// Property damage, medical payments and PIP are mapped for every lead; state-specific
			// amounts depend on autoPolicy.GarageState inside each mapper.
			propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
			medicalPayments = GetMedicalPayments(autoPolicy.MedicalPayments);
			pip = GetPIP(autoPolicy.PIPDeductible, autoPolicy.WageLoss);

			// The split bodily injury mapping may append a 12-month minimum note to addDesc when
			// it raises the limit.
			if (autoPolicy.BodilyInjury.Contains("CSL"))
				csl = GetCSL(autoPolicy.BodilyInjury);
			else
				bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);

			// Prior limits follow the prior liability type: "100/300" is split and maps to
			// "100,000 / 300,000", "300 CSL" is combined and maps to "300,000", and a blank value
			// or one containing "No" fills neither.
			liabilityType = GetLiabilityType(autoPolicy.PriorLiabilityLimits);
			if (liabilityType == "Split limit coverage")
			{
				priorBILimit = GetPriorBILimits(autoPolicy.PriorLiabilityLimits);
			}
			else if (liabilityType == "Combined limit coverage")
			{
				priorCSLimit = GetPriorCSLimit(autoPolicy.PriorLiabilityLimits);
			}
			if (!String.IsNullOrWhiteSpace(autoPolicy.YearsWithCurrentCarrier) || currentlyInsured == "Currently Insured") monthsWithCarrier = GetMonthsInsured();
			else monthsWithCarrier = "0";
			// Any term text containing "12", such as "12 Month", selects the Term1 radio id; blank
			// or other terms select Term0.
			if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentPolicyTerm) && autoPolicy.CurrentPolicyTerm.Contains("12"))
				policyTermControlID = "PolicyPolicyTerm1";
			else
				policyTermControlID = "PolicyPolicyTerm0";

			// Counts incidents with a violation text and a date within five years, the same test
			// ViolationsPage applies, so the number of incident rows entered there lines up with
			// this total.
			totalViolations = 0;
			for (int i = 0; i < driversList.Count; i++)
			{
				for (int j = 0; j < driversList[i].DriverViolationsList.Count; j++)
				{
					if (!string.IsNullOrWhiteSpace(driversList[i].DriverViolationsList[j].Violation)
						&& CF.GetYearsDifferenceFromDate(driversList[i].DriverViolationsList[j].ViolationDate, false) <= 5)
					{
						totalViolations++;
					}
				}
			}
			// Towing for all vehicles becomes "Roadside" only when some vehicle in
			// QRGlobals.AutosList maps to roadside through GetTowing and none has EAP; otherwise
			// FillVehicleCoverages decides per vehicle.
			towingAllAutos = "";
			bool roadAssist = false;
			bool EAPFound = false;
			foreach (Auto vehicle in QRGlobals.AutosList)
			{
				var test = GetTowing(vehicle.Towing);
				if (!String.IsNullOrWhiteSpace(test)) { roadAssist = true; }
				if (vehicle.EAP) EAPFound = true;
			}
			if (roadAssist && !EAPFound) towingAllAutos = "Roadside";
			// Always reports success; the translator has no failing branch of its own.
			return true;
		}

		// Page Scan Method
		protected override PageCallback ScanForPage()
		{
			// Reset first so the caller sees false whenever no page is identified on this pass.
			pageFound = false;

			// Attaches to a window on the carrier's main domain and, failing that, retries with a
			// short timeout on a second domain.
			browser.AttachToPageByURL("safeco.com", AttachToPageTimeoutLength);
			if (!browser.Exists)
				browser.AttachToPageByURL("lmig.com", 1);
			// Only on the first scan: an already open carrier window is closed in hands-free mode,
			// while in manual mode the user is asked whether to reuse it and the window is closed
			// on No.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					if (System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
						"If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
						"(No will close window and start a new session)", CarrierName + " Already Open", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
					{
						infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
						if (browser.Exists) { browser.Close(); }
					}
				}
			}
			// With no window on the first scan, CreateSite is returned to open the site; on later
			// scans the method reports no page and returns null.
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
			// Maximizes and focuses the window once per instance; failures there are ignored.
			if (!siteMaxed)
			{
				siteMaxed = true;
				try { browser.Maximize(); browser.BringToFront(); } catch { }
			}
			pageFound = true;
			firstRun = false;

			// Checks run in a fixed order: DNS error and login screens, then authentication,
			// agency and home screens, then quote pages by their distinctive element ids; the
			// first match wins, so a page whose markers overlap another's must stay above it.
			if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
			else if (browser.TextBoxByNameExists("txtUserID") || browser.TextBoxByIdExists("username") || browser.TextBoxByIdExists("ctl00_ContentPlaceHolder1_UsernameTextBox")) { return LoginPage; }
			else
			{
				// In hands-free mode before any login was filled, waits one tick and looks for the
				// login boxes again; finding them now records a zero quote and closes the site
				// instead of quoting in a session it could not verify.
				if (!LoginVisited && handsFree)
				{
					// We might be logged in already.  Check to see if we are
					CF.WaitUsingTicks(1);
					if (browser.TextBoxByNameExists("txtUserID") || browser.TextBoxByIdExists("username") || browser.TextBoxByIdExists("ctl00_ContentPlaceHolder1_UsernameTextBox"))
					{
						CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
						browser.Close();
						return null;
					}
				}
				if (browser.ElementByTextExists("Select Authentication Method")) { return AuthenticationSelectionPage; }
				else if (browser.TextBoxByIdExists("passcode")) { return AuthenticationSubmissionPage; }
				else if (browser.ElementByTagAndTextExists("legend", "Select an Agency")) { return AgencySelectPage; }
				else
				{
					CF.WaitUsingTicks(1);
					// A state chooser is answered by clicking Texas for a TX garage state and
					// Florida for any other state, then the scan continues.
					if (browser.DivByIdExists("stateSelector"))
					{
						if (autoPolicy.GarageState == "TX") browser.ListItemByIdClick("menu_Texas");
						else browser.ListItemByIdClick("menu_Florida");
						CF.WaitUsingTicks(1);
					}
					// The quote button routes to HomePage only until HomePage has run once.
					if (browser.ButtonByIdExists("pl-quote-button") && !HomePageVisited) { return HomePage; }
					else if (browser.ButtonByTextExists("Resend")) { return AccountValidationPage; }
					else if (browser.SelectListByIdExists("StateList")) { return NewQuotePage; }
					else
					{
						// Remembers the current address because the policy-page check switches to
						// the window titled "PolicyInfo", and the remaining checks must run
						// against the original window again.
						string tempURL = browser.GETURL();
						try
						{
							// Any failure while attaching to the policy-info window is swallowed,
							// so the scan falls through to the other pages.
							browser.AttachToPageByTitle("PolicyInfo", 3, false);
							if (browser.TextBoxByIdExists("PolicyClientPersonFirstName")) return PolicyPage;
						}
						catch { }
						browser.AttachToPageByURL(tempURL, 3, false);
						// The household page is recognized by the second candidate's relationship
						// list, the drivers page by a div id matched as a regular expression, and
						// the premium page by either the notification checkbox or the summary bar.
						if (browser.SelectListByIdExists("PolicyDriverCandidates2CandidateRelationship")) { return HouseholdPage; }
						else if (browser.DivByClassExists("dropdown-states")) { return StateAutoMigrationPage; }
						else if (browser.SelectListByIdExists("PolicyLocations2County")) { return GaragedLocationsPage; }
						else if (browser.DivByIdExists("divDriverInfoBar", new string[] { "UseRegEx" })) { return DriversPage; }
						else if (browser.SelectListByIdExists("PolicyDrivers1TelematicsStatus")) { return TelematicsPage; }
						else if (browser.SelectListByIdExists("PolicyVehicles1mp_PrincipalOperator_ID")) { return VehiclesPage; }
						else if (browser.SelectListByIdExists("PolicyIncidents1IncidentCategory")) { return ViolationsPage; }
						else if (browser.SelectListByIdExists("PolicyCurrentInsuranceValue")) { return UnderwritingPage; }
						else if (browser.SelectListByIdExists("PolicyAutoDataCommonCSLLimit")) { return CoveragesPage; }
						else if (browser.CheckBoxByIdExists("PolicyPostNotificationYN") || browser.DivByIdExists("SummaryBar")) { return PremiumPage; }
						else if (browser.Title == "Pre-Bind Information") { return PreBindPage; }
						else if (browser.Title == "Kickout") { return SystemErrorPage; }
						else
						{
							// No page matched: a postpone link is dismissed if present and the
							// agent number link is clicked when it appears, then null is returned
							// so no page method runs on this pass.
							if (browser.LinkByIdExists("btnPostpone"))
							{
								browser.LinkByIdClick("btnPostpone");
								CF.WaitUsingTicks(1);
							}
							if (!string.IsNullOrWhiteSpace(agencyStat) && browser.LinkByTextExists(agencyStat))
							{
								infoBox.Update(browser.SafehWnd(), "Clicked Agency Stat Number", LogFileName);
								browser.LinkByTextClick(agencyStat, new string[] { "Highlight", "NoRegEx" });
							}
							return null;
						}
					}
				}
			}
		}
		#endregion

		#region Pages
		// Login Page
		protected override string LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
			// The credentials are typed only once; later calls just wait on the login screen.
			if (!LoginVisited)
			{
				LoginVisited = true;
				FillLogin();
			}
			infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
			bool invalidLoginMessage = false;
			// Waits while any of the three login buttons is present, stopping early when the user
			// moves to the next site or cancels.
			while ((browser.ButtonByIdExists("btnLogin") || browser.ButtonByIdExists("ctl00_ContentPlaceHolder1_SubmitButton", LogFileName) || browser.ButtonByValueExists("Log In")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				// Either invalid-credentials message ends a hands-free run with a zero quote,
				// result "Invalid Logins", valid set false and a closed browser.
				if (browser.SpanByTextExists("The user name or password is incorrect.") || browser.DivByTextExists("We didn't recognize the username or password you entered. Please try again."))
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
						// In manual mode the credentials are rechecked once: the current login
						// info is kept, LoginCheck and GetQuotingLogins run again, and the form is
						// refilled only if the username or password read from CLI now differs from
						// the kept one.
						if (!invalidLoginMessage)
						{
							invalidLoginMessage = true;
							infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
							// Recheck to see if another login was passed
							CarrierLoginInfo LoginsTest = CLI;
							LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper(), false, "");
							GetQuotingLogins();
							bool checkLogin = false;
							if (LoginsTest.Username != CLI.Username || LoginsTest.Password != CLI.Password) checkLogin = true;
							if (checkLogin) FillLogin();
						}
					}
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			// An empty string is the normal result of each page method in this class.
			return "";
		}
		/// <summary>
		/// Supports three login layouts, picked by which username box exists: by name txtUserID, by
		/// id username, or a prefixed placeholder id; each types username and password and clicks
		/// that layout's button, stopping at the first "NoPage" result.
		/// </summary>
		protected override void FillLogin()
		{
			if (browser.TextBoxByNameExists("txtUserID"))
			{
				infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
				if (browser.TextBoxByNameSetValue("txtUserID", CLI.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage") return;
				infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
				if (browser.TextBoxByNameSetValue("txtPassword", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
				if (browser.ButtonByIdClick("btnLogin", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
			}
			else if (browser.TextBoxByIdExists("username"))
			{
				infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
				if (browser.TextBoxByIdSetValue("username", CLI.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage") return;
				infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
				if (browser.TextBoxByIdSetValue("password", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
				if (browser.ButtonByValueClick("Log In", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
			}
			else if (browser.TextBoxByIdExists("ctl00_ContentPlaceHolder1_UsernameTextBox"))
			{
				infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
				if (browser.TextBoxByIdSetValue("ctl00_ContentPlaceHolder1_UsernameTextBox", CLI.Username, new string[] { "Highlight", "NoRegEx", "KeyDown" }) == "NoPage") return;
				infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
				if (browser.TextBoxByIdSetValue("ctl00_ContentPlaceHolder1_PasswordTextBox", CLI.Password, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
				if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_SubmitButton", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
			}
		}
		string AuthenticationSelectionPage()
		{
			infoBox.Update(browser.SafehWnd(), "Authentication Selection Page", LogFileName);
			// Hands-free mode needs the quoting user to be ready for multi-factor codes; otherwise
			// the run ends with a zero quote, result "MFA Requires Phone/Email" and a closed
			// browser.
			if (handsFree)
			{
				if (!CF.GetQuotingAgencyUser().IsMfaReady())
				{
					infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
					CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
					result = "MFA Requires Phone/Email";
					valid = false;
					browser.Close();
					return "";
				}
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					// The delivery choices are tiles sharing one class: index 0 is clicked for
					// email and index 1 for text or voice; a blank method means email in
					// hands-free mode, and any other value clicks nothing.
					var authenticationButtons = automateChrome._driver.FindElements(By.ClassName("tile-button--side-icon"));
					if (mfaDeliveryMethod == "Text Message")
					{
						infoBox.Update(browser.SafehWnd(), "Clicking Voice/Text Message Button", LogFileName);
						automateChrome.HighlightElement(authenticationButtons.ElementAt(1));
						authenticationButtons.ElementAt(1).Click();
					}
					else if (string.IsNullOrWhiteSpace(mfaDeliveryMethod) || mfaDeliveryMethod == "Email")
					{
						infoBox.Update(browser.SafehWnd(), "Clicking Email Button", LogFileName);
						automateChrome.HighlightElement(authenticationButtons.ElementAt(0));
						authenticationButtons.ElementAt(0).Click();
					}
					try
					{
						// Waits up to 30 seconds for the passcode box; a timeout is only logged,
						// and the loop at the end keeps waiting.
						var wait = new WebDriverWait(automateChrome._driver, TimeSpan.FromSeconds(30));
						var codeReceiveBox = wait.Until(ExpectedConditions.ElementExists(By.Id("passcode")));
					}
					catch (Exception e)
					{
						Logging.writeLog("Error in AuthenticationSelectionPage Method while using Wait for Element to be visible. " + e.Message, LogFileName);
					}
				}
			}
			else
			{
                // With no saved method the user picks Email, Text Message or blank; ticking Set as
                // Default saves a non-blank choice under the existing default's Id, or Id 0 when
                // none exists.
                if (string.IsNullOrEmpty(mfaDeliveryMethod))
                {
					infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication has been detected select email or text to receive your code.", LogFileName, true);
					SetCoordinates();
					CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
					CB.txtMessage.Text = "Send code via Email or Text?";
					CB.cboComboBox.DataSource = (new[] { "", "Email", "Text Message" }).ToList();
					CB.lblEntry.Text = "Email or Text Message to receive your code?";
					CB.chkbxAlwaysUse.Text = "Set as Default";
					CB.cboComboBox.SelectedItem = "";
					CB.TopMost = true;
					CB.ShowDialog();
					mfaDeliveryMethod = CB.cboComboBox.Text;
					if (CB.chkbxAlwaysUse.Checked && !string.IsNullOrEmpty(mfaDeliveryMethod))
					{
						List<CarrierDefault> newDefaultValue = new List<CarrierDefault>();
						newDefaultValue.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "SafecoMFADeliveryMethod", DefaultValue = mfaDeliveryMethod, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoMFADeliveryMethod")?.Id ?? 0 });
						QRFrontDoorClient.SaveCarrierDefaults(newDefaultValue);
					}
				}
                var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					// In manual mode the tile is clicked for a known method, while a blank choice
					// leaves the selection to the user; either way the user then enters the code.
					if (mfaDeliveryMethod == "Text Message")
					{
						var authenticationButtons = automateChrome._driver.FindElements(By.ClassName("tile-button--side-icon"));
						infoBox.Update(browser.SafehWnd(), "Clicking Voice/Text Message Button", LogFileName);
						automateChrome.HighlightElement(authenticationButtons.ElementAt(1));
						authenticationButtons.ElementAt(1).Click();
					}
					else if (mfaDeliveryMethod == "Email")
					{
						var authenticationButtons = automateChrome._driver.FindElements(By.ClassName("tile-button--side-icon"));
						infoBox.Update(browser.SafehWnd(), "Clicking Email Button", LogFileName);
						automateChrome.HighlightElement(authenticationButtons.ElementAt(0));
						authenticationButtons.ElementAt(0).Click();
					}
					else
                    {
						infoBox.Update(browser.SafehWnd(), "Select authentication Method and complete login process to continue quote.", LogFileName, true);
					}
					infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
				}
			}
			// Returns once the selection screen is gone or the passcode box appears, or when
			// quoting is cancelled or moved on.
			while (browser.ElementByTextExists("Select Authentication Method") && !browser.TextBoxByIdExists("passcode")
				&& !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			return "";
		}
		string SystemErrorPage()
		{
			// Only the exact outside-hours kickout text ends the run with result "Outside Quoting
			// Hours"; any other kickout simply waits until the page title changes.
			if (!SystemErrorPageVisited)
			{
				infoBox.Update(browser.SafehWnd(), "System Error Page", LogFileName);
				if (browser.SpanByIdExists("PolicyKickoutReasonSpan"))
				{
					if (browser.SpanByTextExists("We are not able to complete your quote at this time. Please be aware online quoting is not available between the hours of Sunday  8:00 PM and Monday 3:00 AM PST, and between 2:00 AM and 3:00 AM PST all other days.   If you have received this message outside of these hours, our site may be temporarily unavailable.  Please try back soon."))
					{
						infoBox.Update(browser.SafehWnd(), "Outside the regular hours for quoting.", LogFileName);
						CreateZeroQuote("Outside the regular hours for quoting. Unable to quote at this time.");
						result = "Outside Quoting Hours";
						valid = false;
						browser.Close();
					}
				}
				while (browser.Title == "Kickout" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
			return "";
		}
		string AuthenticationSubmissionPage()
		{
			infoBox.Update(browser.SafehWnd(), "Authentication Submission Page", LogFileName);
			// Hands-free mode fetches the code through MultiFactorPassThrough keyed by carrier id
			// and client id; a blank result ends the run with result "MFA Error" and a closed
			// browser.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
				string verificationCode = new CyviRix.MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
				if (string.IsNullOrWhiteSpace(verificationCode))
				{
					infoBox.Update(browser.SafehWnd(), "Unable to complete carrier MFA check at this time.", LogFileName);
					CreateZeroQuote("Error encountered while completing Multi-factor Authentication. Try again, or use Execute.");
					result = "MFA Error";
					valid = false;
					browser.Close();
					return "";
				}
				// The code is typed and sign-on clicked only if those elements exist, then four
				// ticks pass before the wait loop checks the passcode box.
				if (browser.TextBoxByIdExists("passcode")) browser.TextBoxByIdSetValue("passcode", verificationCode);
				if (browser.ButtonByIdExists("sign-on")) browser.ButtonByIdClick("sign-on");
				CF.WaitUsingTicks(4);
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Enter Authentication Code when received and click Sign On", LogFileName, true);
			}
			while (browser.TextBoxByIdExists("passcode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			return "";
		}
		string PreBindPage()
		{
			infoBox.Update(browser.SafehWnd(), "Pre Bind Page", LogFileName);
			// Pre-bind documents cannot be supplied hands-free, so the run ends with a zero quote
			// and result "Error"; in manual mode the user uploads them while this method waits for
			// the page title to change.
			if (handsFree)
			{
				CreateZeroQuote("Please re run quote using Execute and make sure you have the documents needed for the Pre Bind");
				valid = false;
				result = "Error";
				browser.Close();
				infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName);
			}
			else
				infoBox.Update(browser.SafehWnd(), "Upload Documents for Pre Bind", LogFileName, true);
			while (browser.Title == "Pre-Bind Information") CF.WaitUsingTicks(1);
			return "";
		}
		string AccountValidationPage()
		{
			infoBox.Update(browser.SafehWnd(), "Account Validation Page", LogFileName);
			// Hands-free mode clicks Resend itself; either way the method waits until the Resend
			// button is gone, then three more ticks.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Resend", LogFileName);
				if (browser.ButtonByTextClick("Resend") == "NoPage") return "";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Email Address and click Resend.", LogFileName, true);
			}
			while (browser.ButtonByTextExists("Resend") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			CF.WaitUsingTicks(3);
			return "";
		}
		string AgencySelectPage()
		{
			infoBox.Update(browser.SafehWnd(), "Agency Select Page", LogFileName);
			CF.WaitUsingTicks(3);
			// Without a saved agency the choices are read from the page: among all tables, the
			// last one with text that does not contain "Agency" is used, and each row becomes
			// "first cell / second cell"; rows with fewer than two cells throw and are skipped.
			if (string.IsNullOrWhiteSpace(agency))
			{
				//This script will take the agency agent and agencystat from the site
				//and fill it in all agent information sections
				List<string> agentList = new List<string>();
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					IWebElement agenciesTable = null;
					try
					{
						foreach (IWebElement tablee in automateChrome.FindElementsByXPath("//table"))
						{
							if (!string.IsNullOrWhiteSpace(tablee.Text) && !tablee.Text.Contains("Agency"))
								agenciesTable = tablee;
						}
						ReadOnlyCollection<IWebElement> agentListRows = agenciesTable.FindElements(By.XPath(".//tr"));
						foreach (IWebElement row in agentListRows)
						{
							try
							{
								ReadOnlyCollection<IWebElement> agentDetails = row.FindElements(By.XPath(".//td"));
								agentList.Add(agentDetails[0].Text.Replace("\r\n", "").Trim() + " / " + agentDetails[1].Text.Replace("\r\n", "").Trim());
							}
							catch { }
						}
					}
					catch { }
				}
				// A single choice is taken as is; hands-free takes the first of several and leaves
				// agency blank when none were read; manual mode shows a combo box and can save the
				// pick as the agency default.
				if (agentList.Count == 1)
				{
					agency = agentList[0];
				}
				else
				{
					if (handsFree)
					{
						if (agentList.Count > 0) agency = agentList[0];
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
						SetCoordinates();
						CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
						CB.txtMessage.Text = "Please Select Agency";
						CB.cboComboBox.DataSource = agentList;
						CB.lblEntry.Text = "Agency";
						CB.TopMost = true;
						CB.ShowDialog();
						agency = CB.cboComboBox.Text;

						if (CB.chkbxAlwaysUse.Checked)
						{
							List<CarrierDefault> newDefaultValue = new List<CarrierDefault>();
							newDefaultValue.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "SafecoAgency", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SafecoAgency")?.Id ?? 0 });
							QRFrontDoorClient.SaveCarrierDefaults(newDefaultValue);
                        }
                    }
				}
				CB = null;
			}
			// Only a value containing '/' is clicked: the text after the first slash, such as
			// "North Office" from "A1 / North Office", locates a matching cell, and the first link
			// in that row's first cell is clicked; lookup failures are swallowed.
			if (!string.IsNullOrWhiteSpace(agency) && agency.Contains("/"))
			{
				agency = agency.Split('/')[1].Trim();
				try
				{
					var automateChrome = browser as AutomateChrome;
					if (automateChrome != null)
					{
						var selectElement = automateChrome.FindElementByText("td", agency);
						var rowContainingAgency = automateChrome.ContainingTableRow(selectElement);
						var rowElements = rowContainingAgency.FindElements(By.XPath(".//td"));
						var agencyElements = rowElements[0].FindElements(By.XPath(".//a"));
						automateChrome.ClickElement(agencyElements[0]);
					}
				}
				catch { }
			}
			while (browser.ElementByTagAndTextExists("legend", "Select an Agency") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		string HomePage()
		{
			infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
			if (!HomePageVisited)
			{
				HomePageVisited = true;
				// All home page filling needs Chrome automation; with any other browser type the
				// method only waits.
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					// A modal popup is closed first so it does not cover the state and policy type
					// lists.
					if (browser.DivByClassExists("lmig-Modal-body"))
					{
						infoBox.Update(browser.SafehWnd(), "Closing popup", LogFileName);
						browser.ButtonByClassClick("lm-IconButton lm-IconButton--16 lm-IconButton--white lmig-Modal-close");
					}
					try
					{
						// The state list is set by option value from the garage state; a blank
						// state leaves it untouched and errors are only logged.
						string stateToSelect = string.Empty;
						if (!string.IsNullOrWhiteSpace(autoPolicy.GarageState))
						{
							stateToSelect = autoPolicy.GarageState;
						}
						if (!string.IsNullOrWhiteSpace(stateToSelect))
						{
							infoBox.Update(browser.SafehWnd(), "Selected State By Value of " + stateToSelect, LogFileName);
							if (browser.SelectListByIdSetByValue("select-1-select", stateToSelect) == "NoPage") return "Closed Unexpectedly";
						}
						CF.WaitUsingTicks(1);
					}
					catch (Exception ex) { Logging.writeLog("Error: " + ex.Message, LogFileName); }
					infoBox.Update(browser.SafehWnd(), "Selected Auto for Policy Type", LogFileName);
					// The second list is set to the Auto policy type by visible text, then the
					// Quote button is clicked when shown.
					if (browser.SelectListByIdSetBySelection("select-2-select", "Auto") == "NoPage") return "Closed Unexpectedly";
					if (browser.SpanByTextExists("Quote"))
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Quote Button", LogFileName);
						if (browser.SpanByTextClick("Quote") == "NoPage") return "Closed Unexpectedly";
						CF.WaitUsingTicks(2);
					}
				}
			}
			infoBox.Update(browser.SafehWnd(), "Home Page Completed.", LogFileName);
			// While a page showing "Advantage" text remains, each tick reattaches to the window
			// matched by the first address fragment and, when that works, closes any window
			// matched by the second fragment and returns to the first.
			while (browser.DivByTextExists("Advantage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				browser.AttachToPageByURL("personal.safeco.com/", TimeOutLength);
				if (browser.GETURL().Contains("personal.safeco.com/"))
				{
					browser.AttachToPageByURL("now.agent.safeco.com/", TimeOutLength);
					if (browser.GETURL().Contains("now.agent.safeco.com/"))
						browser.Close();
					browser.AttachToPageByURL("personal.safeco.com/", TimeOutLength);
				}

			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string NewQuotePage()
		{
			infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);
			if (!NewQuotePageVisited)
			{
				NewQuotePageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
				// Picks the garage state by its upper-cased text and then waits for the user to
				// press Next; this page is not advanced automatically even in hands-free mode.
				if (browser.SelectListByIdSetBySelection("StateList", autoPolicy.GarageState.ToUpper(), new string[] { "Highlight", "Change" }) == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "New Quote Page Completed.  Click Next", LogFileName, true);
				while (browser.SelectListByIdExists("StateList") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string StateAutoMigrationPage()
		{
			if (!StateAutoMigrationPageVisited)
			{
				infoBox.Update(browser.SafehWnd(), "State Auto Migration Page", LogFileName);
				StateAutoMigrationPageVisited = true;
				// Clicks the lookup link when shown, then fills the state and policy type lists by
				// option value; the state falls back to the client's state when the garage state
				// is blank.
				if (browser.SpanByTextExists("Lookup and quote"))
				{
					if (browser.SpanByTextClick("Lookup and quote") == "NoPage") return "Closed Unexpectedly";
				}
				string stateValue = string.Empty;
				if (!string.IsNullOrWhiteSpace(autoPolicy.GarageState)) stateValue = autoPolicy.GarageState;
				else if (!string.IsNullOrWhiteSpace(client.State)) stateValue = client.State;

				if (browser.SelectListByIdExists("select-1-select"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected State for Quote", LogFileName);
					if (browser.SelectListByIdSetByValue("select-1-select", stateValue) == "NoPage") return "Closed Unexpectedly";
				}
				if (browser.SelectListByIdExists("select-2-select"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Policy Type for Quote", LogFileName);
					if (browser.SelectListByIdSetByValue("select-2-select", "AutoAuto & vehicle") == "NoPage") return "Closed Unexpectedly";
				}
				// The Quote span is matched without regular expressions, so only the literal text
				// "Quote" counts.
				if (browser.SpanByTextExists("Quote", new string[] { "NoRegEx" }))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName);
					if (browser.SpanByTextClick("Quote", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		string PolicyPage()
		{
			infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName);
			if (!PolicyPageVisited)
			{
				PolicyPageVisited = true;
				try { browser.Maximize(); browser.BringToFront(); } catch { }
				// The rating state is set only while it still shows "<Select>", using the full
				// state name derived from the client's state abbreviation.
				string selectedState = browser.SelectListByIdGetSelection("PolicyRatingState");
				if (selectedState == "<Select>")
				{
					string stateFromAbrev = CF.GetStateFromAbrev(client.State);
					infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyRatingState", stateFromAbrev, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// The agent number is set only when the list exists and is unselected; with no
				// known number, hands-free picks option index 1 and notes it in aqMessages when
				// more than one choice follows index 0, and manual mode asks the user.
				if (browser.SelectListByIdExists("PolicyAgentNumber") && browser.SelectListByIdGetSelection("PolicyAgentNumber") == "<Select>")
				{
					List<string> agencyStatListSelectionOptions = browser.SelectListByIdGetAllSelectionsReturnList("PolicyAgentNumber");
					if (string.IsNullOrWhiteSpace(agencyStat))
					{
						if (handsFree)
						{
							if (agencyStatListSelectionOptions.Count > 1)
								agencyStat = agencyStatListSelectionOptions[1];
							if (agencyStatListSelectionOptions.Count > 2)
								aqMessages += "Agent number " + agencyStat + " used on quote. Set agent number in Site Manager to quote with a different Agent Number.\r\n";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Select Agent Number", LogFileName, true);
							SetCoordinates();
							CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
							CB.txtMessage.Text = "Please Select Agent Number";
							CB.cboComboBox.DataSource = agencyStatListSelectionOptions;
							CB.lblEntry.Text = "Agent Number";
							CB.TopMost = true;
							CB.ShowDialog();
							agencyStat = CB.cboComboBox.Text;
                            CB = null;
                        }
                    }
					infoBox.Update(browser.SafehWnd(), "Setting Agency Number", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAgentNumber", agencyStat, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
				// The effective date comes from the translator and is typed with Blur and KeyPress
				// so the page reacts as to a typed date.
				if (browser.TextBoxByIdSetValue("PolicyEffectiveDate", effectiveDate, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				try
				{

					// A disclosure popup may appear after the date; it is found by either of two
					// heading texts, closed through its Esc or Close span, and waited on until
					// hidden; any exception in this block is swallowed.
					CF.WaitUsingTicks(1);
					var disclosureMessages = browser as AutomateChrome;
					if (disclosureMessages != null)
					{
						ReadOnlyCollection<IWebElement> disclosureForms = disclosureMessages.FindElementsByText("*", "Please note this additional information:");
						if (disclosureForms.Count == 0)
						{
							disclosureForms = disclosureMessages.FindElementsByText("*", "Please advise the customer of the following:");
						}
						if (disclosureForms.Count > 0 && disclosureForms[0].Displayed)
						{
							infoBox.Update(browser.SafehWnd(), "Closing Disclosure Message", LogFileName);
							if (browser.SpanByTextClick("Esc or Close", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							while (disclosureForms[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
						}
					}
				}
				catch { }
				infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
				// Applicant fields come from the first lead driver; the middle name is typed only
				// when present.
				if (browser.TextBoxByIdSetValue("PolicyClientPersonFirstName", driversList[0].NameFirst, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				if (!string.IsNullOrWhiteSpace(driversList[0].NameMiddle))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyClientPersonMiddleName", driversList[0].NameMiddle, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyClientPersonLastName", driversList[0].NameLast, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Birth Date", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyClientPersonBirthdate", driversList[0].DateOfBirth, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(2);
				infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyClientPersonMaritalStatus", GetMaritalStatus(driversList[0].MaritalStatus), new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(2);
				// The phone boxes are filled only for a three-part parse: area code, prefix and
				// suffix.
				if (phone != null && phone.Length > 0 && phone.Length == 3)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
					if (browser.TextBoxByNameSetValue("PolicyClientHomePhoneNumberAreaCode", phone[0], new string[] { "Highlight", "Change", "KeyUP", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					if (browser.TextBoxByNameSetValue("PolicyClientHomePhoneNumberPrefix", phone[1], new string[] { "Highlight", "Change", "KeyUP", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					if (browser.TextBoxByNameSetValue("PolicyClientHomePhoneNumberSuffix", phone[2], new string[] { "Highlight", "Change", "KeyUP", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (!string.IsNullOrWhiteSpace(emailAddress))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyClientEmailAddress", emailAddress, new string[] { "Highlight" }) == "NoPage") return "";
				}
				// Mailing address fields come from the client record; after the zip code three
				// ticks pass before the city is typed.
				infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyClientMailingLocationAddressLine1", client.Address, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				if (!string.IsNullOrWhiteSpace(client.Address2))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyClientMailingLocationAddressLine2", client.Address2, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyClientMailingLocationZipCode", client.Zip, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(3);
				infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyClientMailingLocationCity", client.City, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
				if (browser.SelectListByIdSetByValue("PolicyClientMailingLocationState", client.State, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Vehicles Garaged at Mailing Address", LogFileName);
				// The garaged-at-mailing answer is the radio id picked in the translator.
				if (browser.RadioButtonByIdClick(garageAddress, new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				// The reason-for-policy list is answered only when unselected: hands-free takes
				// option index 1, or blank when the list has a single entry, and manual mode
				// preselects the new-customer option.
				if (browser.SelectListByIdGetSelection("PolicyAutoDataAutoBusinessType") == "<Select>")
				{
					string useFound = "";
					List<string> useFoundList = browser.SelectListByIdGetAllSelectionsReturnList("PolicyAutoDataAutoBusinessType");
					if (handsFree)
					{
						if (useFoundList.Count > 1)
							useFound = useFoundList[1];
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Select Reason for Policy", LogFileName, true);
						SetCoordinates();
						CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
						CB.txtMessage.Text = "Please Select Reason for Policy";
						CB.cboComboBox.DataSource = useFoundList;
						CB.cboComboBox.SelectedItem = "New Auto Customer to Safeco (Coverage has not been provided by a Safeco Company)";
						CB.lblEntry.Text = "Reason for Policy";
						CB.TopMost = true;
						CB.ShowDialog();
						useFound = CB.cboComboBox.Text;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Reason For Policy", LogFileName);
					if (browser.SelectListByNameSetBySelection("PolicyAutoDataAutoBusinessType", useFound, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					CB = null;
				}
				// The incidents answer comes from the translator's five-year count and is clicked
				// through script rather than the radio helpers.
				string incidentsYN = totalViolations > 0
					? "PolicyAutoDataAnyIncidentsOnPolicyYNY"
					: "PolicyAutoDataAnyIncidentsOnPolicyYNN";
				infoBox.Update(browser.SafehWnd(), "Setting Reportable Incidents", LogFileName);
				string returnJavascript = "document.getElementById('" + incidentsYN + "').click();";
				if (browser.RunScript(returnJavascript) == "NoPage") return "Closed Unexpectedly";
				// The delivery-vehicle question, when visible, is always answered No.
				if (browser.RadioButtonByIdIsVisible("PolicyAutoDataDeliveryVehicleYNN"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Are any vehicles written on policy used for delivery?", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyAutoDataDeliveryVehicleYNN", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// A lead with no vehicles is marked as a named non-owner when that box is enabled.
				if (autosList.Count == 0 && !browser.CheckBoxByIdIsDisabled("PolicyAutoDataNamedNonOwnerYN"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Named Non-Owner", LogFileName);
					if (browser.CheckBoxByIdCheck("PolicyAutoDataNamedNonOwnerYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Three application-source fields get fixed values through script, without waiting
				// for them to become clickable.
				if (browser.TextBoxByIdExists("PolicyAcordClientAppOrg")) browser.TextBoxByIdSetValue("PolicyAcordClientAppOrg", "BelmeRo", new string[] { "DontWaitForClickable", "UseJavaScript" });
				if (browser.TextBoxByIdExists("PolicyAcordClientAppName")) browser.TextBoxByIdSetValue("PolicyAcordClientAppName", "Scripting Tool", new string[] { "DontWaitForClickable", "UseJavaScript" });
				if (browser.TextBoxByIdExists("PolicyOriginSource")) browser.TextBoxByIdSetValue("PolicyOriginSource", "SCR", new string[] { "DontWaitForClickable", "UseJavaScript" });
			}
			// Hands-free clicks Continue; both modes then wait until the rating state list leaves
			// the page.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}
			while (browser.SelectListByIdExists("PolicyRatingState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string HouseholdPage()
		{
			bool driverFoundSafeco;
			// Candidate rows are numbered from 1 in element ids; driverIndex ends one past the
			// last row found.
			int driverIndex = 1;

			infoBox.Update(browser.SafehWnd(), "Household Page", LogFileName);
			if (!HouseholdPageVisited)
			{
				HouseholdPageVisited = true;
				// Counters and matches start fresh because this block runs once and DriversPage
				// relies on the matched list it builds.
				driverCount = 0;
				driverFound[0] = -1;
				SafecoDriverList = new List<SafecoDriver>();
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					// Probes candidate name ids 1, 2, 3 and so on until one is missing; with rows
					// 1 to 3 present driverIndex ends at 4, and without Chrome automation it stays
					// 1 so no rows are read.
					while (automateChrome._driver.FindElements(By.Id($"PolicyDriverCandidates{driverIndex}NameFull")).Count > 0)
					{
						driverIndex++;
					}
				}
				for (int i = 1; i < driverIndex; i++)
				{
					driverFoundSafeco = false;
					driverFound[i] = -1;
					string cName = "PolicyDriverCandidates" + i.ToString() + "NameFull";
					// driver keeps the last lead driver compared when no match is found, but
					// HandleDriverStatus reads it only for a matched row.
					Driver driver = null;
					if (browser.TextBoxByIdExists(cName))
					{
						driverCount++;
						infoBox.Update(browser.SafehWnd(), "Get Name of Person in Household", LogFileName);
						string gotName = browser.TextBoxByIdGetValue(cName);
						// The site name is split on single spaces and the last name chosen by
						// GetLastNameIndex: "FIRST M LAST" uses word 2, "FIRST LAST" word 1, and a
						// one-word name skips matching.
						string[] name = gotName.Split(' ');
						int lastnameindex = GetLastNameIndex(name);
						if (lastnameindex != 0)
						{
							int j = 0;
							for (int f = 0; f < driversList.Count; f++)
							{
								driver = driversList[f];
								// Matching uses the first word and the chosen last word, ignoring
								// case; the first matching lead driver wins and is recorded with
								// the site's spelling.
								if (name[0].ToUpper() == driver.NameFirst.ToUpper() && name[lastnameindex].ToUpper() == driver.NameLast.ToUpper())
								{
									safecoDriver = new SafecoDriver();
									safecoDriver.FirstName = name[0];
									safecoDriver.LastName = name[lastnameindex];
									safecoDriver.FullName = name[0] + " " + name[lastnameindex];
									SafecoDriverList.Add(safecoDriver);
									driverFoundSafeco = true;
									driverFound[i] = i + 1;
									break;
								}
								j++;
							}
						}
						// Candidate row 1 is left as shown; every later row gets a relationship,
						// and a status reason when one applies.
						if (i != 1)
						{
							HandleDriverStatus(driver, i, gotName, driverFoundSafeco);
						}
					}
				}
				string vehicleFound = "";
				// For each lead vehicle with a VIN, the candidate table is scanned from row index
				// 2, and the input in the first cell of the first row whose text contains the VIN
				// is clicked.
				for (int i = 0; i < autosList.Count; i++)
				{
					infoBox.Update(browser.SafehWnd(), "Comparing Vehicles in BelmeRo to vehicles on the site", LogFileName);
					Auto auto = autosList[i];
					vehicleFound = auto.VIN;

					if (browser.TableByIdExists("tblVehicleCandidates") && !string.IsNullOrWhiteSpace(vehicleFound))
                    {
						var browserAuto = browser as AutomateChrome;
						if (browserAuto != null)
						{
							IWebElement vehicleTable = browserAuto._driver.FindElement(By.Id("tblVehicleCandidates"));
							ReadOnlyCollection<IWebElement> rows = vehicleTable.FindElements(By.TagName("tr"));
							for (int r = 2; r < rows.Count; r++)
							{
								if (!string.IsNullOrEmpty(rows[r].Text.ToString()))
								{
									ReadOnlyCollection<IWebElement> cols = rows[r].FindElements(By.TagName("td"));
									string vehicleSummaryText = rows[r].Text.ToString();
									int colIndex = 0;
									// Vehicles with an empty VIN are skipped above, since an
									// empty VIN would match every non-empty row.
									if (vehicleSummaryText.Contains(vehicleFound.ToString()))
                                    {
										infoBox.Update(browser.SafehWnd(), "Selecting Vehicle based on matching VIN", LogFileName);
										IWebElement cell = cols[colIndex].FindElements(By.TagName("input"))[0];
										browserAuto.HighlightElement(cell);
										cell.Click();
										break;
                                    }
								}
							}
						}

					}
				}
				// Hands-free clicks Continue, otherwise the user reviews the vehicles; both then
				// wait until the first candidate's relationship list is gone.
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
					if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Review and adjust VEHICLES to Include in Quote and Click Next", LogFileName, true);
				}
				while (browser.SelectListByIdExists("PolicyDriverCandidates1CandidateRelationship") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		/// <summary>
		/// Writes the same three application-source values as the policy page, but only into fields
		/// that are visible.
		/// </summary>
		void FillRequiredHiddenFieldsPerSafeco()
		{
			if (browser.TextBoxByIdIsVisible("PolicyAcordClientAppOrg")) browser.TextBoxByIdSetValue("PolicyAcordClientAppOrg", "BelmeRo");
			if (browser.TextBoxByIdIsVisible("PolicyAcordClientAppName")) browser.TextBoxByIdSetValue("PolicyAcordClientAppName", "Scripting Tool");
			if (browser.TextBoxByIdIsVisible("PolicyOriginSource")) browser.TextBoxByIdSetValue("PolicyOriginSource", "SCR");
		}
		/// <summary>
		/// Fills the relationship list and, when one applies, the status reason for household
		/// candidate row s.
		/// </summary>
		void HandleDriverStatus(Driver driver, int s, string fullName, bool addedToSafecoList)
        {
			string relationshipToInsuredSelectlistId = "PolicyDriverCandidates" + s.ToString() + "CandidateRelationship";
			string statusReasonsSelectedId = "PolicyDriverCandidates" + s.ToString() + "CandidateRelationshipReasonS";
			string ownerCode = "";
			string reasons = "";
			if(handsFree)
            {
				// Unmatched candidates are marked as unknown to the customer, with no reason set.
				if(!addedToSafecoList)
                {
					ownerCode = "Unknown - Customer does not know this operator";
					infoBox.Update(browser.SafehWnd(), "Set as Unknown - Customer does not know this operator", LogFileName);
					if (browser.SelectListByIdSetBySelection(relationshipToInsuredSelectlistId, ownerCode, new string[] { "Highlight" }) == "NoPage") return;
				}
				else
                {
					// Matched candidates are mapped from the lead relationship: spouse, relative
					// or partner become resident relatives, children stay children, and parent,
					// employee or other become roommates; any other value, such as "Insured",
					// leaves ownerCode empty and no reason is set.
					switch(driver.Relationship)
                    {
						case "Spouse":
						case "Relative":
						case "Domestic Partner":
							{
								ownerCode = "Resident Spouse/Partner/Relative";
								reasons = "Licensed operator";
								break;
							}
						case "Child":
							{
								ownerCode = "Child";
								reasons = "Licensed operator";
								break;
							}
						case "Parent":
						case "Employee":
						case "Other":
							{
								ownerCode = "Roommate";
								reasons = "Resident relative";
								break;
							}
					}
					infoBox.Update(browser.SafehWnd(), "Set as " + ownerCode, LogFileName);
					if (browser.SelectListByIdSetBySelection(relationshipToInsuredSelectlistId, ownerCode, new string[] { "Highlight" }) == "NoPage") return;
					if(!string.IsNullOrEmpty(reasons))
                    {
						infoBox.Update(browser.SafehWnd(), "Set reason to " + reasons, LogFileName);
						if (browser.SelectListByIdSetBySelection(statusReasonsSelectedId, reasons, new string[] { "Highlight" }) == "NoPage") return;
					}
				}
            }
			else
            {
				// Manual mode lets the user pick the relationship from the site's own options,
				// then, unless the answer is unknown, deceased or duplicate, pick a status reason
				// from GetListFromStatus for that relationship.
				infoBox.Update(browser.SafehWnd(), "Select Relation to Insured for " + fullName + " (Relative or Roommate?)", LogFileName, true);
				SetCoordinates();
				CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
				CB.txtMessage.Text = "Please Select Relation to Insured " + fullName + " (Relative or Roommate?)";
				CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(relationshipToInsuredSelectlistId);
				CB.cboComboBox.SelectedItem = "";
				CB.lblEntry.Text = "Relative or Roommate?";
				CB.TopMost = true;
				CB.ShowDialog();
				ownerCode = CB.cboComboBox.Text;
				if (browser.SelectListByIdSetBySelection(relationshipToInsuredSelectlistId, ownerCode, new string[] { "Highlight" }) == "NoPage") return;
				CB = null;
				if (ownerCode != "Unknown - Customer does not know this operator" && ownerCode != "Deceased" && ownerCode != "Duplicate Operator")
				{
					infoBox.Update(browser.SafehWnd(), "Select Household Status for " + fullName + " (Have their own policy?)", LogFileName, true);
					SetCoordinates();
					CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
					CB.txtMessage.Text = "Select Household Status for " + fullName + " (Have their own policy?)";
					CB.cboComboBox.DataSource = GetListFromStatus(ownerCode);
					CB.cboComboBox.SelectedItem = "";
					CB.lblEntry.Text = "Have their own policy?";
					CB.TopMost = true;
					CB.ShowDialog();
					reasons = CB.cboComboBox.Text;
					if (browser.SelectListByIdSetBySelection(statusReasonsSelectedId, reasons, new string[] { "Highlight" }) == "NoPage") return;
					CB = null;
				}
			}
		}
		/// <summary>
		/// Returns the index of the word used as last name: 2 for three or more words, 1 for two,
		/// and 0 for one word; a null array throws inside the try, is logged and also returns 0.
		/// </summary>
		int GetLastNameIndex(string[] name)
		{
			int lastnameindex = 0;
			try
			{
				if (name.Length >= 3)
					lastnameindex = 2;
				else if (name.Length == 2)
					lastnameindex = 1;
			}
			catch (Exception ex) { Logging.writeLog("Error in SplitFullName Method: " + ex.Message, LogFileName); }
			return lastnameindex;
		}

		string GaragedLocationsPage()
		{
			infoBox.Update(browser.SafehWnd(), "Garaged Locations Page", LogFileName);
			if (!GaragedLocationsPageVisited)
			{
				GaragedLocationsPageVisited = true;
				// Addresses whose first line differs exactly from the client's mailing line are
				// entered; a difference only in case or spacing still counts as different.
				List<Address> remainingAddresses = garageList.Where(g => g.Line1 != client.Address).ToList();
				for (int i = 0; i < remainingAddresses.Count(); i++)
				{
					Address address = remainingAddresses[i];
					// Site location rows for these start at index 2; each after the first needs
					// its Add button, e.g. the second address clicks btnAdd2 and fills
					// PolicyLocations3.
					int offset = i + 2;
					if (i > 0)
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Add new item", LogFileName);
						if (browser.ImageByNameClick(string.Format("btnAdd{0}", i + 1), new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyLocations" + offset.ToString() + "AddressLine1", address.Line1, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					if (!string.IsNullOrWhiteSpace(address.Line2))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
						if (browser.TextBoxByIdSetValue("PolicyLocations" + offset.ToString() + "AddressLine2", address.Line2, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyLocations" + offset.ToString() + "ZipCode", address.Zip, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					// Three ticks pass after the zip code before the city is typed.
					CF.WaitUsingTicks(3);
					infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyLocations" + offset.ToString() + "City", address.City, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					// The state is chosen by full name, and only when the state list is enabled.
					if (!browser.SelectListByIdIsDisabled("PolicyLocations" + offset.ToString() + "State"))
					{
						string StateValue = CF.GetStateFromAbrev(address.State.ToUpper());
						infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyLocations" + offset.ToString() + "State", StateValue, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
			}
			// Continue or the prompt runs on every visit, then the method waits until the county
			// list for row 2 is gone.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Garaged Locations Page Completed.  Click Continue", LogFileName, true);
			}
			while (browser.SelectListByIdExists("PolicyLocations2County") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string DriversPage()
		{
			infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);
			if (!DriversPageVisited)
			{
				DriversPageVisited = true;
				// When the household page never ran, the driver count starts at 1.
				if (!HouseholdPageVisited) driverCount = 1;
				// Matched household drivers fill site slots 1, 2 and on in match order, each with
				// the first lead driver of the same first and last name, ignoring case.
				if (SafecoDriverList.Count > 0)
				{
					for (int i = 0; i < SafecoDriverList.Count; i++)
					{
						SafecoDriver safecoDriver = SafecoDriverList[i];
						for (int j = 0; j < driversList.Count; j++)
						{
							if (safecoDriver.FirstName.ToUpper().Equals(driversList[j].NameFirst.ToUpper()) && safecoDriver.LastName.ToUpper().Equals(driversList[j].NameLast.ToUpper()))
							{
								FillDriver(i + 1, j);
								break;
							}
						}
					}
				}
				if (driversList.Count > 0)
				{
					// Remaining lead drivers use the same index for site slot and lead list: with
					// one match and three lead drivers, lead drivers 1 and 2 go to slots 2 and 3.
					for (int i = SafecoDriverList.Count; i < driversList.Count; i++)
					{
						// A missing gender list means the slot does not exist yet, so Add Driver
						// is clicked and the loop waits until the slot appears, the window leaves
						// the carrier domain, or quoting stops.
						if (!browser.SelectListByIdExists("PolicyDrivers" + (i + 1).ToString() + "PersonGender"))
						{
							infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName);
							if (browser.ImageByIdClick("btnAddDriver", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							CF.WaitUsingTicks(3);
							while (browser.GETURL().Contains("safeco.com") && !browser.SelectListByIdExists("PolicyDrivers" + (i + 1).ToString() + "PersonGender", new string[] { LogFileName }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
						}
						infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
						if (browser.TextBoxByIdSetValue("PolicyDrivers" + (i + 1).ToString() + "PersonFirstName", driversList[i].NameFirst, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						if (!string.IsNullOrWhiteSpace(driversList[i].NameMiddle))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
							if (browser.TextBoxByIdSetValue("PolicyDrivers" + (i + 1).ToString() + "PersonMiddleName", driversList[i].NameMiddle, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						}
						infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
						if (browser.TextBoxByIdSetValue("PolicyDrivers" + (i + 1).ToString() + "PersonLastName", driversList[i].NameLast, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						infoBox.Update(browser.SafehWnd(), "Setting Birth Date", LogFileName);
						if (browser.TextBoxByIdSetValue("PolicyDrivers" + (i + 1).ToString() + "PersonBirthdate", driversList[i].DateOfBirth, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
						FillDriver(i + 1, i);
						CF.WaitUsingTicks(2);
					}
				}
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Drivers Page Completed.  Verify Entries and Click Continue", LogFileName, true);
			}
			// While waiting to leave the page, each tick runs CheckForError, which may fix a
			// cost-new error or end the run.
			while (browser.DivByIdExists("divDriverInfoBar", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string FillDriver(int s, int x)
		{
			// s is the one-based site slot and x the lead driver index; x 0 is the applicant and
			// gets occupation and education here, while other drivers get relationship and SSN.
			var driver = driversList[x];
			var driversAutomate = browser as AutomateChrome;
			if (driversAutomate != null)
			{
				try
				{
					// Waits up to 10 seconds for the slot's gender list to be visible; a timeout
					// is logged and filling continues anyway.
					var wait = new WebDriverWait(driversAutomate._driver, TimeSpan.FromSeconds(10));
					var PolicyDriversGender = wait.Until(ExpectedConditions.ElementIsVisible(By.Id($"PolicyDrivers{s}PersonGender")));
				}
				catch (Exception e)
				{
					Logging.writeLog("Error in FillDriver Method Exception thrown in WebDriverWait: " + e.Message, LogFileName);
				}
			}

			if (!string.IsNullOrWhiteSpace(driver.RatedDriver))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Driver Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "DriverType", driver.RatedDriver, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
			if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonGender", driver.Gender, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			string maritalStatus = GetMaritalStatus(driver.MaritalStatus);
			infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
			if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonMaritalStatus", maritalStatus, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			// For non-applicants an "Insured" relationship is sent as "Other", and when the site
			// leaves the list unselected after "Other" the "Other Relative" option is tried.
			if (x != 0)
			{
				string rel = GetRelationship(driver.Relationship);
				if (rel == "Insured")
				{
					rel = "Other";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Relationship to Insured", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "RelationshipToInsured", rel, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				if (browser.SelectListByIdGetSelection("PolicyDrivers" + s.ToString() + "RelationshipToInsured") == "<Select>")
				{
					if (rel == "Other")
					{
						if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "RelationshipToInsured", "Other Relative", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				// The SSN is entered only when decryption yields nine digits, split 3, 2 and 4
				// across the three masked boxes.
				string dsn = driver.SSN;
				if (!string.IsNullOrWhiteSpace(dsn))
				{
					string dsn2 = Encryption.DecryptIt(driver.SSN);
					dsn = CF.GetNumbersOnly(dsn2);
					if (dsn.Length == 9)
					{
						string[] ssn = new string[] { dsn.Substring(0, 3), dsn.Substring(3, 2), dsn.Substring(5, 4) };
						infoBox.Update(browser.SafehWnd(), "Setting Social", LogFileName);
						infoBox.Update(browser.SafehWnd(), "Setting Social Security Number", LogFileName);
						if (browser.TextBoxByNameSetValue("PolicyDrivers" + s.ToString() + "PersonSocialSecurityNumberFirstThree", ssn[0], new string[] { "Highlight", "Change", "KeyUP", "KeyPress", "Password" }) == "NoPage") return "Closed Unexpectedly";
						if (browser.TextBoxByNameSetValue("PolicyDrivers" + s.ToString() + "PersonSocialSecurityNumberMiddleTwo", ssn[1], new string[] { "Highlight", "Change", "KeyUP", "KeyPress", "Password" }) == "NoPage") return "Closed Unexpectedly";
						if (browser.TextBoxByNameSetValue("PolicyDrivers" + s.ToString() + "PersonSocialSecurityNumberLastFour", ssn[2], new string[] { "Highlight", "Change", "KeyUP", "KeyPress", "Password" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
			}
			// An unlicensed driver gets the "XX" license state and no first-licensed age.
			if (driver.LicenseStatus == "Not Licensed")
			{
				licenseState = "XX";
			}
			else {
				licenseState = driver.LicenseState;
			}
			if (!string.IsNullOrWhiteSpace(licenseState))
			{
				infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
				if (browser.SelectListByIdSetByValue("PolicyDrivers" + s.ToString() + "LicenseState", licenseState, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			if (driver.LicenseStatus != "Not Licensed")
			{
				string age = driver.AgeFirstLicensed;
				infoBox.Update(browser.SafehWnd(), "Setting Age when first licensed", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyDrivers" + s.ToString() + "FirstAgeLicensed", age, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(1);
			}
			// Suspended or revoked within five years: "Yes" picks the YNY radio, any other value
			// YNN.
			string rspSuspendedRevoked = driver.SuspendRevoked5 == "Yes" ? "PolicyDrivers" + s.ToString() + "LicenseSuspendedRevokedYNY" : "PolicyDrivers" + s.ToString() + "LicenseSuspendedRevokedYNN";
			infoBox.Update(browser.SafehWnd(), "Setting Driver's license suspended or revoked in 5 years?", LogFileName);
			if (browser.RadioButtonByIdClick(rspSuspendedRevoked, new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			// Occupation and education are filled only for the applicant and only when the
			// business type list exists; "Additional Occupations" also needs the industry and,
			// when the occupation list is empty, the occupation title with a fixed fallback.
			if (browser.SelectListByIdExists("PolicyDrivers" + s.ToString() + "PersonBusinessTypeCategory", new string[] { "NoRegEx" }))
			{
				if (x == 0)
				{
					string common = GetOccupation(driver.Occupation, true);
					if (!string.IsNullOrWhiteSpace(common))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Common Occupations", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonCommonOccupationCategory", common, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
						if (common == "Additional Occupations")
						{
							infoBox.Update(browser.SafehWnd(), "Setting Business / Industry", LogFileName);
							if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonBusinessTypeCategory", driver.Occupation, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("PolicyDrivers" + s.ToString() + "PersonOccupationCategory")))
							{
								string occupation = driver.OccupationTitle;
								if (string.IsNullOrWhiteSpace(occupation)) occupation = "Other - May not Qualify for Best Price";
								infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
								if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonOccupationCategory", occupation, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							}
						}
					}

					string edu = GetEducation(driver.EducationLevel);
					infoBox.Update(browser.SafehWnd(), "Setting Education", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyDrivers" + s.ToString() + "PersonEducation", edu, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			// A valid course date less than three years old answers the training course Yes and
			// types the date; anything else answers No, and the question is skipped when its Yes
			// radio is not enabled.
			if (RadioButtonValid("PolicyDrivers" + s.ToString() + "AccidentPrevCourseYNY"))
			{
				bool defCourse = false;
				if (!string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate))
					if (CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate, false) < 3) defCourse = true;
				if (defCourse)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Driver Training Course", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "AccidentPrevCourseYNY", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Setting Driver Training Course Date", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyDrivers" + s.ToString() + "AccidentPrevCourseDate", driver.DefensiveDriverCourseDate, new string[] { "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting No Driver Training Course", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "AccidentPrevCourseYNN", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			// Student discounts are checked only when the lead flags them and the box is enabled.
			if (driver.GoodStudent && CheckBoxValid("PolicyDrivers" + s.ToString() + "GoodStudentDiscYN"))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Good Student Discount", LogFileName);
				if (browser.CheckBoxByIdCheck("PolicyDrivers" + s.ToString() + "GoodStudentDiscYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			if (driver.StudentOver100MilesAway && CheckBoxValid("PolicyDrivers" + s.ToString() + "DistantStudentDiscYN"))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Distant Student Discount", LogFileName);
				if (browser.CheckBoxByIdCheck("PolicyDrivers" + s.ToString() + "DistantStudentDiscYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			// Drivers aged 55 or more with any course date also get the accident prevention course
			// entry and its date.
			int Age = CF.GetYearsDifferenceFromDate(driver.DateOfBirth, false);
			if (Age >= 55 && !string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Accident Prevention Course", LogFileName);
				if (browser.CheckBoxByIdCheck("PolicyDrivers" + s.ToString() + "AccidentPrevCourseYNY", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Accident Prevention Course Date", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyDrivers" + s.ToString() + "AccidentPrevCourseDate", driver.DefensiveDriverCourseDate, new string[] { "Highlight", "Blur" }) == "NoPage") return "Closed Unexpectedly";
			}
			CF.WaitUsingTicks(1);
			// An SR-22 requirement is answered No with a note in hands-free mode; manual mode
			// answers Yes and waits until both filing dates and the filing state are entered or
			// Yes is unchecked.
			if (browser.RadioButtonByIdExists("PolicyDrivers" + s.ToString() + "SR22FilingYNY"))
			{
				if (driver.SR22FR44 == "SR-22 Required")
				{
					if (handsFree)
					{
						aqMessages += "SR22 Information must be entered manually." + Environment.NewLine;
						infoBox.Update(browser.SafehWnd(), "Setting SR-22 Filling - No", LogFileName);
						if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "SR22FilingYNN", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting SR-22 Filling - Yes", LogFileName);
						if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "SR22FilingYNY", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						infoBox.Update(browser.SafehWnd(), "Enter SR-22 Filing Dates and State", LogFileName, true);
						while ((string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyDrivers" + s.ToString() + "SR22FilingDate"))
							|| string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyDrivers" + s.ToString() + "SR22FilingEndDate"))
							|| string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("PolicyDrivers" + s.ToString() + "SR22FilingState"))
							) && browser.RadioButtonByIdChecked("PolicyDrivers" + s.ToString() + "SR22FilingYNY"))
						{
							CF.WaitUsingTicks(1);
							browser.RadioButtonByIdChecked("PolicyDrivers" + s.ToString() + "SR22FilingYNY");
							CF.WaitUsingTicks(1);
						}
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting SR-22 Filling - No", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "SR22FilingYNN", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			// An FR-44 requirement only adds a note in hands-free mode; manual mode answers Yes
			// and waits for the filing details, and any other value answers No.
			if (browser.RadioButtonByIdExists("PolicyDrivers" + s.ToString() + "FR44FilingYNY"))
			{

				if (driver.SR22FR44 == "FR-44 Required")
				{
					if (handsFree)
					{
						aqMessages += "SR22 Information must be entered manually." + Environment.NewLine;
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting FR-44 Filling - Yes", LogFileName);
						if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "FR44FilingYNY", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						infoBox.Update(browser.SafehWnd(), "Enter FR-44 Filing Dates and State", LogFileName, true);
						while ((string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyDrivers" + s.ToString() + "FR44FilingDate"))
							|| string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyDrivers" + s.ToString() + "FR44FilingEndDate"))
							|| string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("PolicyDrivers" + s.ToString() + "FR44FilingState"))
							) && browser.RadioButtonByIdChecked("PolicyDrivers" + s.ToString() + "SR22FilingYNY"))
							CF.WaitUsingTicks(1);
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Setting FR-44 Filling - No", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyDrivers" + s.ToString() + "FR44FilingYNN", new string[] { "UseJavaScript", "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			return "";
		}

		string VehiclesPage()
		{
			infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);
			if (!VehiclesPageVisited)
			{
				VehiclesPageVisited = true;
				for (int i = 0; i < 5; i++)
				{
					autoFound[i] = -1;
				}
				// With no lead vehicles only the first vehicle's use is set.
				if (autosList.Count == 0)
				{
					infoBox.Update(browser.SafehWnd(), "Setting Vehicle Use", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyVehicles1Use", "Pleasure or Work/School < 4 miles", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					int vehiclesComplete = 0;
					// Vehicles already on the site are counted by GetListYearMake and filled
					// first, site row i + 1 with lead vehicle i.
					List<string> yearMakes = GetListYearMake();
					vehiclesComplete = yearMakes.Count;
					if (vehiclesComplete > 0)
					{
						for (int i = 0; i < vehiclesComplete; i++)
						{
							FillAutoInfo(i);
						}
					}
					// The second loop runs only when local vehicles outnumber those already on the
					// site, and it starts after the vehicles already on the site.
					if (vehiclesComplete < autosList.Count)
					{
						// When rows already existed, Add Vehicle is clicked once before the first
						// new vehicle and a symbol error is checked for the last existing one.
						if (vehiclesComplete > 0)
						{
							infoBox.Update(browser.SafehWnd(), "Vehicle Complete.  Clicked Add Vehicle", LogFileName);
							if (browser.ElementByIdClick("btnAddVehicle", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							CF.WaitUsingTicks(1);
							CheckForError(autosList[vehiclesComplete - 1]);
						}
						for (int i = vehiclesComplete; i < autosList.Count; i++)
						{
							int selected = i + 1;
							bool skipIteration = false;
							for (int j = 0; j < autoFound.Length; j++)
							{
								if (autoFound[j] == i)
								{
									skipIteration = true;
									break;
								}
							}
							if (!skipIteration)
							{
								FillAutoInfo(i);
								// After each added vehicle except the last, Add Vehicle is
								// clicked, a symbol error handled, and any floating error texts
								// logged.
								if (i != autosList.Count - 1)
								{
									infoBox.Update(browser.SafehWnd(), "Vehicle Complete.  Clicked Add Vehicle", LogFileName);
									if (browser.ElementByIdClick("btnAddVehicle", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
									CF.WaitUsingTicks(1);
									CheckForError(autosList[i]);
									if (browser.DivByIdExists("errorMsg"))
									{
										var errorMsgs = browser as AutomateChrome;
										if (errorMsgs != null)
										{
											ReadOnlyCollection<IWebElement> errorMessage = errorMsgs._driver.FindElements(By.ClassName("floatBoxItem"));
											for (int index = 0; index < errorMessage.Count; index++)
											{
												if (!string.IsNullOrWhiteSpace(errorMessage[index].Text.ToString()))
												{
													Logging.writeLog("Error: " + errorMessage[index].Text.ToString(), LogFileName);
												}
											}
										}
									}
								}
							}
							if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
						}
					}
				}
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Vehicles Completed.  Verify Entries and Click Continue", LogFileName, true);
			}
			// Continue or the prompt runs on every visit; the wait loop keeps running
			// CheckForError until the principal operator list is gone.
			while (browser.SelectListByIdExists("PolicyVehicles1mp_PrincipalOperator_ID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		/// <summary>
		/// Handles a "Symbol" error for a vehicle: hands-free closes the message, enters symbol 11,
		/// notes it for review, and when cost new is blank fills it and clicks Add Vehicle; manual
		/// mode waits for the user to type a symbol.
		/// </summary>
		void CheckForError(Auto auto)
		{
			string errorMsg = browser.DivByIdGetText("errorItem");
			if (!string.IsNullOrEmpty(errorMsg) && errorMsg.Contains("Symbol"))
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Closing Disclosure Message", LogFileName);
					if (browser.SpanByTextClick("Esc or Close", new string[] { "Highlight" }) == "NoPage") return;
					infoBox.Update(browser.SafehWnd(), "Setting symbol", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyVehicleSymbol", "11", new string[] { "Highlight", "Blur" }) == "NoPage") return;
					aqMessages += "Vehicle symbol set to 11 for vehicle " + auto.Make + ". Verify and update on site before binding.";
					if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyVehicleCostNew")))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Cost New", LogFileName);
						if (browser.TextBoxByIdSetValue("PolicyVehicleCostNew", auto.CostNewValue, new string[] { "Highlight", "Change" }) == "NoPage") return;
						CF.WaitUsingTicks(2);
						infoBox.Update(browser.SafehWnd(), "Vehicle Complete.  Clicked Add Vehicle", LogFileName);
						if (browser.LinkByTextClick("Add Vehicle", new string[] { "Highlight" }) == "NoPage") return;
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Symbol is required. Enter Symbol for this vehicle.", LogFileName, true);
					while (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PolicyVehicleSymbol")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
					infoBox.Update(browser.SafehWnd(), "Vehicle Complete.  Click Add Vehicle", LogFileName, true);
				}
			}
		}

		/// <summary>
		/// Collects "year*make" for site vehicle rows 1 to 9 that have a model year, for example
		/// "2018*MAKE"; VehiclesPage only uses the count.
		/// </summary>
		List<string> GetListYearMake()
		{
			List<string> yearMakeAlreadyBound = new List<string>();
			for (int i = 1; i < 10; i++)
			{
				if (!string.IsNullOrEmpty(browser.TextBoxByIdGetValue("PolicyVehicles" + i + "ModelYear")))
				{
					string year = browser.TextBoxByIdGetValue("PolicyVehicles" + i + "ModelYear");
					string make = browser.SelectListByIdGetSelection("PolicyVehicles" + i + "Make");
					yearMakeAlreadyBound.Add(year + "*" + make);
				}
			}
			return yearMakeAlreadyBound;
		}

		/// <summary>
		/// Handles the shared error box: a cost-new message is answered by copying its amount, a
		/// prior expiration message is just dismissed, and any other message records a zero quote
		/// and then ends a hands-free run or waits for the user to clear it.
		/// </summary>
		void CheckForError()
		{
			string errorMsg = browser.DivByIdGetText("errorItem");
			if (!string.IsNullOrEmpty(errorMsg))
			{
				if (errorMsg.Contains("Actual Cash Value: A cost new of"))
				{
					// Takes ten characters from the first "$" and keeps the digits: "$25,000 is"
					// becomes "25000".
					string fixValue = CF.GetNumbersOnly(errorMsg.Substring(errorMsg.IndexOf("$"), 10));
					infoBox.Update(browser.SafehWnd(), "Setting Cost New", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyVehicleCostNew", fixValue, new string[] { "Highlight", "Change" }) == "NoPage") return;
					infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
					if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
				}
				else if (errorMsg.Contains("Underwriting Screen\r\nAuto Policy Expiration Date:\r\nThe expiration date of current / prior policy cannot be prior to this quote ")) {
					if (browser.SpanByTextExists("Esc or Close")) browser.SpanByTextClick("Esc or Close");
					return;
				}
				else
				{
					CreateZeroQuote(errorMsg);
					if (handsFree)
					{
						valid = false;
						result = "Error";
						browser.Close();
						return;
					}
					infoBox.Update(browser.SafehWnd(), "Errors on site, resolve or close site to continue.", LogFileName, true);
					while (!string.IsNullOrWhiteSpace(browser.DivByIdGetText("errorItem")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
				}
			}
		}

		string FillAutoInfo(int x)
		{
			// i is the one-based site row for lead vehicle x; garageList must hold an entry at
			// index x.
			int i = x + 1;

			int s = x;
			string vin = browser.TextBoxByIdGetValue("PolicyVehicles" + i.ToString() + "VIN");
			string year = browser.TextBoxByIdGetValue("PolicyVehicles" + i.ToString() + "ModelYear");
			string make = browser.SelectListByIdGetSelection("PolicyVehicles" + i.ToString() + "Make");
			Address garageLocation = garageList[s];
			// The garaged location is chosen by partial match on the address's first line.
			if (browser.SelectListByIdExists("PolicyVehicles" + i.ToString() + "mp_GaragedLocation_ID", new string[] { "UseRegEx" }))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Garaged Location", LogFileName);
				if (browser.SelectListByIdSetBySelectionPartialMatch("PolicyVehicles" + i.ToString() + "mp_GaragedLocation_ID", garageLocation.Line1, new string[] { "UseRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			// When year and make are already shown, the principal operator is set before the VIN
			// work and again after it.
			if (!string.IsNullOrEmpty(year) && !string.IsNullOrEmpty(make))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Principal Operator", LogFileName);
				SetPrimaryDriver(i, year, make);
			}
			if (browser.TextBoxByIdExists("PolicyVehicles" + i.ToString() + "VIN"))
			{
				if (!string.IsNullOrWhiteSpace(autosList[x].VIN))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Vehicle VIN", LogFileName);
					if (browser.RadioButtonByIdClick("PolicyVehicles" + i.ToString() + "VINKnownYNY", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					string findVin = autosList[x].VIN.ToUpper();
					// A VIN of 10 to 16 characters is completed by CF.CreateVINWithCheckSum before
					// typing; other lengths are typed as is.
					if (findVin.Length >= 10 && findVin.Length < 17)
					{
						findVin = CF.CreateVINWithCheckSum(findVin);
					}
					infoBox.Update(browser.SafehWnd(), "Setting Vehicle VIN", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "VIN", findVin, new string[] { "NoRegEx", "Highlight", "Blur", "KeyPress" }) == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(3);
					// A message after the VIN means it was not accepted: a suggested VIN button is
					// taken if offered, the message closed, and the vehicle entered by year, make
					// and model instead.
					if (browser.SpanByTextExists("Esc or Close", new string[] { "UseRegEx" }))
					{
						string revisedVehicleVin = string.Empty;
						try
						{
							var automateChrome = browser as AutomateChrome;
							if (automateChrome != null)
							{
								if (automateChrome._driver.FindElements(By.ClassName("VINSuggestionbutton")).Count > 0)
								{
									infoBox.Update(browser.SafehWnd(), "VIN Entered is Invalid, Detecting the suggested change by the Carriers Website...", LogFileName);
									revisedVehicleVin = automateChrome._driver.FindElement(By.ClassName("VINSuggestionbutton")).GetAttribute("value");
									Logging.writeLog("The Website detects the VIN submitted " + findVin + " is invalid and suggests " + revisedVehicleVin + " instead", LogFileName);
									if (browser.ButtonByClassClick("VINSuggestionbutton") == "NoPage") return "Closed Unexpectedly";
								}
							}
						}
						catch (Exception ex) { Logging.writeLog("Error Setting VIN Number TextBox Value: " + ex.Message, LogFileName); }
						if (browser.SpanByTextExists("Esc or Close", new string[] { "UseRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Closing Error Message", LogFileName);
							if (browser.SpanByTextClick("Esc or Close", new string[] { "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
						}
						SetVehicleInfo(x);
						CF.WaitUsingTicks(2);
						browser.AttachToPageByURL("http://personal.safeco.com/", 3);
						browser.WaitForComplete(10);
					}
					// The VIN lookup image starts a lookup; the code waits for the vehicle use
					// list, and a lookup error is closed, the VIN override box checked, and year,
					// make and model entered.
					if (browser.ImageByIdExists("imgVINLookUp"))
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Get VIN Information", LogFileName);
						if (browser.ImageByIdClick("imgVINLookUp", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						CF.WaitUsingTicks(2);
						while (!browser.SelectListByIdExists("PolicyVehicleUse") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
						if (browser.DivByIdExists("errorItem", new string[] { "UseRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Clicked Close", LogFileName);
							if (browser.SpanByTextClick("Esc or Close", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							infoBox.Update(browser.SafehWnd(), "Checked VIN is correct as displayed", LogFileName);
							if (browser.CheckBoxByIdCheck("PolicyVehicleVINOverrideYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							SetVehicleInfo(x);
						}
					}
					year = browser.TextBoxByIdGetValue("PolicyVehicles" + i.ToString() + "ModelYear");
					make = browser.SelectListByIdGetSelection("PolicyVehicles" + i.ToString() + "Make");
					if (!string.IsNullOrEmpty(year) && !string.IsNullOrEmpty(make))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Principal Operator", LogFileName);
						SetPrimaryDriver(i, year, make);
					}
				}
				else
				{
					// A lead vehicle without a VIN is entered by year, make and model.
					SetVehicleInfo(x);
					year = browser.TextBoxByIdGetValue("PolicyVehicles" + i.ToString() + "ModelYear");
					make = browser.SelectListByIdGetSelection("PolicyVehicles" + i.ToString() + "Make");
					if (!string.IsNullOrEmpty(year) && !string.IsNullOrEmpty(make))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Principal Operator", LogFileName);
						SetPrimaryDriver(i, year, make);
					}
				}
			}
			// Usage is filled at the end unless an earlier step returned on a closed page.
			FillVehicleUsage(x);
			return "";
		}

		string FillVehicleUsage(int x)
		{
			int i = x + 1;
			// Initial values for use, ownership and mileage; each is overwritten from the lead
			// vehicle whenever x is not negative.
			string vehicleUse = "Pleasure or Work/School < 4 miles";
			string ownershipType = "Owned";
			string antiTheft = "";
			string milesOneWay = "10";
			string monthsDaysWeek = "5";
			string annualMiles = "12000";
			string yearsOwned = "0";
			string rideShare = "";

			if (x >= 0)
            {
				Auto a = autosList[x];
				vehicleUse = GetVehicleUse(a.UseType, a.MilesOneWay);
				ownershipType = GetVehicalOwnership(a.OwnershipStatus);
				antiTheft = GetAntiTheft(a.AntiTheft);

				// All three mileage values depend on AnnualMileage: when it is blank, miles one
				// way becomes "10" and days "5" even if the lead gave them, and annual miles
				// "12000".
				milesOneWay = (!string.IsNullOrWhiteSpace(a.AnnualMileage) ? a.MilesOneWay : "10");
				monthsDaysWeek = (!string.IsNullOrWhiteSpace(a.AnnualMileage) ? a.DaysPerWeek : "5");
				annualMiles = (!string.IsNullOrWhiteSpace(a.AnnualMileage) ? a.AnnualMileage : "12000");
				yearsOwned = GetYearsOwned(a.LengthOfOwnership);
				rideShare = a.RideShare ? "Y" : "N";
			}
			if (browser.TextBoxByIdIsVisible("PolicyVehicles" + i.ToString() + "CostNew"))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Cost New", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "CostNew", autosList[x].CostNewValue, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(2);
			}
			infoBox.Update(browser.SafehWnd(), "Setting Vehicle Usage", LogFileName);
			if (browser.SelectListByIdSetBySelection("PolicyVehicles" + i.ToString() + "Use", vehicleUse, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
			// Commuting 4 or more miles also needs miles one way and days per week; blanks take 10
			// and 5 hands-free or are asked for in manual mode.
			if (vehicleUse == "Work/School 4 or more miles")
			{
				if (string.IsNullOrWhiteSpace(milesOneWay))
				{
					if (handsFree)
					{
						milesOneWay = "10";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Enter Mileage One Way", LogFileName, true);
						SetCoordinates();
						TB = new FormTextBox(xCoordinate, yCoordinate);
						TB.txtMessage.Text = "Click Box and Enter Mileage One Way";
						TB.txtEntry.Text = "";
						TB.TopMost = true;
						TB.ShowDialog();
						milesOneWay = TB.txtEntry.Text;
						TB = null;
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Mileage One Way", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "MilesOneWayToWorkSchool", milesOneWay, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				if (string.IsNullOrWhiteSpace(monthsDaysWeek))
				{
					if (handsFree)
					{
						monthsDaysWeek = "5";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Select Days Per Week vehicle driven to work/school", LogFileName, true);
						SetCoordinates();
						CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
						CB.txtMessage.Text = "Please Select Days Per Week vehicle driven to work/school";
						CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("PolicyVehicles" + i.ToString() + "DaysPerWeekDrivenToWorkSchool");
						CB.cboComboBox.SelectedItem = "5";
						CB.lblEntry.Text = "Days Per Week";
						CB.TopMost = true;
						CB.ShowDialog();
						monthsDaysWeek = CB.cboComboBox.Text;
						CB = null;
					}
				}
				infoBox.Update(browser.SafehWnd(), "Setting Days Per Week driven to Work/School", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + i.ToString() + "DaysPerWeekDrivenToWorkSchool", monthsDaysWeek, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
			}
			if (!string.IsNullOrWhiteSpace(annualMiles))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "AnnualMiles", annualMiles, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
			}
			CF.WaitUsingTicks(2);
			if (browser.SelectListByIdExists("PolicyVehicles" + i.ToString() + "OwnershipType"))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Vehicle Ownership", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + i.ToString() + "OwnershipType", ownershipType, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
			}
			CF.WaitUsingTicks(2);
			if (!string.IsNullOrWhiteSpace(antiTheft))
			{
				if (browser.SelectListByIdExists("PolicyVehicles" + i.ToString() + "AntiTheftCrType"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Anti-Theft", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyVehicles" + i.ToString() + "AntiTheftCrType", antiTheft, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			if (browser.TextBoxByIdExists("PolicyVehicles" + i.ToString() + "YearsVehicleOwned"))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Years Vehicle Owned", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "YearsVehicleOwned", yearsOwned, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
			}
			// The rideshare radio id ends with Y or N, e.g. RideshareDeliveryYNN for a vehicle not
			// used for rideshare, and is clicked only when it exists.
			if (browser.RadioButtonByIdExists("PolicyVehicles" + i.ToString() + "RideshareDeliveryYN" + rideShare, new string[] { "NoRegEx" }))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Vehicle Used for Ridesharing or Delivery Services", LogFileName);
				if (browser.RadioButtonByIdClick("PolicyVehicles" + i.ToString() + "RideshareDeliveryYN" + rideShare, new string[] { "NoRegEx", "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			return "";
		}

		void SetVehicleInfo(int x)
		{
			int i = x + 1;
			// Marks the VIN unknown and enters year and make, then uses the model popup; every
			// failure inside is swallowed.
			infoBox.Update(browser.SafehWnd(), "Setting Vehicle VIN is Unknown", LogFileName);
			if (browser.RadioButtonByIdClick("PolicyVehicles" + i.ToString() + "VINKnownYNN", new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return;
			try
			{
				infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model Year", LogFileName);
				if (browser.TextBoxByIdSetValue("PolicyVehicles" + i.ToString() + "ModelYear", autosList[x].Year.ToString(), new string[] { "Highlight" }) == "NoPage") return;
				string findMake = autosList[x].Make;
				// One hyphenated make name is rewritten with a space to match the site's make
				// list.
				if (findMake == "Mercedes-Benz") findMake = "Mercedes Benz";
				infoBox.Update(browser.SafehWnd(), "Setting Vehicle Make", LogFileName);
				if (browser.SelectListByIdSetBySelectionPartialMatch("PolicyVehicles" + i.ToString() + "Make", findMake, new string[] { "Highlight" }) == "NoPage") return;
				infoBox.Update(browser.SafehWnd(), "Clicked Get Model", LogFileName);
				if (browser.ImageByIdClick("imgGetModel(" + i + ")", new string[] { "Highlight" }) == "NoPage") return;
				CF.WaitUsingTicks(2);

				try
				{
					if (browser is AutomateChrome)
					{
						var btSearch = (AutomateChrome)browser;

						// The model chooser opens as a separate window found by its title.
						btSearch.AttachToPageByTitle("Model Selector", 1, true);
						IWebElement foundRadioButton = null;
						IWebElement resultRow = null;
						List<IWebElement> RadioButtons = new List<IWebElement>();
						string submodelId = "";
						if (btSearch.Exists && btSearch.SelectListByIdExists("ModelList"))
						{
							infoBox.Update(btSearch.SafehWnd(), "Setting Vehicle Model", LogFileName);
							if (btSearch.SelectListByIdSetBySelectionPartialMatch("ModelList", autosList[x].Model, new string[] { "Highlight" }) == "NoPage") return;
							// Two scenarios, vehicle selected, no vehicle selected
							if (string.IsNullOrWhiteSpace(btSearch.SelectListByIdGetSelection("ModelList")))
							{

								var selectedModel = "";
								if (handsFree) {
									try
									{
										// Hands-free model search splits the lead model into
										// upper-case words: first it takes the first listed model
										// containing every word, then the first containing the
										// first word; for "ALPHA GT" with options "ALPHA SE" and
										// "ALPHA GT COUPE" the first pass picks "ALPHA GT COUPE".
										string[] modelParsed = autosList[x].Model.ToUpper().Split(' ');
										// First a normal loop
										if (modelParsed.Length > 0 && !string.IsNullOrEmpty(modelParsed[0]))
										{
											var modelList = btSearch.SelectListByIdGetAllSelectionsReturnList("ModelList");
											foreach (var listedModel in modelList)
											{
												if (listedModel.Contains(modelParsed[0]))
												{
													var doesMatch = true;
													foreach (string modelPart in modelParsed)
													{
														if (!listedModel.Contains(modelPart))
															doesMatch = false;
													}
													if (doesMatch)
													{
														selectedModel = listedModel;
														break;
													}
												}
											}
											// Next a partial
											if (string.IsNullOrWhiteSpace(selectedModel))
											{
												foreach (var listedModel in modelList)
												{
													if (listedModel.Contains(modelParsed[0]))
													{
														selectedModel = listedModel;
														break;
													}
												}
											}
										}
									}
									catch { }

									// With no model found the run records a zero quote, closes the
									// chooser and the main site window, and is marked invalid.
									if (string.IsNullOrWhiteSpace(selectedModel))
                                    {
										// Close vehicle popup
										CreateZeroQuote("Vehicle Model not validated for " + autosList[x].ToString() + ".");
										btSearch.Close();
										btSearch.AttachToPageByURL("safeco.com", AttachToPageTimeoutLength);
										if (!btSearch.Exists)
											btSearch.AttachToPageByURL("lmig.com", 1);
										btSearch.Close();
										valid = false;
										return;
									}
									infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
									if (btSearch.SelectListByIdSetBySelectionPartialMatch("ModelList", selectedModel, new string[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage") return;
									// Waits up to 3 seconds for the first sub-model radio button;
									// a timeout is silent, other errors are logged, and without an
									// id no sub-model is clicked before OK.
									var wait = new WebDriverWait(btSearch._driver, TimeSpan.FromSeconds(3));
									try
									{
										var radioButtonXpath = XPathBuilder.Create("rb", LogFileName, "input", "@id");
										foundRadioButton = wait.Until(ExpectedConditions.ElementExists(By.XPath(radioButtonXpath)));
										// get the row containing the search result
										resultRow = btSearch.ContainingTable(foundRadioButton);
										RadioButtons = btSearch.TableGetRows(resultRow)?.ToList();
										submodelId = foundRadioButton.GetAttribute("id");
									}
									catch (Exception ex)
									{
										if (!(ex is WebDriverTimeoutException))
										{
											Logging.writeLog("Issue while waiting for radio buttons: " + ex.Message, LogFileName);
										}
									}
									CF.WaitUsingTicks(1);

									if (string.IsNullOrWhiteSpace(submodelId))
									{
										Logging.writeLog(string.Format("No Submodule id available for vehicle: {0} {1} {2}", autosList[x].Year, autosList[x].Make, autosList[x].Model), LogFileName);
									} else {
										infoBox.Update(btSearch.SafehWnd(), "Setting SubModel", LogFileName);
										if (btSearch.RadioButtonByIdClick(submodelId, new string[] { "UseJavaScript", "Highlight", "NoRegEx", "FireChange" }) == "NoPage") return;
									}
									infoBox.Update(btSearch.SafehWnd(), "Clicked OK", LogFileName);
									if (btSearch.ImageByIdClick("btnOK", new string[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage") return;
								}
								else
								{
									infoBox.Update(btSearch.SafehWnd(), "Please Select Model and Submodel of the Vehicle using the popup, then click OK", LogFileName, true);
									while (btSearch.Exists && btSearch.SelectListByIdExists("ModelList") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
								}
							} else // Theres a selection already, just presenting the options
							{
								// When the partial match already selected a model, the sub-model
								// table is read: hands-free clicks the first radio button and OK;
								// manual mode asks the user to verify one row or choose among
								// several.
								var wait = new WebDriverWait(btSearch._driver, TimeSpan.FromSeconds(3));
								try
								{
									var radioButtonXpath = XPathBuilder.Create("rb", LogFileName, "input", "@id");
									foundRadioButton = wait.Until(ExpectedConditions.ElementExists(By.XPath(radioButtonXpath)));
									// get the row containing the search result
									resultRow = btSearch.ContainingTable(foundRadioButton);
									RadioButtons = btSearch.TableGetRows(resultRow)?.ToList();
									submodelId = foundRadioButton.GetAttribute("id");
								}
								catch (Exception ex)
								{
									if (!(ex is WebDriverTimeoutException))
									{
										Logging.writeLog("Issue while waiting for radio buttons: " + ex.Message, LogFileName);
									}
								}
								if (RadioButtons.Count > 0)
								{
									if (handsFree)
									{
										infoBox.Update(btSearch.SafehWnd(), "Setting SubModel", LogFileName);
										if (btSearch.RadioButtonByIdClick(submodelId, new string[] { "UseJavaScript", "Highlight", "NoRegEx", "FireChange" }) == "NoPage") return;
										infoBox.Update(btSearch.SafehWnd(), "Clicked OK", LogFileName);
										if (btSearch.ImageByIdClick("btnOK", new string[] { "Highlight", "NoRegEx", "FireChange", "NoWait" }) == "NoPage") return;
									}
									else
									{
										if (RadioButtons.Count == 1)
										{
											infoBox.Update(btSearch.SafehWnd(), "Verify Submodel Details, then click OK", LogFileName, true);
											while (btSearch.Exists && btSearch.SelectListByIdExists("ModelList") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
										}
										else
										{
											infoBox.Update(btSearch.SafehWnd(), "Select Submodel of the Vehicle using the popup, then click OK", LogFileName, true);
											while (btSearch.Exists && btSearch.SelectListByIdExists("ModelList") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
										}
									}
								}
								CF.WaitUsingTicks(1);
							}
						}
					}
				}
				catch { }

				// Control always returns to the main site window, trying the second domain when
				// the first is not found.
				browser.AttachToPageByURL("safeco.com", AttachToPageTimeoutLength);
				if (!browser.Exists)
					browser.AttachToPageByURL("lmig.com", 1);
			}
			catch { }
		}
		string TelematicsPage()
		{
			infoBox.Update(browser.SafehWnd(), "Telematics Page", LogFileName);
			if (!TelematicsPageVisited)
			{
				TelematicsPageVisited = true;
				// States in the telematics list get a status per driver slot, set by value to the
				// code from GetTelematicsEnrollment and only where the list is enabled; other
				// states get the opt-out box.
				if (RightTrackStatesList.Contains(autoPolicy.GarageState))
				{
					infoBox.Update(browser.SafehWnd(), "Setting RightTrack Status for each driver", LogFileName);
					if (telematics)
					{
						for (int i = 1; i <= driversList.Count; i++)
						{
							if (!browser.SelectListByIdIsDisabled($"PolicyDrivers{i}TelematicsStatus"))
							{
								if (browser.SelectListByIdSetByValue($"PolicyDrivers{i}TelematicsStatus", telematicsEnrollment, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							}
						}
						aqMessages += "RightTrack enrollment set for all drivers. ";
						// With telematics on, the explained-to-customer box is checked when
						// enabled, and both actions are noted in aqMessages.
						if (CheckBoxValid("PolicyAutoDataRightTrackExplainedYN"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting RightTrack explained to customer", LogFileName);
							if (browser.CheckBoxByIdCheck("PolicyAutoDataRightTrackExplainedYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
							aqMessages += "RightTrack Program explained to customer set to Yes.";
						}
					}
					else
					{
						for (int i = 0; i <= driversList.Count; i++)
						{
							int selectingDriver = i + 1;
							if (!browser.SelectListByIdIsDisabled("PolicyDrivers" + selectingDriver.ToString() + "TelematicsStatus"))
							{
								if (browser.SelectListByIdSetByValue("PolicyDrivers" + selectingDriver.ToString() + "TelematicsStatus", telematicsEnrollment, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							}
						}
					}
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Checking RightTrack opt out", LogFileName);
					if (browser.CheckBoxByIdCheck("PolicyAutoDataRightTrackMobileOptOutYN", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Unlike most pages, Continue and the wait sit inside the first-visit block, so a
				// second visit returns without waiting.
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
					if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Telematics Page Completed.  Verify entries and Click Continue", LogFileName, true);
				}
				while (browser.SelectListByIdExists("PolicyDrivers1TelematicsStatus") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		string ViolationsPage()
		{
			infoBox.Update(browser.SafehWnd(), "Violations Page", LogFileName);
			if (!ViolationsPageVisited)
			{
				ViolationsPageVisited = true;
				// violationIndex is the one-based site incident row; incidents are chosen with the
				// same five-year test as the translator's total.
				int violationIndex = 1;
				for (int i = 0; i < driversList.Count; i++)
				{
					for (int j = 0; j < driversList[i].DriverViolationsList.Count; j++)
					{
						if (!string.IsNullOrWhiteSpace(driversList[i].DriverViolationsList[j].Violation)
							&& CF.GetYearsDifferenceFromDate(driversList[i].DriverViolationsList[j].ViolationDate, false) <= 5)
						{
							CF.WaitUsingTicks(1);
							infoBox.Update(browser.SafehWnd(), "Setting Driver", LogFileName);
							string identifier = "PolicyIncidents" + violationIndex.ToString() + "mp_Driver_ID";
							// The driver list is matched by partial first name, so two drivers
							// sharing a first name select the first such option.
							if (browser.SelectListByIdSetBySelectionPartialMatch(identifier, driversList[i].NameFirst, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							infoBox.Update(browser.SafehWnd(), "Setting Date", LogFileName);
							identifier = "PolicyIncidents" + violationIndex.ToString() + "IncidentDate";
							if (browser.TextBoxByIdSetValue(identifier, driversList[i].DriverViolationsList[j].ViolationDate, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							// The incident category decides which fields follow: violations get a
							// code, comprehensive claims an amount and remarks, and accidents
							// bodily injury and property amounts plus "NA" remarks.
							string getIncidentCategory = GetIncidentCategory(driversList[i].DriverViolationsList[j].Violation, driversList[i].DriverViolationsList[j].CompDetail);
							infoBox.Update(browser.SafehWnd(), "Setting Incident Category", LogFileName);

							identifier = "PolicyIncidents" + violationIndex.ToString() + "IncidentCategory";
							if (browser.SelectListByIdSetBySelection(identifier, getIncidentCategory, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
							bool addNext = false;

							if (getIncidentCategory == "Violation")
							{
								string violation = GetDriverViolation(driversList[i].DriverViolationsList[j].Violation);
								infoBox.Update(browser.SafehWnd(), "Setting Violation Type", LogFileName);
								identifier = "PolicyIncidents" + violationIndex.ToString() + "ViolationCode";
								if (browser.SelectListByIdSetBySelection(identifier, violation, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
								addNext = true;
							}
							else if (getIncidentCategory.Contains("Comprehensive"))
							{
								if (!string.IsNullOrWhiteSpace(driversList[i].DriverViolationsList[j].ClaimAmount))
								{
									infoBox.Update(browser.SafehWnd(), "Setting Comp / Collision / Property Damage Claim Amount", LogFileName);
									identifier = "PolicyIncidents" + violationIndex.ToString() + "PropertyDamageAmountPaid";
									if (browser.TextBoxByIdSetValue(identifier, driversList[i].DriverViolationsList[j].ClaimAmount, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
								}

								string compDetail = driversList[i].DriverViolationsList[j].CompDetail;
								if (string.IsNullOrWhiteSpace(compDetail)) compDetail = "Unknown";
								infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Claim Description / Remarks", LogFileName);
								identifier = "PolicyIncidents" + violationIndex.ToString() + "Remarks";
								if (browser.TextBoxByIdSetValue(identifier, compDetail, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
								addNext = true;
							}
							else if (getIncidentCategory.Contains("Accident"))
							{
								string claimAmountToEnter = driversList[i].DriverViolationsList[j].ClaimAmountBI;
								// Blank claim amounts are entered as "0".
								if (string.IsNullOrWhiteSpace(claimAmountToEnter)) { claimAmountToEnter = "0"; }
								infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury Claim Amount", LogFileName);
								identifier = "PolicyIncidents" + violationIndex.ToString() + "BodilyInjuryAmountPaid";
								if (browser.TextBoxByIdSetValue(identifier, claimAmountToEnter, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";

								claimAmountToEnter = driversList[i].DriverViolationsList[j].ClaimAmountPD;
								if (string.IsNullOrWhiteSpace(claimAmountToEnter)) { claimAmountToEnter = "0"; }
								infoBox.Update(browser.SafehWnd(), "Setting Comp / Collision / Property Damage Claim Amount", LogFileName);
								identifier = "PolicyIncidents" + violationIndex.ToString() + "PropertyDamageAmountPaid";
								if (browser.TextBoxByIdSetValue(identifier, claimAmountToEnter, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";

								infoBox.Update(browser.SafehWnd(), "Setting Remarks", LogFileName);
								identifier = "PolicyIncidents" + violationIndex.ToString() + "Remarks";
								if (browser.TextBoxByIdSetValue(identifier, "NA", new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";

								// Accidents add the next row themselves: with more incidents left,
								// hands-free clicks Add Item and manual mode prompts, then the
								// wait lasts until that Add button is gone; after the last
								// incident Next is pressed and the method returns once the
								// incident list is gone.
								if (violationIndex < totalViolations)
								{
									if (handsFree)
									{
										infoBox.Update(browser.SafehWnd(), "Clicked Add Item", LogFileName);
										identifier = "btnAdd" + violationIndex.ToString();
										if (browser.ImageByNameClick(identifier, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
										CF.WaitUsingTicks(1);
									}
									else
									{
										infoBox.Update(browser.SafehWnd(), "Update Remarks, if needed and Click Add Item", LogFileName, true);
									}
									identifier = "btnAdd" + violationIndex.ToString();
									while (browser.ImageByNameExists(identifier) && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
								}
								else
								{
									if (handsFree)
									{
										infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
										if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
										CF.WaitUsingTicks(1);
									}
									else
									{
										infoBox.Update(browser.SafehWnd(), "Update Remarks, if needed and Click Next", LogFileName, true);
									}
									while (browser.SelectListByIdExists("PolicyIncidents1IncidentCategory", new string[] { "NoRegEx" }) && !browser.SelectListByIdExists("PolicyVehicles1RightTrackStatus", new string[] { LogFileName }) && !browser.SelectListByIdExists("PolicyDrivers1TelematicsStatus") && !QRGlobals.CancelQuoting)
										CF.WaitUsingTicks(1);
									return "";
								}
							}
							// Violations and comprehensive claims click Add Item only while rows
							// remain: with a total of 2, the first row clicks btnAdd1 and the
							// second clicks nothing.
							if (addNext)
							{
								if (violationIndex < totalViolations)
								{
									infoBox.Update(browser.SafehWnd(), "Clicked Add Item", LogFileName);
									identifier = "btnAdd" + violationIndex.ToString();
									if (browser.ImageByNameClick(identifier, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
									CF.WaitUsingTicks(1);
								}
							}
							// Advances only for incidents entered on the site.
							violationIndex++;
						}
						if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
					}
					if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
				}
			}
			// Reached after all incidents or when none qualify; the wait ends when the incident
			// list is gone or a telematics status list appears.
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Verify Incidents and Click Next", LogFileName, true);
			}
			while (browser.SelectListByIdExists("PolicyIncidents1IncidentCategory", new string[] { "NoRegEx" }) && !browser.SelectListByIdExists("PolicyVehicles1RightTrackStatus") && !QRGlobals.CancelQuoting)
				CF.WaitUsingTicks(1);
			return "";
		}
		string UnderwritingPage()
		{
			infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
			if (!UnderwritingPageVisited)
			{
				UnderwritingPageVisited = true;
				// Handles any pending error before filling.
				CheckForError();
				if (browser.SelectListByIdGetSelection("PolicyCurrentInsuranceValue") == "<Select>")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Currently Insured Status", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyCurrentInsuranceValue", currentlyInsured, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// The prior carrier is taken from the lead's raw value here; a blank value becomes
				// "Other Carrier - Not in List" hands-free or is picked by the user, and a
				// selection left at "<Select>" also falls back to that option.
				currentCarrier = autoPolicy.CurrentCarrier;
				if (browser.TextBoxByIdExists("PolicyPrevInsuranceCarrier")
					&& browser.TextBoxByIdGetValue("PolicyPrevInsuranceCarrier") != currentCarrier)
				{
					if (string.IsNullOrWhiteSpace(currentCarrier))
					{
						if (handsFree)
						{
							currentCarrier = "Other Carrier - Not in List";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Select Prior Carrier", LogFileName, true);
							SetCoordinates();
							CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
							CB.txtMessage.Text = "Please Select Prior Carrier";
							CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("PolicyPrevInsuranceCarrier");
							CB.cboComboBox.SelectedItem = "No Insurance - Cancelled or Lapsed";
							CB.lblEntry.Text = "Prior Carrier";
							CB.TopMost = true;
							CB.ShowDialog();
							currentCarrier = CB.cboComboBox.Text;
							CB = null;
						}
					} else
                    {
						currentCarrier = autoPolicy.CurrentCarrier;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyPrevInsuranceCarrier", currentCarrier, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					if (browser.SelectListByIdGetSelection("PolicyPrevInsuranceCarrier") == "<Select>")
					{
						if (browser.SelectListByIdSetBySelection("PolicyPrevInsuranceCarrier", "Other Carrier - Not in List", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				// With the other-carrier option selected, the carrier name is typed into the same
				// id.
				if (browser.SelectListByIdGetSelection("PolicyPrevInsuranceCarrier") == "Other Carrier - Not in List")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyPrevInsuranceCarrier", currentCarrier, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (browser.TextBoxByIdExists("PolicyAutoDataPriorAutoPolicyExpirationDate"))
				{
					// A blank prior expiration date uses the policy effective date hands-free, or
					// the user's entry in manual mode.
					if (string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate))
					{
						if (handsFree)
                        {
							priorExpirationDate = autoPolicy.EffectiveDate;
						} else
                        {
							infoBox.Update(browser.SafehWnd(), "Enter Prior Policy Expiration Date", LogFileName, true);
							SetCoordinates();
							TB = new FormTextBox(xCoordinate, yCoordinate);
							TB.txtMessage.Text = "Click Box and Enter Prior Policy Expiration Date";
							TB.txtEntry.Text = autoPolicy.CurrentExpirationDate;
							TB.TopMost = true;
							TB.ShowDialog();
							priorExpirationDate = TB.txtEntry.Text;
							TB = null;
						}
					} else
                    {
						priorExpirationDate = autoPolicy.CurrentExpirationDate;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyAutoDataPriorAutoPolicyExpirationDate", priorExpirationDate, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Prior liability type and limits are entered only when the translator mapped a
				// non-blank value and the field exists.
				if (browser.SelectListByIdExists("PolicyAutoDataPrevLiabilityType")
					&& !string.IsNullOrWhiteSpace(liabilityType))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDataPrevLiabilityType", liabilityType, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (browser.SelectListByIdExists("PolicyAutoDataPrevBILimit")
					&& !string.IsNullOrWhiteSpace(priorBILimit))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Prior BI Limits", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDataPrevBILimit", priorBILimit, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (browser.SelectListByIdExists("PolicyAutoDataPrevCSLLimit")
					&& !string.IsNullOrWhiteSpace(priorCSLimit))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Prior CS Limits", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDataPrevCSLLimit", priorCSLimit, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (browser.TextBoxByIdExists("PolicyPriorPolicyDuration"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Months with Prior Carrier", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyPriorPolicyDuration", monthsWithCarrier, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// With two or more lead drivers an additional named insured is chosen: a single
				// option is used directly, hands-free picks the first option containing a
				// non-applicant driver's first and last names, and manual mode asks; the chosen
				// text is then set at the end in every branch, blank when hands-free found
				// nothing.
				if (driversList.Count > 1)
				{
					string secondNamedInsured = "";
					List<string> namedDriverList = browser.SelectListByIdGetAllSelectionsReturnList("PolicyAutoDatamp_AdditionalNamedInsured_ID");
					if (namedDriverList.Count == 1)
					{
						secondNamedInsured = namedDriverList[0].ToString();
						if (browser.SelectListByIdSetBySelection("PolicyAutoDatamp_AdditionalNamedInsured_ID", secondNamedInsured, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
					}
					else if (handsFree)
					{
						bool driverset = false;
						for (int j = 0; j < namedDriverList.Count; j++)
						{
							secondNamedInsured = namedDriverList[j].ToString().ToUpper();
							for (int i = 1; i < driversList.Count; i++)
							{
								if (secondNamedInsured.Contains(driversList[i].NameFirst.ToUpper()))
								{
									if (secondNamedInsured.Contains(driversList[i].NameLast.ToUpper()))
									{
										if (browser.SelectListByIdSetBySelection("PolicyAutoDatamp_AdditionalNamedInsured_ID", secondNamedInsured, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
										driverset = true;
										break;
									}
								}
							}
							if (driverset)
							{
								break;
							}
						}
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Select Additional Named Insured", LogFileName, true);
						SetCoordinates();
						CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
						CB.txtMessage.Text = "Please Select Additional Named Insured";
						CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("PolicyAutoDatamp_AdditionalNamedInsured_ID");
						CB.cboComboBox.SelectedItem = "";
						CB.lblEntry.Text = "Additionaal Named Insured";
						CB.TopMost = true;
						CB.ShowDialog();
						secondNamedInsured = CB.cboComboBox.Text;
						CB = null;
					}
					infoBox.Update(browser.SafehWnd(), "Setting Additional Named Insured", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDatamp_AdditionalNamedInsured_ID", secondNamedInsured, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Residence type, the applicant's occupation fields, education and the paperless
				// radio are set on the first visit.
				infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyAutoDataResidenceType", residenceType, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				if (residenceType == "Other")
				{
					string otherResidence = autoPolicy.ResidenceType;
					if (String.IsNullOrWhiteSpace(otherResidence))
					{
						otherResidence = "Unknown";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Other Residence Type Description", LogFileName);
					if (browser.TextBoxByIdSetValue("PolicyAutoDataResidenceTypeOtherDesc", otherResidence, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDriverPersonCommonOccupationCategory", GetOccupation(driversList[0].Occupation, false), new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Industry", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDriverPersonBusinessTypeCategory", driversList[0].Occupation, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Occupation Title", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDriverPersonOccupationCategory", driversList[0].OccupationTitle, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpected";
				infoBox.Update(browser.SafehWnd(), "Setting Education", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyDriverPersonEducation", GetEducation(driversList[0].EducationLevel), new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Does customer intend to sign up for Paperless Documents?", LogFileName);
				if (browser.RadioButtonByIdClick(paperless, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Underwriting Page Completed. Verify Entries and Click Continue", LogFileName, true);
			}
			while (browser.SelectListByIdExists("PolicyCurrentInsuranceValue") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		string CoveragesPage()
		{
			infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
			if (!CoveragesPageVisited)
			{
				CoveragesPageVisited = true;
				// The term radio chosen in the translator is clicked only when enabled.
				if (!browser.RadioButtonByIdIsDisabled(policyTermControlID))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName);
					if (browser.RadioButtonByIdClick(policyTermControlID, new string[] { "UseJavaScript", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Without a package default, a VA garage state gets "Enhanced" and every other
				// state "Essential"; the chosen package is also recorded in addDesc.
				if (string.IsNullOrWhiteSpace(package))
				{
					if (autoPolicy.GarageState == "VA") package = "Enhanced";
					else package = "Essential";
				}

				if (!string.IsNullOrWhiteSpace(package))
				{
					addDesc = " Quoted as " + package;
					infoBox.Update(browser.SafehWnd(), "Setting Coverage Level", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDataPackageSelection", package, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				// The liability branch follows the requested bodily injury limits from translation.
				if (autoPolicy.BodilyInjury.Contains("CSL"))
				{
					if (!string.IsNullOrWhiteSpace(csl))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Combined Single Limit", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonCSLLimit", csl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					if (!string.IsNullOrWhiteSpace(umCsl))
					{
						if (browser.SelectListByIdExists("PolicyAutoDataCommonUMCSLLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUMCSLLimit"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
							if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist CSL", LogFileName);
							if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						}
						if (browser.SelectListByIdExists("PolicyAutoDataCommonUIMCSLLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUIMCSLLimit"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
							if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUIMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
						}
					}
				}
				else
				{
					// Split limits for bodily injury and property damage are both set by option
					// value.
					infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
					if (browser.SelectListByIdSetByValue("PolicyAutoDataCommonBILimit", bodilyInjury, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
					if (browser.SelectListByIdSetByValue("PolicyAutoDataCommonPDLimit", propertyDamage, new string[] { "Highlight", "Change" }) == "NoPage") return "Closed Unexpectedly";
				}
				// Uninsured motorist fields are set after liability through whichever lists are
				// visible, and CheckForDialog then closes any dialog that shows.
				if (browser.SelectListByIdExists("PolicyAutoDataCommonUMLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUMLimit"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMLimit", uninsuredMotorist, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
				if (!string.IsNullOrWhiteSpace(umCsl))
				{
					if (browser.SelectListByIdExists("PolicyAutoDataCommonUMCSLLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUMCSLLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist CSL", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					if (browser.SelectListByIdExists("PolicyAutoDataCommonUIMCSLLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUIMCSLLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUIMCSLLimit", umCsl, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					CheckForDialog();
				}
				else
				{
					if (browser.SelectListByIdExists("PolicyAutoDataCommonUMLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUMLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMLimit", uninsuredMotorist, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUMLimit", uninsuredMotorist, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					if (browser.SelectListByIdExists("PolicyAutoDataCommonUIMLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonUIMLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonUIMLimit", uninsuredMotorist, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
					CheckForDialog();
				}
				// Medical payments and PIP are set only when mapped and their lists are visible.
				if (!string.IsNullOrWhiteSpace(medicalPayments))
				{
					if (browser.SelectListByIdExists("PolicyAutoDataCommonMEDLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonMEDLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonMEDLimit", medicalPayments, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				if (!string.IsNullOrWhiteSpace(pip))
				{
					if (browser.SelectListByIdExists("PolicyAutoDataCommonPIPLimit") && browser.SelectListByIdIsVisible("PolicyAutoDataCommonPIPLimit"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection", LogFileName);
						if (browser.SelectListByIdSetBySelection("PolicyAutoDataCommonPIPLimit", pip, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
					}
				}
				// Per-vehicle coverages use site row x + 1 for lead vehicle x.
				for (int i = 0; i < autosList.Count; i++)
				{
					FillVehicleCoverages(i);
				}
			}
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (browser.ImageByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
				CF.WaitUsingTicks(1);
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Coverages Page Completed. Verify Entries and Click Continue", LogFileName, true);
			}
			// The wait loop keeps handling errors each tick until the CSL list is gone.
			while (browser.SelectListByIdExists("PolicyAutoDataCommonCSLLimit") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		string FillVehicleCoverages(int x)
		{
			// Comprehensive and collision deductibles are skipped when the mapping is blank, as
			// for "No Coverage".
			string comp = GetComprehensive(autosList[x].Comprehensive);
			if (!string.IsNullOrWhiteSpace(comp))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Deductible", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageCOMPLimitDed", comp, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			string coll = GetCollision(autosList[x].Collision);
			if (!string.IsNullOrWhiteSpace(coll))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Collision Deductible", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageCOLLLimitDed", coll, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			// Towing is the policy-wide value when set; otherwise a vehicle with EAP or any towing
			// amount gets "EAP", e.g. a vehicle with towing "50" on a policy where another vehicle
			// has EAP.
			string towing = "";
			if (!string.IsNullOrWhiteSpace(towingAllAutos))
			{
				towing = towingAllAutos;
			}
			else if (autosList[x].EAP || GetTowing(autosList[x].Towing) == "Roadside")
			{ towing = "EAP"; }
			string rental;
			// UM and UIM property damage use the same mapped amount and are set only when each
			// list is visible.
			if (browser.SelectListByIdExists("PolicyVehicles" + (x + 1).ToString() + "CoverageUMPDLimitDed") && browser.SelectListByIdIsVisible("PolicyVehicles" + (x + 1).ToString() + "CoverageUMPDLimitDed"))
			{
				string resUMPD = GetUninsuredMotoristPropertyDamage(autosList[x].UMPDLimit);
				if (!string.IsNullOrWhiteSpace(resUMPD))
				{
					infoBox.Update(browser.SafehWnd(), "Setting UM Property Damage", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageUMPDLimitDed", resUMPD, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			if (browser.SelectListByIdExists("PolicyVehicles" + (x + 1).ToString() + "CoverageUIMPDLimitDed") && browser.SelectListByIdIsVisible("PolicyVehicles" + (x + 1).ToString() + "CoverageUIMPDLimitDed"))
			{
				string resUMPD = GetUninsuredMotoristPropertyDamage(autosList[x].UMPDLimit);
				if (!string.IsNullOrWhiteSpace(resUMPD))
				{
					infoBox.Update(browser.SafehWnd(), "Setting UIM Property Damage", LogFileName);
					if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageUIMPDLimitDed", resUMPD, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
				}
			}
			if (!string.IsNullOrWhiteSpace(towing))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Roadside Assistance / Towing", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageTLLimitDed", towing, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}

			// Rental maps the daily and total pair to a daily option, e.g. "30/900" to "35/per
			// day".
			rental = GetRental(autosList[x].Rental);
			if (!string.IsNullOrWhiteSpace(rental))
			{
				infoBox.Update(browser.SafehWnd(), "Setting Loss of Use / Rental", LogFileName);
				if (browser.SelectListByIdSetBySelection("PolicyVehicles" + (x + 1).ToString() + "CoverageRREIMLimitDed", rental, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
			}
			return "";
		}

		string PremiumPage()
		{
			infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
			string premiumText = "";
			try
			{
				// The premium is read from the second cell of the row containing "Total Premium"
				// in the premium table; failures are logged and leave the text empty.
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					try
					{
						IWebElement premiumTable = automateChrome.FindElementById("table", "Spui10Container");
						ReadOnlyCollection<IWebElement> premiumTableRows = premiumTable.FindElements(By.XPath(".//tr"));
						foreach (IWebElement premiumRow in premiumTableRows)
						{
							try
							{
								string premiumTableText = premiumRow.Text;
								if (!string.IsNullOrWhiteSpace(premiumTableText) && premiumTableText.Contains("Total Premium"))
								{
									premiumText = premiumRow.FindElements(By.XPath(".//td"))[1].Text;
									break;
								}
							}
							catch (Exception e) { Logging.writeLog(e.Message, LogFileName); }
						}
					}
					catch (Exception e) { Logging.writeLog("Error finding Premium. " + e.Message, LogFileName); }
				}
			}
			catch { }
			premiumText = CF.GetNumbersAndDecimalOnly(premiumText);
			string p_Term = CF.GetNumbersOnly(browser.SpanByIdGetText("PolicyPolicyTermSpan"));
			// A premium other than "0" and different from wo, the last saved amount, is saved with
			// a blank policy id and the term digits; hands-free then closes the browser.
			if (premiumText != "0" && premiumText != wo)
			{
				wo = premiumText;
				//Saving Quote
				infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
				AQ.PolicyId = "";
				AQ.Term = p_Term;
				AQ.PremiumText = wo;
				if (handsFree)
				{
					CreateQuote();
					CF.WaitUsingTicks(1);
					if (browser.Exists) browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
					CreateQuote();
					infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
				}
			}
			// While the premium markers stay, the amount is re-read each tick; a new non-zero
			// amount ends the loop, and since ScanForPage maps the same markers to this method, a
			// later call can save it.
			while ((browser.CheckBoxByIdExists("PolicyPostNotificationYN") || browser.DivByIdExists("SummaryBar")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				string newPremium = "";
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					try
					{
						IWebElement premiumTable = automateChrome.FindElementById("table", "Spui10Container");
						ReadOnlyCollection<IWebElement> premiumTableRows = premiumTable.FindElements(By.XPath(".//tr"));
						foreach (IWebElement premiumRow in premiumTableRows)
						{
							try
							{
								string premiumTableText = premiumRow.Text;
								if (!string.IsNullOrWhiteSpace(premiumTableText) && premiumTableText.Contains("Total Premium"))
								{
									newPremium = premiumRow.FindElements(By.XPath(".//td"))[1].Text;
									break;
								}
							}
							catch (Exception e) { Logging.writeLog(e.Message, LogFileName); }
						}
					}
					catch (Exception e) { Logging.writeLog("Error finding Premium. " + e.Message, LogFileName); }
				}
				newPremium = CF.GetNumbersAndDecimalOnly(newPremium);
				if (newPremium != wo && newPremium != "0")
				{
					break;
				}
			}
			return "";
		}

		/// <summary>
		/// Clicks the first displayed span whose id starts with "ui-dialog-title-"; First throws
		/// when none is displayed, and that and every other error is swallowed.
		/// </summary>
		void CheckForDialog()
		{
			try
			{
				CF.WaitUsingTicks(1);
				var automateChrome = browser as AutomateChrome;
				if (automateChrome != null)
				{
					IWebElement closeCarrierDialog = automateChrome.FindElementsById("span", "ui-dialog-title-", new[] { "UseRegEx" }).First(x => x.Displayed);
					if (closeCarrierDialog != null)
					{
						infoBox.Update(browser.SafehWnd(), "Closing Prompt", LogFileName);
						automateChrome.ClickElement(closeCarrierDialog);
					}
				}
			}
			catch { }
		}

#endregion

#region Get QR Stuff
		/// <summary>
		/// Converts years to months as a string: "3" gives "36"; "0", or null which Convert reads
		/// as 0, gives "7" for continuous coverage and "0" otherwise; text that does not parse,
		/// such as "", leaves "6".
		/// </summary>
		string GetMonthsInsured()
		{
			string months = "6";
			try
			{
				int yearsWith = Convert.ToInt16(autoPolicy.YearsWithCurrentCarrier);
				if (yearsWith == 0)
				{
					if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months") months = "7";
					else months = "0";
				}
				else
				{
					months = (yearsWith * 12).ToString();
				}
			}
			catch { }
			return months;
		}

		/// <summary>
		/// Maps ownership length bands to years, e.g. "2 to 5 years" to "3"; unknown text gives
		/// "0".
		/// </summary>
		string GetYearsOwned(string Submitted)
		{
			switch (Submitted)
			{
				case "Less than 6 months": return "0";
				case "6 months to 1 year": return "1";
				case "1 to 2 years": return "2";
				case "2 to 5 years": return "3";
				case "5 or more years": return "5";
				default: return "0";
			}
		}

		/// <summary>
		/// Maps lead violation names to the site's violation codes; several names share one code,
		/// such as every speeding band up to 20 over becoming "Speeding", and unknown names give an
		/// empty string.
		/// </summary>
		string GetDriverViolation(string Submitted)
		{
			switch (Submitted)
			{
				case "Careless/Reckless driving": return "Careless / Imprudent Driving";
				case "Carpool violation": return "Carpool Lane Violation";
				case "Drag Racing": return "Racing / Speed Contest";
				case "Driving Under The Influence": return "DWI";
				case "Driving With A Suspended/Revoked License": return "Driving While License Suspended/Revoked";
				case "Failure To Report Accident": return "Leaving Scene / Hit-And-Run";
				case "Failure to stop for a school bus": return "All Other Minor Moving Violations";
				case "Failure to Yield": return "Fail to Yield Right of Way";
				case "Failure to Obey Traffic Device": return "Fail to Obey Sign/Signal";
				case "Felony Involving a Motor Vehicle": return "Motor Vehicle Used in Felony";
				case "Following Too Closely": return "Following too Closely";
				case "Improper child restraint": return "Fail to Use Child Restraints";
				case "Improper Passing": return "Improper Passing";
				case "Improper Turn": return "Improper Turns";
				case "Leave Scene of Accident": return "Leaving Scene / Hit-And-Run";
				case "Open Container": return "Drinking While Operating Motor Vehicle";
				case "Other Major Violations": return "All Other Major Moving Violations";
				case "Other Minor Violation": return "All Other Minor Moving Violations";
				case "Seat belt violation": return "Fail to Wear Seat Belt";
				case "Speeding 1 - 5 Over Limit": return "Speeding";
				case "Speeding 6 - 10 Over Limit": return "Speeding";
				case "Speeding 11 - 15 Over Limit": return "Speeding";
				case "Speeding 16 - 20 Over Limit": return "Speeding";
				case "Speeding 21+ Over Limit": return "Speeding 20+";
				case "Unsafe vehicle/equipment": return "All Other Non-Moving Violations";
				case "Vehicular Manslaughter": return "Vehicular Manslaughter";
				case "Wrong way/wrong lane": return "Driving on Wrong Side of Road";
				default: return "";
			}
		}

		/// <summary>
		/// Maps lead incidents to the site's categories; comprehensive claims become glass-only
		/// when CompDetail is "Glass Loss", every violation name becomes "Violation", and anything
		/// else gives an empty string.
		/// </summary>
		string GetIncidentCategory(string Submitted, string CompDetail)
		{
			switch (Submitted)
			{
				case "Accident - At Fault": return "At-fault Accident";
				case "Accident - Not At Fault": return "Not-at-fault Accident";
				case "Comprehensive Claim < $1000":
				case "Comprehensive Claim > $1000":
					if (CompDetail == "Glass Loss") return "Comprehensive Glass Only";
					return "Comprehensive Other";
				case "Careless/Reckless driving":
				case "Carpool violation":
				case "Drag Racing":
				case "Driving Under The Influence":
				case "Driving With A Suspended/Revoked License":
				case "Failure To Report Accident":
				case "Failure to stop for a school bus":
				case "Failure to Yield":
				case "Failure to Obey Traffic Device":
				case "Felony Involving a Motor Vehicle":
				case "Following Too Closely":
				case "Improper child restraint":
				case "Improper Passing":
				case "Improper Turn":
				case "Leave Scene of Accident":
				case "Open Container":
				case "Other Major Violations":
				case "Other Minor Violation":
				case "Seat belt violation":
				case "Speeding 1 - 5 Over Limit":
				case "Speeding 6 - 10 Over Limit":
				case "Speeding 11 - 15 Over Limit":
				case "Speeding 16 - 20 Over Limit":
				case "Speeding 21+ Over Limit":
				case "Unsafe vehicle/equipment":
				case "Vehicular Manslaughter":
				case "Wrong way/wrong lane":
					return "Violation";
				default: return "";
			}
		}

		/// <summary>
		/// Maps combined prior limits in thousands to full amounts, e.g. "100 CSL" to "100,000";
		/// other values give an empty string.
		/// </summary>
		string GetPriorCSLimit(string Submitted)
		{
			switch (Submitted)
			{
				case "50 CSL": return "50,000";
				case "100 CSL": return "100,000";
				case "300 CSL": return "300,000";
				case "500 CSL": return "500,000";
				default: return "";
			}
		}

		/// <summary>
		/// Maps split prior limits such as "25/50" to "25,000 / 50,000"; unlisted pairs give an
		/// empty string.
		/// </summary>
		string GetPriorBILimits(string Submitted)
		{
			switch (Submitted)
			{
				case "10/20": return "10,000 / 20,000";
				case "15/30": return "15,000 / 30,000";
				case "25/50": return "25,000 / 50,000";
				case "50/100": return "50,000 / 100,000";
				case "100/300": return "100,000 / 300,000";
				case "250/500": return "250,000 / 500,000";
				case "500/500": return "500,000 / 500,000";
				default: return "";
			}
		}

		/// <summary>
		/// Checks "No" before "CSL": a blank value or any text containing "No" in that exact case
		/// is no liability, text containing CSL in any case is combined, and the rest is split.
		/// </summary>
		string GetLiabilityType(string Submitted)
		{
			if (string.IsNullOrWhiteSpace(Submitted) || Submitted.Contains("No")) return "No Liability";
			else if (Submitted.ToUpper().Contains("CSL")) return "Combined limit coverage";
			else return "Split limit coverage";
		}

		/// <summary>
		/// Maps residence answers to the site's labels; "Other" and unknown values both give the
		/// single-family owner label.
		/// </summary>
		string GetResidenceType(string Submitted)
		{
			switch (Submitted)
			{
				case "Home (owned)": return "Single-Family Home Owner";
				case "Condo (owned)": return "Condominium Owner";
				case "Apartment": return "Renter";
				case "Rental Home/Condo": return "Renter";
				case "Mobile Home": return "Mobile Home Owner";
				case "Other": return "Single-Family Home Owner";
				case "Live With Parents": return "Lives With Parents";
				default: return "Single-Family Home Owner";
			}
		}

		/// <summary>
		/// Raises uninsured motorist property damage to the site's tiers in thousands: 7500 to
		/// 25000 give "25", 50000 gives "50", and 100000 or 200000 give "100".
		/// </summary>
		string GetUninsuredMotoristPropertyDamage(string Submitted)
		{
			switch (Submitted)
			{
				case "7500":
				case "10000":
				case "15000":
				case "20000":
				case "25000":
					return "25";
				case "50000":
					return "50";
				case "100000":
				case "200000":
					return "100";
				default: return "";
			}
		}

		/// <summary>
		/// Public and static; any listed towing amount, including "Unlimited", means roadside,
		/// while "No Coverage" and unknown values give an empty string.
		/// </summary>
		public static string GetTowing(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "25":
				case "50":
				case "75":
				case "100":
				case "200":
				case "Unlimited": return "Roadside";
				default: return "";
			}
		}

		/// <summary>
		/// Unlisted rental amounts and "No Coverage" give an empty string, which skips the rental
		/// field.
		/// </summary>
		string GetRental(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "20/600": return "25/per day";
				case "30/900": return "35/per day";
				case "40/1200": return "50/per day";
				case "50/1500": return "50/per day";
				default: return "";
			}
		}

		/// <summary>
		/// Deductibles of 200 or less become "100"; 2500 and 5000 become "2000" for SC and "1500"
		/// elsewhere.
		/// </summary>
		string GetCollision(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "0": return "100";
				case "50": return "100";
				case "100": return "100";
				case "200": return "100";
				case "250": return "250";
				case "500": return "500";
				case "1000": return "1000";
				case "2500":
				case "5000":
					if (autoPolicy.GarageState == "SC") return "2000";
					return "1500";
				default: return "";
			}
		}

		/// <summary>
		/// Same tiers as collision without the high deductibles, which give an empty string here.
		/// </summary>
		public string GetComprehensive(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "0": return "100";
				case "50": return "100";
				case "100": return "100";
				case "200": return "100";
				case "250": return "250";
				case "500": return "500";
				case "1000": return "1000";
				default: return "";
			}
		}

		/// <summary>
		/// PIP labels depend on whether wage loss is "Included": "500 + Rel" gives "500 Ins &amp;
		/// Rel" when included and "500 W/L Excl, Ins &amp; Rel" otherwise.
		/// </summary>
		string GetPIP(string Submitted, string Wage)
		{
			if (Wage == "Included")
			{
				switch (Submitted)
				{
					case "No Coverage": return "";
					case "0": return "No Ded";
					case "250": return "250 Ins Only";
					case "500": return "500 Ins Only";
					case "1000": return "1000 Ins Only";
					case "250 + Rel": return "250 Ins & Rel";
					case "500 + Rel": return "500 Ins & Rel";
					case "1000 + Rel": return "1000 Ins & Rel";
					default: return "";
				}
			}
			switch (Submitted)
			{
				case "No Coverage": return "";
				case "0": return "W/L Excl, Ins Only";
				case "250": return "250 W/L Excl, Ins Only";
				case "500": return "500 W/L Excl, Ins Only";
				case "1000": return "1000 W/L Excl, Ins Only";
				case "250 + Rel": return "250 W/L Excl, Ins & Rel";
				case "500 + Rel": return "500 W/L Excl, Ins & Rel";
				case "1000 + Rel": return "1000 W/L Excl, Ins & Rel";
				default: return "";
			}
		}

		/// <summary>
		/// Medical payments map to thousands: "500" gives ".5", "2500" and "5000" give "5", and
		/// 10000 or more give "10" for SC and "5" elsewhere.
		/// </summary>
		string GetMedicalPayments(string Submitted)
		{
			switch (Submitted)
			{
				case "None": return "";
				case "500": return ".5";
				case "1000": return "1";
				case "2000": return "2";
				case "2500":
				case "5000": return "5";
				case "10000":
				case "15000":
				case "25000":
				case "50000":
				case "100000":
					if (autoPolicy.GarageState == "SC") return "10";
					return "5";
				default: return "";
			}
		}

		/// <summary>
		/// Property damage maps to thousands; state minimum, 10000 and unknown values give "25" for
		/// SC and "10" elsewhere, and amounts above 100000 stay at "100".
		/// </summary>
		string GetPropertyDamage(string Submitted)
		{
			switch (Submitted)
			{
				case "State Minimum":
				case "10000":
					if (autoPolicy.GarageState == "SC") return "25";
					return "10";
				case "15000": return "25";
				case "25000": return "25";
				case "50000": return "50";
				case "100000": return "100";
				case "250000": return "100";
				case "500000": return "100";
				default:
					if (autoPolicy.GarageState == "SC") return "25";
					else return "10";
			}
		}

		/// <summary>
		/// Combined UM limits: SC gets 100, 300 or 500 with 100 as default; other states get a
		/// stacked value only for 100 or 300 CSL, returning empty otherwise, and a non-stacked
		/// value of 100 or 300.
		/// </summary>
		string GetUMCsl(string Submitted, bool Stacked)
		{
			string response;
			if (autoPolicy.GarageState == "SC")
			{
				switch (Submitted)
				{
					case "50 CSL":
					case "100 CSL": response = "100"; break;
					case "300 CSL": response = "300"; break;
					case "500 CSL": response = "500"; break;
					default: response = "100"; break;
				}
				return response;
			}
			else
			{
				if (Stacked)
				{
					switch (Submitted)
					{
						case "100 CSL": response = "100"; break;
						case "300 CSL": response = "300"; break;
						default: return "";
					}
					return response + " - Stacked";
				}
				else
				{
					switch (Submitted)
					{
						case "50 CSL":
						case "100 CSL": response = "100"; break;
						case "300 CSL": response = "300"; break;
						default: response = "100"; break;
					}
					return response + " - Non-stacked";
				}
			}
		}

		/// <summary>
		/// Split UM limits with a stacking suffix outside SC: "No Coverage" returns "REJ" with no
		/// suffix, and "15/30" stacked returns "25/50 - Stacked"; SC values carry no suffix and
		/// default to "25/50".
		/// </summary>
		string GetUninsuredMotorist(string Submitted, bool Stacked)
		{
			string response;
			if (autoPolicy.GarageState == "SC")
			{
				switch (Submitted)
				{
					case "No Coverage":
					case "10/20":
					case "15/30":
					case "25/25":
					case "25/50":
						response = "25/50";
						break;
					case "50/50":
					case "50/100":
						response = "50/100";
						break;
					case "100/100":
					case "100/300":
						response = "100/300";
						break;
					case "250/250":
					case "250/500":
					case "300/300":
					case "500/500":
					case "1000/1000":
						response = "250/500";
						break;
					default: response = "25/50"; break;
				}
			}
			else
			{
				if (Stacked)
				{
					switch (Submitted)
					{
						case "No Coverage": return "REJ";
						case "10/20": response = "10/20"; break;
						case "15/30": response = "25/50"; break;
						case "25/25": response = "25/50"; break;
						case "25/50": response = "25/50"; break;
						case "50/50": response = "50/100"; break;
						case "50/100": response = "50/100"; break;
						case "100/100": response = "100/100"; break;
						case "100/300": response = "100/300"; break;
						case "250/250":
						case "250/500": response = "250/500"; break;
						case "300/300": response = "250/500"; break;
						case "500/500":
						case "1000/1000": response = "500/500"; break;
						default: response = "10/20"; break;
					}
					response += " - Stacked";
				}
				else
				{
					switch (Submitted)
					{
						case "No Coverage": return "REJ";
						case "10/20": response = "10/20"; break;
						case "15/30": response = "25/50"; break;
						case "25/25": response = "25/50"; break;
						case "25/50": response = "25/50"; break;
						case "50/50": response = "50/100"; break;
						case "50/100": response = "50/100"; break;
						case "100/100": response = "100/100"; break;
						case "100/300": response = "100/300"; break;
						case "250/250":
						case "250/500": response = "250/500"; break;
						case "300/300": response = "250/500"; break;
						case "500/500":
						case "1000/1000": response = "500/500"; break;
						default: response = "10/20"; break;
					}
					response += " - Non-stacked";
				}
			}
			return response;
		}

		/// <summary>
		/// Combined single limits in thousands; 50 CSL is raised to "100" and unknown values give
		/// an empty string.
		/// </summary>
		string GetCSL(string Submitted)
		{
			switch (Submitted)
			{
				case "50 CSL":
				case "100 CSL": return "100";
				case "300 CSL": return "300";
				case "500 CSL": return "500";
				default: return "";
			}
		}

		/// <summary>
		/// For a "12 Month" policy term, limits below 50/100 are raised to "50/100" and a note is
		/// appended to addDesc on each such call; SC raises the lowest tier to "25/50".
		/// </summary>
		string GetBodilyInjury(string Submitted)
		{
			switch (Submitted)
			{
				case "No Coverage":
				case "10/20":
					if (autoPolicy.CurrentPolicyTerm == "12 Month")
					{
						addDesc += "Minimum Bodily Injury for 12 month term is 50/100. ";
						return "50/100";
					}
					if (autoPolicy.GarageState == "SC") return "25/50";
					return "10/20";
				case "15/30":
				case "25/25":
				case "25/50":
					if (autoPolicy.CurrentPolicyTerm == "12 Month")
					{
						addDesc += "Minimum Bodily Injury for 12 month term is 50/100. ";
						return "50/100";
					}
					return "25/50";
				case "50/50":
				case "50/100": return "50/100";
				case "100/100":
				case "100/300": return "100/300";
				case "250/250":
				case "250/500":
				case "300/300":
				case "500/500":
				case "1000/1000": return "250/500";
				default:
					if (autoPolicy.GarageState == "SC") return "25/50";
					else return "10/20";
			}
		}

		/// <summary>
		/// A lien becomes "Financed"; unknown ownership counts as owned.
		/// </summary>
		string GetVehicalOwnership(string submitted)
		{
			switch (submitted)
			{
				case "Owned":
					return "Owned";
				case "Leased":
					return "Leased";
				case "Lien":
					return "Financed";
				default:
					return "Owned";
			}
		}

		/// <summary>
		/// SC uses device-type labels with empty for none or etching; other states answer "Yes" for
		/// any device and "No" otherwise.
		/// </summary>
		string GetAntiTheft(string Submitted)
		{
			switch (autoPolicy.GarageState)
			{
				case "SC":
					switch (Submitted)
					{
						case "None": return "";
						case "Active": return "Active Disabling Device";
						case "Alarm Only": return "Alarm Only";
						case "Passive": return "Passive Disabling Device";
						case "Vehicle Recovery System": return "Passive Disabling Device";
						case "Both Active and Passive": return "Passive Disabling Device";
						case "VIN# Etching": return "";
						default: return "";
					}
				default:
					switch (Submitted)
					{
						case "None": return "No";
						case "Active": return "Yes";
						case "Alarm Only": return "Yes";
						case "Passive": return "Yes";
						case "Vehicle Recovery System": return "Yes";
						case "Both Active and Passive": return "Yes";
						case "VIN# Etching": return "No";
						default: return "No";
					}
			}
		}

		/// <summary>
		/// Work or school use under 4 miles one way counts as pleasure use; blank miles are 0,
		/// which counts as 4 or more, so "To Work" with "" gives the 4-or-more label.
		/// </summary>
		string GetVehicleUse(string Submitted, string Miles)
		{
			int m = 0;
			if (!string.IsNullOrWhiteSpace(Miles)) m = Convert.ToInt16(Miles);
			switch (Submitted)
			{
				case "Business": return "Business Use";
				case "Farming": return "Farm Use";
				case "Pleasure": return "Pleasure or Work/School < 4 miles";
				case "To Work":
				case "To School":
					if (m != 0 && m < 4) return "Pleasure or Work/School < 4 miles";
					return "Work/School 4 or more miles";
				default: return "Pleasure or Work/School < 4 miles";
			}
		}

		void SetPrimaryDriver(int vehicleIndex, string vehicleYear, string vehicleMake)
		{
			string birthyear = string.Empty;
			string driverFN = string.Empty;
			string driverLN = string.Empty;
			string selectedDriver = string.Empty;
			// Finds lead vehicles with this year and make, ignoring case in the make; for each,
			// the first word of its primary driver is the first name, and the birth year is the
			// third '/' part of the matching lead driver's birth date, with the last matching
			// vehicle winning.
			for (int i = 0; i < autosList.Count; i++)
			{
				if (autosList[i].Year.ToString() == vehicleYear && autosList[i].Make.ToUpper() == vehicleMake.ToUpper())
				{
					selectedDriver = autosList[i].PrimaryDriver;
					string[] splitTest = selectedDriver.Split(' ');
					driverFN = splitTest[0];
					for (int j = 0; j < driversList.Count; j++)
					{
						if (driversList[j].NameFirst.ToUpper().Equals(driverFN.ToUpper()))
						{
							string[] splitTest2 = driversList[j].DateOfBirth.Split('/');
							birthyear = splitTest2[2];
							break;
						}
					}
				}
			}
			var primaryDriverAutomate = browser as AutomateChrome;

			if (primaryDriverAutomate != null)
			{
				IWebElement selectorDElement = primaryDriverAutomate._driver.FindElement(By.Id($"PolicyVehicles{vehicleIndex}mp_PrincipalOperator_ID"));
				SelectElement selectorD = new SelectElement(selectorDElement);
				// Selects the first operator option containing both the first name and the birth
				// year, provided the first name has at least two characters.
				for (int selected = 0; selected < selectorD.Options.Count; selected++)
				{
					if (driverFN.Length > 1)
					{
						var check = selectorD.Options[selected].Text.ToString().ToUpper();
						if (check.Contains(driverFN.ToUpper()))
						{
							if (check.Contains(birthyear))
							{
								selectorD.SelectByIndex(selected);
								break;
							}
						}
					}
					// When no lead vehicle names a primary driver, hands-free selects option index
					// 1 if option 0 contains "Select", else index 0; manual mode asks once and
					// leaves the loop.
					if (string.IsNullOrWhiteSpace(selectedDriver))
					{
						if (handsFree)
						{
							try
							{
								if (selectorD.Options[0].Text.Contains("Select") && selectorD.Options.Count() > 1)
									selectorD.SelectByIndex(1);
								else
									selectorD.SelectByIndex(0);
							}
							catch { }
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Select Principal Operator", LogFileName, true);
							SetCoordinates();
							CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
							CB.txtMessage.Text = "Please Select Principal Operator";
							CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("PolicyVehicles" + vehicleIndex.ToString() + "mp_PrincipalOperator_ID");
							CB.cboComboBox.SelectedItem = "";
							CB.lblEntry.Text = "Principal Operator";
							CB.TopMost = true;
							CB.ShowDialog();
							selectedDriver = CB.cboComboBox.Text;
							CB = null;
							infoBox.Update(browser.SafehWnd(), "Setting Principal Operator", LogFileName);
							if (browser.SelectListByIdSetBySelection("PolicyVehicles" + vehicleIndex.ToString() + "mp_PrincipalOperator_ID", selectedDriver, new string[] { "Highlight", "Change" }) == "NoPage") return;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Non-special and unknown occupations give "Additional Occupations" on the drivers page
		/// and "Other" on the underwriting page.
		/// </summary>
		string GetOccupation(string Submitted, bool onDriversPage)
		{
			switch (Submitted)
			{
				case "Homemaker/House person": return "Homemaker/House person";
				case "Retired": return "Retired";
				case "Disabled": return "Disabled";
				case "Unemployed": return "Unemployed";
				case "Student": return "Student (HS, College, etc.)";
				case "Agriculture/Forestry/Fishing":
				case "Art/Design/Media":
				case "Banking/Finance/Real Estate":
				case "Business/Sales/Office":
				case "Construction/Energy Trades":
				case "Education/Library":
				case "Engineer/Architect/Science/Math":
				case "Government/Military":
				case "Information Technology":
				case "Insurance":
				case "Legal/Law Enforcement/Security":
				case "Maintenance/Repair/Housekeeping":
				case "Manufacturing/Production":
				case "Medical/Social Services/Religion":
				case "Personal Care/Service":
				case "Restaurant/Hotel Services":
				case "Sports/Recreation":
				case "Travel/Transportation/Warehousing":
				case "Other":
					if (onDriversPage) return "Additional Occupations";
					return "Other";
				default:
					if (onDriversPage) return "Additional Occupations";
					else return "Other";
			}
		}

		/// <summary>
		/// Adds "Degree" to bachelors and masters; unknown levels give "High School Diploma".
		/// </summary>
		string GetEducation(string Submitted)
		{
			switch (Submitted)
			{
				case "No High School Diploma": return "No High School Diploma";
				case "High School Diploma": return "High School Diploma";
				case "Some College - No Degree": return "Some College - No Degree";
				case "Vocational/Technical Degree": return "Vocational/Technical Degree";
				case "Associates Degree": return "Associates Degree";
				case "Bachelors": return "Bachelors Degree";
				case "Masters": return "Masters Degree";
				case "Phd": return "Ph. D./Doctorate";
				case "Medical Degree": return "Medical Degree";
				case "Law Degree": return "Law Degree";
				default: return "High School Diploma";
			}
		}

		/// <summary>
		/// Public and static; relatives become "Other Relative", and employees or unknown values
		/// "Other".
		/// </summary>
		public static string GetRelationship(string Submitted)
		{
			switch (Submitted)
			{
				case "Insured": return "Insured";
				case "Spouse": return "Spouse";
				case "Child": return "Child";
				case "Parent": return "Parent";
				case "Relative": return "Other Relative";
				case "Domestic Partner": return "Domestic Partner";
				case "Employee": return "Other";
				case "Other": return "Other";
				default: return "Other";
			}
		}

		/// <summary>
		/// Domestic partner and unknown statuses are sent as "Single".
		/// </summary>
		string GetMaritalStatus(string Submitted)
		{
			switch (Submitted)
			{
				case "Single": return "Single";
				case "Married": return "Married";
				case "Separated": return "Separated";
				case "Divorced": return "Divorced";
				case "Widowed": return "Widowed";
				case "Domestic Partner": return "Single";
				default: return "Single";
			}
		}

		/// <summary>
		/// Status reasons offered in manual mode for each relationship; an unlisted relationship
		/// gives an empty list.
		/// </summary>
		List<string> GetListFromStatus(string Submitted)
		{
			List<string> retVal = new List<string>();
			switch (Submitted)
			{
				case "Resident Spouse/Partner/Relative":
					retVal.Add("Licensed operator");
					retVal.Add("Learner's permit");
					retVal.Add("Has own car and insurance");
					retVal.Add("License Suspended/Revoked");
					retVal.Add("Does not have a current license or permit");
					return retVal;
				case "Child":
					retVal.Add("Licensed operator");
					retVal.Add("Learner's permit");
					retVal.Add("Lives with other parent");
					retVal.Add("Student away at school");
					retVal.Add("Has own car and insurance");
					retVal.Add("License Suspended/Revoked");
					retVal.Add("Does not have a current license or permit");
					return retVal;
				case "Roommate":
					retVal.Add("Licensed operator");
					retVal.Add("Learner's permit");
					retVal.Add("Has own car and insurance");
					retVal.Add("License Suspended/Revoked");
					retVal.Add("Does not have a current license or permit");
					return retVal;
				case "Does not live at this address":
					retVal.Add("No longer resides at this address");
					retVal.Add("Has never lived at this address");
					retVal.Add("Student away at school");
					return retVal;
				case "Other":
					retVal.Add("Military - Stationed w/o vehicle");
					retVal.Add("Trusts/Business Name");
					retVal.Add("Deceased");
					retVal.Add("Incarcerated");
					return retVal;
				default:
					return retVal;
			}
		}

		/// <summary>
		/// Any lapse answer maps to cancelled or lapsed, while blank and unknown answers map to not
		/// having owned a vehicle.
		/// </summary>
		string GetCurrentlyInsured(string Submitted)
		{
			switch (Submitted)
			{
				case "Continuous Insurance - 6+ months":
					return "Currently Insured";
				case "Lapse within last 30 days - 7 days or less":
				case "Lapse within last 30 days - 8 to 14 days":
				case "Lapse within last 30 days - 15 to 30 days":
				case "More than 30 days lapse in last 6 months":
					return "No Insurance - Cancelled or Lapsed";
				case "":
					return "No Insurance - Did Not Own a Vehicle";
				default:
					return "No Insurance - Did Not Own a Vehicle";
			}
		}

		/// <summary>
		/// True only when Chrome automation finds the input and it is enabled; any failure or other
		/// browser type gives false.
		/// </summary>
		bool CheckBoxValid(string id)
		{
			try
			{
				var automateChromeDriver = browser as AutomateChrome;
				if (automateChromeDriver != null)
				{
					IWebElement obj = automateChromeDriver.FindElementById("input", id);
					if (obj.Enabled) return true;
				}
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Same test as CheckBoxValid, used for radio buttons.
		/// </summary>
		bool RadioButtonValid(string id)
		{
			try
			{
				var automateChromeDriver = browser as AutomateChrome;
				if (automateChromeDriver != null)
				{
					IWebElement radioObj = automateChromeDriver.FindElementById("input", id);
					if (radioObj.Enabled) return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Also stores the code in the telematicsEnrollment field; TelematicsPage passes it to the
		/// status lists by option value.
		/// </summary>
		string GetTelematicsEnrollment(bool telematics)
		{
			if (telematics)
				telematicsEnrollment = "O10";
			else
				telematicsEnrollment = "NP";
			return telematicsEnrollment;
		}

		/// <summary>
		/// Returns the id of the YNY or YNN paperless radio button rather than a yes or no value.
		/// </summary>
		string GetPaperless(bool paperless)
		{
			if (paperless)
				return "PolicyAutoDataPaperlessDocumentsDiscYNY";

			return "PolicyAutoDataPaperlessDocumentsDiscYNN";
		}

#endregion

		/// <summary>
		/// A household member found on the site and matched to a lead driver by first and last name.
		/// </summary>
		class SafecoDriver
		{
			/// <summary>
			/// Names keep the site's spelling; DriversPage compares them with lead drivers ignoring
			/// case.
			/// </summary>
			public string FirstName;
			public string LastName;
			public string FullName;
		}

	}
}
