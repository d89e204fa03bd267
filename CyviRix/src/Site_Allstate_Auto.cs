/*
 * Drives a browser through a carrier's agent web portals to fill an auto quote.
 * CarrierSpecificTranslator runs first and turns the client, policy and driver data into the
 * values the page handlers read from shared fields: split dates, phone parts, residence and
 * coverage labels. ScanForPage attaches to an open window, decides which page is showing from its
 * URL and elements, and returns the handler delegate for it. Per-page Visited flags let a handler
 * fill its page once, then only wait when the scanner returns it again. Login handlers either fill
 * credentials and wait for the user to finish verification, or in hands-free mode record a zero
 * quote and close the browser when login cannot go on.
 */
using AngleSharp;
using AngleSharp.Xhtml;
using AngleSharp.Dom;
using AngleSharp.Dom.Events;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using AngleSharp.Io;
using AngleSharp.Svg;
using AngleSharp.Text;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Management.Instrumentation;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Site Class - Site_Allstate_Auto
    /// </summary>
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
		/// <summary>
		/// Set on the first scan that finds a window, so maximizing and bringing it to the front
		/// happen once per run.
		/// </summary>
		bool siteMaxed = false;
		string state;
		string Premium;
		public override string CarrierName { get { return "Allstate"; } }
		/// <summary>
		/// A new Guid is built on each read, but from the same literal, so every read compares
		/// equal.
		/// </summary>
		public override Guid Carrier_Id { get { return new Guid("a0ff2c89-33b1-11ea-b9f6-000d3a7ae61a"); } }

		List<Auto> siteAutosList = new List<Auto>();

		/// <summary>
		/// Per-page once-only flags. TrustThisPage, AllStateExclusiveAgentLoginPage and
		/// AnErrorOccuredPage set theirs on first entry and skip filling afterwards. ScanForPage
		/// also reads OrderReportsPageVisited so that page is not returned again once it has been
		/// handled.
		/// </summary>
		bool HomePageVisited = false;
		bool GateWayPageVisited = false;
		bool StateQuotePageVisited = false;
		bool AlliancePageMaxed = false;
		bool EasyQuotePageVisited = false;
		bool OrderReportsPageVisited = false;
		bool HouseHoldDriverPageVisited = false;
		bool VehiclePageVisited = false;
		bool CoveragePageVisited = false;
		bool AllStateExclusiveAgentLoginPageVisited = false;
		bool AnErrorOccuredPageVisited = false;

		/// <summary>
		/// Read from carrier defaults in GetDefaults, and left null when no such default exists.
		/// </summary>
		string mfaDeliveryMethod;
		/// <summary>
		/// Filled by CarrierSpecificTranslator, so handlers must not run before it.
		/// </summary>
		string yearsAtCurrentAddress = "";
		string bodilyInjury = "";
		string propertyDamage = "";
		string uninsuredMotorist = "";
		string medicalPayments = "";
		string pip = "";
		string homePhone = "";
		/// <summary>
		/// These stay empty unless the digits-only phone has ten or more digits.
		/// </summary>
		string phoneFirst3 = "";
		string phoneNext7 = "";
		/// <summary>
		/// These hold the two halves of the "type*own" string returned by GetHomeResidence.
		/// </summary>
		string residenceType;
		string residenceOwn;
		string yearsCoverage;
		string priorBodilyInjury;
		PreviousAddress previousAddress;

		string[] dobSplit;
		string[] effectiveDateSplit;
		string expirationDate;
		string[] expirationDateSplit;
		string phoneType;
		/// <summary>
		/// Set by GetDefaults through Boolean.TryParse, so it is false when the default is missing
		/// or not "true"/"false".
		/// </summary>
		bool selectExistingCustomer = false;

		bool FirstTimeVehicleAlreadyAddedError = true;
		/// <summary>
		/// Set by CarrierSpecificTranslator from the client's credit permission and the agency
		/// check.
		/// </summary>
		bool runCredit = false;
		string currentInsuranceCompany = "";
		string phoneNumber = "";

		bool AdvisorProHomeVisited = false;
		bool AdvisorProDashboardVisited = false;
		string effectiveDate = "";
		bool AdvisorProAutoPageVisited = false;
		bool AdvisorProTerritoryPromptVisited = false;
		bool VerificationRequiredPageVisited = false;
		bool AdvisorProCoveragesPageVisited = false;
		bool ValidatingYourCredentialsPageVisited = false;
		bool TrustThisPageVisited = false;
		/// <summary>
		/// Chooses which login handler ScanForPage returns when a username box is showing.
		/// </summary>
		bool exclusiveAgent = false;

		string formTypeLink = "";
		bool linkClicked = false;

		Driver insuredDriver;
		List<Driver> updatedDriversList;
		bool spouseAdded = false;

		public Site_Allstate_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
		{
			// Runs after the base constructor has stored the client, policy, drivers and autos.
			NoAddons = true;
		}
		/// <summary>
		/// Opens an existing policy by number. It prefers the "Other Personal Lines" link and falls
		/// back to "Personal(Alliance)". It then attaches to the window whose URL holds the policy
		/// host, because the policy number box and search button live in that window, not the one
		/// clicked from.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
            infoBox.Update(browser.SafehWnd(), "Clicked Policy Link", LogFileName);
			if (browser.LinkByTextExists("Other Personal Lines"))
			{
				browser.LinkByTextAndIndexClick("Other Personal Lines", 1, "NoRegEx");
			}
			else
			{
				browser.LinkByTextAndIndexClick("Personal(Alliance)", 1, "NoRegEx");
			}
			// Gives the new window time to open before the attach call looks for it.
			CF.WaitUsingTicks(3);
			browser.AttachToPageByURL("allianceweb.allstate.com", AttachToPageTimeoutLength, true);
			infoBox.Update(browser.SafehWnd(), "Setting Control Number", LogFileName);
			browser.TextBoxByNameSetValue("policyNumber", PolicyID, "Highlight", "NoRegEx");
			infoBox.Update(browser.SafehWnd(), "Clicked Search button", LogFileName);
			browser.ButtonByNameClick("search");
		}
		protected override void GetDefaults()
		{
			// TryParse writes false when the lookup yields null, so a missing default turns the
			// feature off instead of throwing.
			Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllStateSelectExistingCustomer")?.DefaultValue, out selectExistingCustomer);
			Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateExclusiveAgent")?.DefaultValue, out exclusiveAgent);
			mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAutoMFADeliveryMethod")?.DefaultValue;
		}
		protected override bool CarrierSpecificTranslator()
		{
			state = autoPolicy.GarageState;
			// Credit is ordered only with client permission and when the agency is not in
			// QRGlobals.BelmeRoCompanyQRIDs.
			if (client.CreditPermission == "Yes" && !QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
				runCredit = true;
			else
				runCredit = false;
			// The first driver's birth date is split on '/', which assumes a slash-separated
			// month/day/year string. driversList[0] is treated as the primary insured.
			dobSplit = driversList[0].DateOfBirth.Split('/');
			// Always seven days ahead, formatted with zero-padded month and day and a four-digit
			// year.
			this.effectiveDate = DateTime.Now.AddDays(7).ToString("MM/dd/yyyy");
            // Uses the current culture's short date pattern, unlike effectiveDate's fixed format.
            // The parts in effectiveDateSplit therefore follow that pattern.
            string effdate = DateTime.Now.AddDays(7).ToShortDateString();
			effectiveDateSplit = effdate.Split('/');
			expirationDate = autoPolicy.CurrentExpirationDate;
			// With no current expiration date on the policy, the new effective date stands in, so
			// expirationDateSplit is never built from an empty string.
			if (string.IsNullOrWhiteSpace(expirationDate))
				expirationDate = effdate;

			expirationDateSplit = expirationDate.Split('/');
			// Precedence is primary phone, then alternate, then cell. Only the cell number
			// switches the type to "Mobile". With none of them set, phoneNumber stays empty and
			// the parts stay empty.
			phoneType = "Home";
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
			{
				phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
			{
				phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
			{
				phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
				phoneType = "Mobile";
			}
			if (!string.IsNullOrWhiteSpace(phoneNumber))
			{
				// Assumes at least ten digits once non-digits are stripped. A shorter number
				// is not split; an eleven-digit number with a leading 1 would split in the wrong
				// place.
				if (phoneNumber.Length >= 10)
				{
					// For example, "(555) 123-4567" becomes "5551234567", giving "555" and
					// "1234567".
					phoneFirst3 = phoneNumber.Substring(0, 3);
					phoneNext7 = phoneNumber.Substring(3, 7);
				}
			}

			yearsAtCurrentAddress = GetYearsAtCurrentAddress(autoPolicy.YearsAtCurrentResidence);
			string temp = GetHomeResidence(autoPolicy.ResidenceType);
			// Split('*')[1] throws if the mapped string has no '*', so GetHomeResidence must
			// always return both halves.
			residenceType = temp.Split('*')[0];
			residenceOwn = temp.Split('*')[1];

			// Uppercased so it can be matched against the carrier list. A blank carrier becomes
			// "OTHER".
			if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier))
				currentInsuranceCompany = autoPolicy.CurrentCarrier.ToUpper();
			else
				currentInsuranceCompany = "OTHER";

			// Any failure in the lookup is swallowed, leaving the value already mapped from
			// YearsAtCurrentResidence.
			try
			{
				previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
				if (previousAddress != null)
				{
					// Reaches here only when a previous address record exists. An incomplete
					// previous address (no street or city, or no zip) is treated as
					// none and gives "5 Years or More". Only a complete one gives "Less than 2
					// Years".
					if (!(!string.IsNullOrWhiteSpace(previousAddress.Address)
						&& !string.IsNullOrWhiteSpace(previousAddress.City)) || string.IsNullOrWhiteSpace(previousAddress.Zip))
						yearsAtCurrentAddress = "5 Years or More";
					else
						yearsAtCurrentAddress = "Less than 2 Years";
				}
				else if (previousAddress == null && yearsAtCurrentAddress == "Less than 2 Years")
				{
					// With no previous address on file, a mapped "Less than 2 Years" is raised to
					// "5 Years or More". Other mapped values are kept.
					yearsAtCurrentAddress = "5 Years or More";
				}
			}
			catch { }
			// The remaining mappers turn stored policy values into the labels the site's lists
			// use.
			yearsCoverage = GetYearsCoverage(autoPolicy.YearsContinuouslyInsured);
			priorBodilyInjury = GetPriorBodilyInjury(autoPolicy.PriorLiabilityLimits);

			bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
			propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
			uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
			medicalPayments = GetMedicalPayment(autoPolicy.MedicalPayments);
			pip = GetPIP(autoPolicy.PIPCoverge);
			// Uninsured motorist is capped at bodily injury by comparing the digits alone. Mapped
			// values of "50/100" and "100/300" compare as 50100 against 100300, so uninsured
			// motorist becomes "50/100".
			if (CF.ConvertStringToInteger(CF.GetNumbersOnly(bodilyInjury)) < CF.ConvertStringToInteger(CF.GetNumbersOnly(uninsuredMotorist)))
				uninsuredMotorist = bodilyInjury;
			// The shown path always reports success. Failures inside the previous-address lookup
			// do not stop translation.
			return true;
		}
		/// <summary>
		/// Clicks the trust button only on the first visit. It returns "Closed Unexpectedly" when
		/// the click finds no page, then waits until the prompt text is gone before the scanner
		/// looks again.
		/// </summary>
		string TrustThisPage()
		{
			if (!TrustThisPageVisited)
			{
				TrustThisPageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Clicking Trust Button to Trust this Page...", LogFileName);
				if (browser.ButtonByIdClick("trustBtn", "NoRegEx") == "NoPage")
					return "Closed Unexpectedly";
                while (browser.ElementByTextExists("Trust this browser?"))
                    CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		/// <summary>
		/// Logs in for exclusive agents. It fills and submits the form once, goes directly to the
		/// gateway sign-in, and waits for the one-time code box to appear. It then waits while that
		/// box stays and no "Quoting" button shows. Both waits end early when the user skips the
		/// site or cancels quoting.
		/// </summary>
		string AllStateExclusiveAgentLoginPage()
		{
			if (!AllStateExclusiveAgentLoginPageVisited)
			{
				AllStateExclusiveAgentLoginPageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
				if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
				if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
				if (browser.ButtonByIdClick("loginLeftBtn", "Highlight", "NoRegEx") == "NoPage")
					return "Closed Unexpectedly";
				infoBox.Update(browser.SafehWnd(), "Enter Your Allstate Username and Password", LogFileName, true);
				// Going straight to the gateway makes the sign-in flow prompt for the verification
				// code that the next loops wait on.
				browser.GoTo("https://agencygateway1.allstate.com/eaiSSL/EAIWeb/EAIServlet?OrigURL=https%3A//agencygateway1.allstate.com/apstatic/welcome.html");
				while (!browser.TextBoxByIdExists("otpcodeID") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
					CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Please Complete the Authentication Login Process", LogFileName, true);
				while (browser.TextBoxByIdExists("otpcodeID") && !browser.ButtonByValueExists("Quoting") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
					CF.WaitUsingTicks(1);
                // On the gateway page, the portal link opens the quoting application, which may
                // appear in another tab.
                if (browser.GETURL().ToString().Contains("agencygateway"))
                {
					if (browser.LinkByTextExists("Allstate Advisor Pro"))
					{
                        infoBox.Update(browser.SafehWnd(), "Clicked Allstate Advisor Pro Link", LogFileName);
                        browser.LinkByTextClick("Allstate Advisor Pro", "Highlight");
                    }
                }
				// The Chrome and Edge wrappers each expose their own driver, so the tab search is
				// repeated per type.
				if (browser is AutomateChrome)
				{
					AutomateChrome browserChrome = (AutomateChrome)browser;
					int count = browserChrome._driver.WindowHandles.Count;
					// Switches to each handle in turn and stops at the first whose URL holds the
					// quoting host. If none matches, the driver is left on the last handle
					// visited.
					for (int i = 0; i < browserChrome._driver.WindowHandles.Count; i++)
					{
						browserChrome._driver.SwitchTo().Window(browserChrome._driver.WindowHandles[i]);
						string curLink = browserChrome._driver.Url.ToString();
						if (curLink.Contains("advisorpro.allstate.com"))
						{
							infoBox.Update(browser.SafehWnd(), "Switched to the Allstate Advisor Pro tab.. preparing to begin quoting", LogFileName);
							break;
						}
					}
				}
                else if (browser is AutomateEdge)
                {
                    AutomateEdge browserEdge = (AutomateEdge)browser;
                    int count = browserEdge._driver.WindowHandles.Count;
                    for (int i = 0; i < browserEdge._driver.WindowHandles.Count; i++)
                    {
                        browserEdge._driver.SwitchTo().Window(browserEdge._driver.WindowHandles[i]);
                        string curLink = browserEdge._driver.Url.ToString();
                        if (curLink.Contains("advisorpro.allstate.com"))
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
		/// Returns the handler for the current page, or null when nothing is recognized. pageFound
		/// and firstRun are shared with the base scanning loop, and the checks run in order, so the
		/// first match wins.
		/// </summary>
		protected override PageCallback ScanForPage()
		{
            pageFound = false;
            // Tries the main host with the full timeout, then the gateway, connection and main
            // host again with a one-unit timeout each, and stops once a window is found.
            browser.AttachToPageByURL("allstate.com", AttachToPageTimeoutLength, true);
            if (!browser.Exists)
            {
                browser.AttachToPageByURL("agencygateway", 1, true);
                if (!browser.Exists)
                    browser.AttachToPageByURL("myconnection", 1, true);
                if (!browser.Exists)
                    browser.AttachToPageByURL("allstate.com", 1, true);
            }
            // Only on the first scan: hands-free mode closes an already open session, while
            // interactive mode asks whether to reuse it and closes it on "No".
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open."
                        + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?"
                        + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            if (!browser.Exists)
			{
				// Without a window, the first scan asks the base to create the site. A later scan
				// reports nothing found.
				if(firstRun)
				{
					firstRun = false;
					pageFound = true;
					return CreateSite;
				}
				pageFound = false;
				return null;
			}
			else
			{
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
				// The username box is checked before anything else, so any page still showing it
				// is treated as a login page.
				if (browser.TextBoxByNameExists("username"))
				{
					if (!exclusiveAgent)
						return LoginPage;
					else
						return AllStateExclusiveAgentLoginPage;
				}
				if (browser is AutomateChrome)
				{
					AutomateChrome browserChrome = (AutomateChrome)browser;
					// The XPath fallback counts matching spans and only succeeds when more than
					// one is present.
					if (browser.SpanByTextExists("Start a Quote") || browserChrome._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
						return HomePage;
				}
                else if (browser is AutomateEdge)
                {
                    AutomateEdge browserEdge = (AutomateEdge)browser;
                    if (browser.SpanByTextExists("Start a Quote") || browserEdge._driver.FindElements(By.XPath("//span[contains(text(), 'Start a Quote')]")).Count > 1)
                        return HomePage;
                }
                if (browser.LinkByTextExists("Allstate Alliance Application"))
					return GatewayPage;
				else if (browser.LinkByTextExists("Other Personal Lines"))
					return TXGatewayPage;
                else if (browser.ElementByTextExists("Trust this browser?"))
                    return TrustThisPage;
                else if (browser.ElementByTextExists("Validating your credentials"))
                    return ValidatingYourCredentialsPage;
                else if (browser.ElementByTextExists("Verification required"))
                    return VerificationRequiredPage;
				else if (browser.GETURL().Contains("alliance"))
				{
					if (browser.SelectListByNameExists("agentNumber") || browser.RadioButtonByValueExists("NQ"))
					{
						infoBox.Update(browser.SafehWnd(), "Found Start Quote Page....", LogFileName);
						return StartQuotePage;
					}
					else if(browser.GETURL().Contains("allstate.com/AgentAutoWEB/startup.do"))
					{
						infoBox.Update(browser.SafehWnd(), "Found Alliance Easy Quote Page....", LogFileName);
						return EasyQuotePage;
					}
					else if (browser.RadioButtonByNameExists("household.currentAddressListIndex"))
						return AddressPage;
					else if (browser.RadioButtonByNameExists("nonPrivacy") && !OrderReportsPageVisited)
					{
						infoBox.Update(browser.SafehWnd(), "Found Order Reports Page....", LogFileName);
						return OrderReportsPage;
					}
					else if (browser.TextBoxByNameExists("driverInfo[0].firstName"))
					{
						infoBox.Update(browser.SafehWnd(), "Found HouseHold Driver Page..", LogFileName);
						return HouseHoldDriverPage;
					}
					else if (browser.TextBoxByNameExists("vehicleInfo[0].estimatedAnnualDistance"))
					{
						infoBox.Update(browser.SafehWnd(), "Found Vehicle Page....", LogFileName);
						return VehiclePage;
					}
					else if (!(string.IsNullOrWhiteSpace(browser.GETURL())) && browser.GETURL().Contains("allstate.com/AgentAutoWEB/viewCoverage.do"))
					{
						infoBox.Update(browser.SafehWnd(), "Found Coverages Page....", LogFileName);
						return CoveragePage;
					}
				}
				else
				{
					// Outside the application, the quoting portal's pages are told apart by
					// element IDs from the first driver, vehicle or coverage rows.
					if (browser.SelectListByIdExists("Agent") || browser.TextBoxByIdExists("ConsumerData.People[0].Name.GivenName"))
						return AdvisorProHome;
					else if (browser.SpanByTextExists("Workspace #:", "UseRegEx") || browser.ElementByTextExists("Select Product"))
						return AdvisorProDashboard;
					else if (browser.SelectListByIdExists("QuoteOrPolicy.PersDriver[0].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd"))
						return AdvisorProAutoPage;
					else if (browser.SelectListByIdExists("QuoteOrPolicy.PersVeh[0].VehLocation.Addr.TerritoryCd.SrcCd"))
						return AdvisorProTerritoryPromptPage;
					else if (browser.SelectListByIdExists("UserSelection.QuoteVehicles[0].coverages.AA"))
						return AdvisorProCoveragesPage;
				}
				// These generic checks are reached only when no page-specific check returned. A
				// lone "OK" button is taken as the password-expiry form.
				if (browser.ButtonByValueExists("OK"))
					return PasswordExpirationPage;
				else if (browser.DivByTextExists("An Error Occurred", "UseRegEx"))
					return AnErrorOccuredPage;
			}
            return null;
		}
		/// <summary>
		/// Handles the standard login. Names with no letters record a zero quote, mark the run
		/// invalid and close the browser. Otherwise it fills the form once, then loops while the
		/// username box stays, handling password-expiry notices and rejected credentials until the
		/// page changes or the user skips or cancels.
		/// </summary>
		protected override string LoginPage()
		{
			if (string.IsNullOrEmpty(CF.GetLettersOnly(client.NameFirst)) || string.IsNullOrEmpty(CF.GetLettersOnly(client.NameLast)))
			{
				infoBox.Update(browser.SafehWnd(), "First and Last name fields must contain letters. Please check that both name fields have letters in them.", LogFileName);
				CreateZeroQuote("FIRST and LAST NAME Fields Must contain letters. Unable to quote at this time.");
				result = "Name fields can Not be empty";
				valid = false;
				browser.Close();
			}
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
			if (!LoginVisited)
			{
				LoginVisited = true;
				FillLogin();
			}
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
			bool errorClicked = false;
			while (browser.TextBoxByNameExists("username") && (!QRGlobals.NextSite && !QRGlobals.CancelQuoting))
			{
				CF.WaitUsingTicks(1);
				if (browser.TableCellByTextExists("Password Approaching Expiration"))
				{
					string passwordMessage = "";
					if (browser is AutomateChrome)
					{
						try
						{
							AutomateChrome browserChrome = (AutomateChrome)browser;
							// The notice is built from the second row's text and then the first
							// row's text of the first table. Any missing table or row leaves the
							// message empty.
							ReadOnlyCollection<IWebElement> tables = browserChrome.FindElementsByXPath("//table");
							ReadOnlyCollection<IWebElement> trElements = tables[0].FindElements(By.XPath(".//tr"));
							passwordMessage = trElements[1].Text + " " + trElements[0].Text;
						}
						catch { }
					}
					else if (browser is AutomateEdge)
					{
						try
						{
							AutomateEdge browserEdge = (AutomateEdge)browser;
							ReadOnlyCollection<IWebElement> tables = browserEdge.FindElementsByXPath("//table");
							ReadOnlyCollection<IWebElement> trElements = tables[0].FindElements(By.XPath(".//tr"));
							passwordMessage = trElements[1].Text + " " + trElements[0].Text;
						}
						catch { }
					}
					passwordMessage = passwordMessage.Replace("\r\n", "");
					passwordMessage = passwordMessage.Replace("\"", "");
					if (handsFree)
					{
						// In hands-free mode the notice is kept in addDesc for the quote record
						// before OK is clicked. Otherwise the user is told the days left and
						// clicks OK.
						addDesc += passwordMessage;
						infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
						if (browser.ButtonByValueClick("OK", "Highlight", "NoRegEx") == "NoPage")
							return "Closed Unexpectedly";
					}
					else
					{
                        // The day count is every digit in the notice, so "expires in 5 days" shows
                        // 5.
                        infoBox.Update(browser.SafehWnd(), "The password expires in " + CF.GetNumbersOnly(passwordMessage) + " days. Click OK to continue with the quote.", LogFileName, true);
					}
					while (browser.ButtonByValueExists("OK"))
						CF.WaitUsingTicks(1);
				}
				try
				{
					string divMessage = "";
					if (browser is AutomateChrome)
					{
						try
						{
							AutomateChrome browserChrome = (AutomateChrome)browser;
							IWebElement tableElement = browserChrome.FindElementByXPath("//table");
							divMessage = tableElement.Text;
						}
						catch { }
					}
					else if (browser is AutomateEdge)
					{
						try
						{
							AutomateEdge browserEdge = (AutomateEdge)browser;
							IWebElement tableElement = browserEdge.FindElementByXPath("//table");
							divMessage = tableElement.Text;
						}
						catch { }
					}
					// The first table's text is matched for the rejection phrase. Lookups that
					// fail leave it empty, so the check quietly does nothing.
					if (divMessage.Contains("cannot log you in"))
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
							// The credential prompt appears once per call, so repeated rejections
							// do not reopen it on every tick.
							if (!errorClicked)
							{
								errorClicked = true;    //if user didn't update login credentials and hit okay this will prevent the loop and just preceed with the 
														//default login settings so that there is no infinite loop
								infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
								CarrierLoginInfo currentLogin = CLI;
								// Uses the garage state set by CarrierSpecificTranslator, then
								// reloads logins into CLI.
								LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper(), false, "");
								GetQuotingLogins();
								bool newLogin = false;
								// Compares the username and password captured before the check
								// with CLI after the reload. Only a difference fills the form
								// again.
								if (currentLogin.Username != CLI.Username || currentLogin.Password != CLI.Password)
									newLogin = true;
								if (newLogin)//new login loaded, fill the login page again
									FillLogin();
							}
						}
					}
				}
				catch { }
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
		/// <summary>
		/// FillLogin to complete the login page
		/// </summary>
		protected override void FillLogin()
		{
			infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
			if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
				return;
			infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
			if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
				return;
			infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
			if (browser.ButtonByIdClick("loginLeftBtn", "Highlight", "NoRegEx") == "NoPage")
				return;

			CF.WaitUsingTicks(3);
			if (browser.DivByTextExists("We cannot log you in", "UseRegEx"))
			{
				// Hands-free runs record a zero quote and close. Interactive runs wait while the
				// error message shows, so the user can type new credentials.
				if (handsFree)
				{
					CreateZeroQuote("Invalid login credentials.");
					CF.WaitUsingTicks(1);
					browser.Close();
				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Invalid login credentials, please enter again to continue. Remember to update in BelmeRo Site Manager.", LogFileName, true);
					while (browser.DivByClassExists("error-message", "UseRegEx"))
					{
						CF.WaitUsingTicks(1);
					}
				}
			}
			// Hands-free clicks through the expiry notice. Interactive mode waits for the user to
			// click it.
			if (browser.ButtonByValueExists("OK"))
			{
				if (handsFree)
				{
					browser.ButtonByValueClick("OK", "Highlight");//Password is expiring message
				}
				else
				{
                    infoBox.Update(browser.SafehWnd(), "Password is expiring soon. Click OK to continue..", LogFileName, true);//Password is expiring message
					
					while (browser.ButtonByValueExists("OK"))
						CF.WaitUsingTicks(1);
				}
			}
		}
		/// <summary>
		/// In hands-free mode it records a zero quote, marks the run invalid and closes. Otherwise
		/// it prefills the old password with the stored one and waits until the user submits the
		/// change, skips or cancels.
		/// </summary>
		string PasswordExpirationPage()
		{
			if (handsFree)
			{
				CreateZeroQuote("Password expired. Log in manually to update.");
				valid = false;
                infoBox.Update(browser.SafehWnd(), "", LogFileName);
				browser.Close();
				return "";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
				if (browser.TextBoxByNameSetValue("old", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
					return "";
				infoBox.Update(browser.SafehWnd(), "Password expired, update password to continue. Remember to update in BelmeRo Site Manager.", LogFileName, true);
				while (browser.ButtonByValueExists("OK") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
					CF.WaitUsingTicks(1);
				return "";
			}
		}
		/// <summary>
		/// On the first visit in hands-free mode, the support numbers shown on the page are
		/// appended to aqMessages and saved with a zero quote, and it returns without waiting.
		/// Interactive visits, and any later visit, wait until the error text disappears.
		/// </summary>
		string AnErrorOccuredPage()
		{
			infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
			if (!AnErrorOccuredPageVisited)
			{
				AnErrorOccuredPageVisited = true;
				if (handsFree)
				{
					aqMessages += Environment.NewLine + browser.DivByIdGetText("allsupportnumbers") + Environment.NewLine;
					CreateZeroQuote("An error occured when logging in, please contact Allstate Support to resolve this issue. Allstate support information has been added to quote Messages in BelmeRo.", "", aqMessages);
					valid = false;
					result = "Error Page";
					return "";
				}
				infoBox.Update(browser.SafehWnd(), "An error occured when logging in, please contact Allstate Support to resolve this issue.", LogFileName, true);
			}
			while (browser.DivByTextExists("An Error Occurred", "UseRegEx"))
			{
				CF.WaitUsingTicks(1);
			}
			return "";
		}
	}
}
