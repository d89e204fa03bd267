/*
 * Drives a browser through the carrier's agent website to fill an auto quote from the client,
 * policy, driver and vehicle data handed to the constructor. GetDefaults reads the stored plan and
 * agent code. CarrierSpecificTranslator turns the lead data into the strings and flags the site
 * needs, and stores them in fields. ScanForPage is called again and again: it attaches to the
 * site's window, works out which page is showing, and returns the matching page handler. LoginPage
 * and OpenPolicy handle sign-in and the search for an existing policy. The state flags and the
 * resolved state that ScanForPage and LoginPage read are set only by CarrierSpecificTranslator, so
 * the translator has to run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
		/// <summary>
		/// Used in the "already open" prompt and as the key passed to LoginCheck when credentials
		/// are re-checked.
		/// </summary>
		public override string CarrierName => "Travelers";
		public override Guid Carrier_Id => new Guid("a0fecc10-33b1-11ea-b9f6-000d3a7ae61a");

		/// <summary>
		/// While true, ScanForPage looks inside the nested "ifr" and "Main" frames for the customer
		/// search, account list and router pages before it checks the other layouts.
		/// </summary>
		private bool frameNeeded = true;
		/// <summary>
		/// Makes sure ScanForPage maximizes and raises the window only once per run.
		/// </summary>
		private bool siteMaxed = false;
		/// <summary>
		/// Garage state after the fallbacks in CarrierSpecificTranslator, so it is never blank once
		/// the translator has run; LoginPage calls ToUpper on it.
		/// </summary>
		private string state;

		private bool PolicyInfoPageVisited = false;
		private string plan;
		private string agentCode;
		private bool LoginErrorVisited = false;
		private bool HomePageVisited = false;
		private bool AddCustomerPageVisited = false;
		private bool RouterPageVisited = false;
		private string policyEffectiveDate;
		private bool CustomerInfoPageVisited = false;
		private string phoneNumber;
		private string cellPhone;
		private bool NamedInsuredPageVisited = false;
		private string fieldID;
		private string policyTerm;
		private string assumedScore;
		/// <summary>
		/// Set only when the previous address has address, city, state and zip all filled in.
		/// </summary>
		private bool fillPA = false;
		private string previousStreetNumber;
		private string previousStreet;
		private PreviousAddress pa;
		private bool clickRightArrow = false;
		private bool VehiclesPageVisited = false;
		private bool VehiclesNewPageVisited = false;
		private bool clickLeftArrow = false;
		/// <summary>
		/// Starts empty for each instance.
		/// </summary>
		private List<string> primaryVehiclesUsedList = new List<string>();
		private bool DriversPageVisited = false;
		private bool ViolationsPageVisited = false;
		private bool UnderwritingPageVisited = false;
		private string currentlyInsured;
		private string daysLapsed;
		private string noPriorReason;
		private string continuousInsurance;
		private string yearsWithCurrentCarrier;
		private string policyExpirationDate;
		private string priorBodilyInjuryLimits;
		private string noValidDriversLicense;
		private string driversLicenseSuspended;
		private string residenceType;
		private bool CoveragesPageVisited = false;
		private string bodilyInjury;
		private string propertyDamage;
		private string PIPLimit;
		private string pipWorkLoss;
		private string pipDeductible;
		private string pipDeductibleAppl;
		private string addPIP;
		private string uninsuredMotorist;
		private string uninsuredMotoristPropertyDamage;
		private string medicalPayment;
		private string emailAddress;
		private string dateOfBirth;
		/// <summary>
		/// Holds the string "YES" or "NO", set from the CurrentlyInsured answer.
		/// </summary>
		private Object lapseInCoverage;
		private string intellidriveProgramEnrollment;
        private bool alertsAdded = false;

        /// <summary>
        /// At most one of these flags is set, from the resolved state. All but FL send ScanForPage
        /// down the newer tab-based layout; FL and any other state use the older list-item layout.
        /// </summary>
        bool AL = false;
		bool FL = false;
		bool NJ = false;
		bool NY = false;
		bool TX = false;
		bool GA = false;
		bool SC = false;
		/// <summary>
		/// Id of the coverage package select list, found by walking the DOM from the "Responsible
		/// Driver" label in ScanForPage.
		/// </summary>
		private string controlId;
		private string theQuote;
		private string paidInFullDiscount;
		private bool continuousInsuranceFixAttempted = false;
		private bool military = false;
		private string pageNavText;
		private bool VerificationRequiredPageVisited = false;
		private StreetAddress mailingAddress;
		private string mailingStreetNumber;
		private string mailingStreet;

        private string currentCarrier;

        /// <summary>
        /// Passes everything to the base carrier unchanged; the fields start at their initializer
        /// values.
        /// </summary>
        public Site_Travelers_Auto(FormQuoteRush quoteRush, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(quoteRush, C, H, AP, D, A, HandsFree, BrowserType)
        {
        }

        /// <summary>
        /// Asks for a verification code, lets the user enter it, then fills the last name, zip and
        /// state search fields. A click or set that returns "NoPage" ends the method at once,
        /// because the window is gone.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
		{
            // The send-code control may show up as a link or as a button, so both forms are tried.
            if (browser.LinkByTextExists("Send code"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName, false);
                if (browser.LinkByTextClick("Send code") == "NoPage") return;
            }
            else if (browser.ButtonByValueExists("Send Code"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Send Code", LogFileName, false);
                if (browser.ButtonByValueClick("Send Code") == "NoPage") return;
            }


            // Gives the user up to 60 seconds. The loop also ends as soon as the Verify button
            // goes away, which happens once the code has been accepted.
            DateTime st = DateTime.Now;
            infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via email and click Verify", LogFileName, true);
            while (CF.ElapsedTime(st) < 60 && browser.ButtonByValueExists("Verify", "NoRegEx")) CF.WaitUsingTicks(1);

            // After verification, waits up to 6 more seconds for the search form's lastName box to
            // appear before filling it.
            st = DateTime.Now;
            while (!browser.TextBoxByNameExists("lastName") && CF.ElapsedTime(st) < 6) CF.WaitUsingTicks(1);

            //OK, login has been done
            infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
            // The search values come from QRGlobals.client, not from the client field set up in
            // the constructor.
            if (browser.TextBoxByNameSetValue("lastName", QRGlobals.client.NameLast, "Focus", "Highlight", "DontVerify", "DontBlur") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
            if (browser.TextBoxByNameSetValue("zip", QRGlobals.client.Zip, "Focus", "Highlight", "DontVerify", "DontBlur") == "NoPage") return;

            // The short pauses give the page time to react to one field before the next one is
            // set.
            CF.WaitUsingTicks(.5);

            infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
            // DispatchChange fires the select's change event, so the page's own scripts see the
            // state choice.
            if (browser.SelectListByNameSetBySelection("state", QRGlobals.client.State, "DontBlur", "Focus", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return;

            CF.WaitUsingTicks(.5);

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
            if (browser.ButtonByIdClick("search-button", "NoRegEx", "Highlight") == "NoPage")
            {
            }
        }

		/// <summary>
		/// Maps the stored plan name to the site's code. "Premier Responsible Driver Plan" becomes
		/// "F2" and "Responsible Driver Plan" becomes "F1". A missing default or any other name
		/// becomes an empty string, so no plan is chosen.
		/// </summary>
		protected override void GetDefaults()
		{
			plan = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersPlan")?.DefaultValue;
			agentCode = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TravelersAutoAgentCode")?.DefaultValue;

			if (plan == "Premier Responsible Driver Plan")
				plan = "F2";
			else if (plan == "Responsible Driver Plan")
				plan = "F1";
			else
				plan = "";
		}

		/// <summary>
		/// Converts the lead into field values for the page handlers. In the code here it always
		/// returns true. Parse failures inside it are swallowed, and the value involved stays null.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			state = autoPolicy.GarageState;

			policyEffectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);

			state = autoPolicy.GarageState;

			// If state is blank, try Client's state
			if (string.IsNullOrWhiteSpace(state))
			{
				state = client.State;
			}
			// If still blank, use FL
			if (string.IsNullOrWhiteSpace(state))
			{
				state = "FL";
			}

			// Only an exact two-letter match sets a flag, so lowercase or any other state leaves
			// all of them false.
			if (state == "AL") AL = true;
			else if (state == "FL") FL = true;
			else if (state == "NJ") NJ = true;
			else if (state == "NY") NY = true;
			else if (state == "SC") SC = true;
			else if (state == "TX") TX = true;
			else if (state == "GA") GA = true;

			DateTime dToday = DateTime.Today;
			// If parsing fails, the date stays at DateTime.MinValue. It then counts as "not after
			// today" and is replaced with tomorrow.
			DateTime dPolicyEffective = default;
			try
			{
				dPolicyEffective = Convert.ToDateTime(policyEffectiveDate);
			}
			catch {}


			// An effective date of today or earlier is moved to tomorrow. For example, a date of
			// yesterday or today becomes today plus one day, in short date format.
			if (dPolicyEffective <= dToday) policyEffectiveDate = DateTime.Today.AddDays(1) .ToShortDateString();

			policyEffectiveDate = CF.AddLeadingZerosToDate(policyEffectiveDate);

			// The main phone falls back to the alternate number and then to the cell. If all three
			// are blank, phoneNumber stays null.
			if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
			{
				phoneNumber = client.PhoneNumber;
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
			{
				phoneNumber = client.PhoneNumberAlt;
			}
			else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
			{
				phoneNumber = client.PhoneCell;
			}

			if (!string.IsNullOrWhiteSpace(client.PhoneCell))
			{
				cellPhone = client.PhoneCell;
			}

			emailAddress = CF.GetValidEMail(client.EmailAddress);

			dateOfBirth = CF.GetNumbersOnly(client.DateOfBirth);

			assumedScore = GetAssumedScore(client.AssumedCreditScore);

			// The previous address is fetched by client id. Its street parts are prepared only
			// when all four address parts are present.
			pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
			if (pa != null)
			{
				if (!string.IsNullOrWhiteSpace(pa.Address) && !string.IsNullOrWhiteSpace(pa.City)
				    && !string.IsNullOrWhiteSpace(pa.State) && !string.IsNullOrWhiteSpace(pa.Zip))
				{
					fillPA = true;
					try
					{
						StreetAddress address = CF.ParseAddress(pa.Address);
						previousStreetNumber = CF.GetNumbersOnly(address.StreetNumber);
						// Joins direction, name, type and post-direction with single spaces. A
						// blank inner part leaves two spaces: "N", "Main", "" and "E" give "N Main
						// E", which the Replace below turns into "N Main E". Blank outer parts are
						// removed by Trim.
						previousStreet = (address.PreStreetDirection + " " + address.StreetName + " " +
						                  address.StreetType + " " + address.PostStreetDirection).Trim();

                            if (!string.IsNullOrWhiteSpace(previousStreet) && previousStreet.Contains("  ")) previousStreet = previousStreet.Replace("  ", " ");

                    }
					catch
					{
					}
				}
			}

			// The mailing address is parsed outside the try block. Only the building of the street
			// strings below is protected.
			mailingAddress = CF.ParseAddress(client.Address);
			try
			{
				mailingStreetNumber = CF.GetNumbersOnly(mailingAddress.StreetNumber);
				mailingStreet = (mailingAddress.PreStreetDirection + " " + mailingAddress.StreetName + " " +
				                  mailingAddress.StreetType + " " + mailingAddress.PostStreetDirection).Trim();

                if (!string.IsNullOrWhiteSpace(mailingStreet) && mailingStreet.Contains("  ")) mailingStreet = mailingStreet.Replace("  ", " ");
            }
			catch
			{
			}

			// currentCarrier stays null when the policy has none; hands-free mode fills it in at
			// the end.
			if (!string.IsNullOrEmpty(autoPolicy.CurrentCarrier)) currentCarrier = autoPolicy.CurrentCarrier;

			policyTerm = GetPolicyTerm(autoPolicy.CurrentPolicyTerm);

			residenceType = GetResidenceType(autoPolicy.ResidenceType);

			// Both the insured answer and the days lapsed come from the same CurrentlyInsured
			// value.
			currentlyInsured = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);
			daysLapsed = GetDaysLapsed(autoPolicy.CurrentlyInsured);

			// lapseInCoverage
			if (autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months")
				lapseInCoverage = "YES";
			else
				lapseInCoverage = "NO";

			noPriorReason = "No Prior Insurance";

			pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);

			pipDeductibleAppl = GetPIPDeductibleAppl(autoPolicy.PIPDeductible);

			pipWorkLoss = "";

			addPIP = GetAdditionalPIP(autoPolicy.PIPAddlCoverage);

			// TX takes its PIP limit from the PIP coverage answer. Other states choose a fixed
			// limit string from the wage loss answer.
			if (TX)
			{
				PIPLimit = GetPIPCoverage(autoPolicy.PIPCoverge);
			}
			else
			{
				// A blank wage loss, or one containing "Included", keeps work loss in the 60 Work
				// Loss limit with no exclusion. Any other value switches to the 10,000 total
				// benefit limit with an exclusion.
				if (string.IsNullOrWhiteSpace(autoPolicy.WageLoss) || autoPolicy.WageLoss.Contains("Included"))
				{
					PIPLimit = "80 Med Exp/60 Work Loss";
					pipWorkLoss = "";
				}
				else
				{
					PIPLimit = "80 Med Exp/10,000 Tot Benefit";
					if (autoPolicy.WageLoss == "Excluded")
						pipWorkLoss = "NI & Dependent Relative";
					else
						pipWorkLoss = "Named Insured(NI)";

                    // On the excluded path, the work-loss exclusion also replaces the deductible
                    // applicability found from the PIP deductible.
                    pipDeductibleAppl = pipWorkLoss;

				}
			}

			{
				// Reached with a blank pipWorkLoss only on the TX path or on the included path.
				// The included path matches neither value below, so in practice this only fills
				// the exclusion for TX.
				if (string.IsNullOrWhiteSpace(pipWorkLoss))
				{
					if (autoPolicy.WageLoss == "Excluded")
					{
						pipWorkLoss = "NI & Dependent Relative";
					}
					else if (autoPolicy.WageLoss == "Exclude Driver Only")
					{
						pipWorkLoss = "Named Insured(NI)";
					}
				}
			}

			priorBodilyInjuryLimits = GetPriorLimits(autoPolicy.PriorLiabilityLimits);

			bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);

			propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);

			uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);

            // NJ fills the medical payment field from the PIP medical coverage answer instead of
            // medical payments.
            if (NJ)
                medicalPayment = GetPIPMedicalCoverage(autoPolicy.PIPMedicalCoverage);
            else
                medicalPayment = GetMedicalPayment(autoPolicy.MedicalPayments);

            // For TX, a PIP limit and medical payments together drop medical payments, and a note
            // is added to aqMessages so the quote output explains it.
            if (TX && !string.IsNullOrWhiteSpace(PIPLimit) && !string.IsNullOrWhiteSpace(medicalPayment))
			{
				medicalPayment = "";
				aqMessages += "Medical Payments and Personal Injury Protection are mutually exclusive. Medical Payments not included on quote.";
			}


			// Years with Current Carrier
			yearsWithCurrentCarrier = GetYearsWithCurrentCarrier(autoPolicy.YearsWithCurrentCarrier);

			// Years continuously insured
			if (!string.IsNullOrWhiteSpace(autoPolicy.YearsContinuouslyInsured))
			{
				continuousInsurance = GetContinuousInsurance(autoPolicy.YearsContinuouslyInsured);
				if (string.IsNullOrWhiteSpace(autoPolicy.YearsWithCurrentCarrier))
					yearsWithCurrentCarrier = continuousInsurance;
			}
			else
			{
				continuousInsurance = yearsWithCurrentCarrier;
			}


			// Any driver whose status is not "Valid" or "Permit" sets the first flag. "Suspended"
			// or "Permanently Revoked" also sets the second. With no drivers, both stay "NO".
			noValidDriversLicense = "NO";
			driversLicenseSuspended = "NO";
			for (int i = 0; i < driversList.Count; i++)
			{
				if (driversList[i].LicenseStatus != "Valid" && driversList[i].LicenseStatus != "Permit")
				{
					noValidDriversLicense = "YES";
				}

				if (driversList[i].LicenseStatus == "Suspended" || driversList[i].LicenseStatus == "Permanently Revoked")
				{
					driversLicenseSuspended = "YES";
				}
			}

			// A single vehicle with telematics is enough to choose the "_E" enrollment suffix;
			// otherwise it is "_N".
			intellidriveProgramEnrollment = autosList.Any(a => a.Telematics) ? "_E" : "_N";

            // In HandsFree mode a blank current carrier is quoted as Other Standard Carrier
            if (handsFree) {
                if (string.IsNullOrEmpty(currentCarrier)) currentCarrier = "Other Standard Carrier";
            }

            return true;
		}

		/// <summary>
		/// Finds the site's window and works out which page is showing. The order of the checks
		/// decides which page wins: errors and login first, then verification and password expiry,
		/// then the home page, the frame pages, and finally the state-dependent quote pages.
		/// Returns null when nothing matches, so the caller can scan again.
		/// </summary>
		protected override PageCallback ScanForPage()
		{
			pageFound = false;


			// Tries the more specific hosts first with a 1-second wait each; only the last,
			// broadest match uses the full attach timeout.
			browser.AttachToPageByURL("plagt.travelers.com", 1);
			if (!browser.Exists) browser.AttachToPageByURL("agenthq.travelers.com", 1);
			if (!browser.Exists) browser.AttachToPageByURL("logon.travelers.com", 1);
			if (!browser.Exists) browser.AttachToPageByURL("travelers.com/foragents/", 1);
			if (!browser.Exists) browser.AttachToPageByURL("travelers.com", AttachToPageTimeoutLength);

			// On the first scan, a session that is already open is closed in hands-free mode. In
			// interactive mode the user is asked whether to reuse it.
			if (firstRun)
			{
				if (handsFree)
				{
					if (browser.Exists)
					{
						infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);

						if (browser.Exists)
						{
							browser.Close();
						}
					}
				}
				else
				{
					if (browser.Exists)
					{
						infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
						// The TopMost owner form keeps the question in front of the browser
						// window.
						if (MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)",
							    CarrierName + " Already Open",
							    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
							if (browser.Exists)
							{
								browser.Close();
							}
						}
					}
				}
			}

			// With no window found, the first scan returns CreateSite to open one. Later scans
			// return null and report that no page was found.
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

			// Errors from maximizing are ignored because they do not stop page detection.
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
				}
			}

			pageFound = true;
			firstRun = false;

			if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
            else if ((browser.ButtonByIdExists("hdr-login-btn") || browser.ButtonByValueExists("Logon")) || browser.TextBoxByIdExists("okta-signin-username")) {
				return LoginPage;
            }

            else
            {

                // A session left open in hands-free mode might belong to another lead, so it logs
                // out first. If no username box appears a second later, the run is recorded as a
                // zero quote and the window is closed.
                if (!LoginVisited && handsFree) {
                    // On first run, if we're hands free, we may have an existing session up with another lead.
                    // To avoid quoting the wrong lead, click Logout
                    browser.LinkByTextClick("Logout");
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("username")) {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }


                if (browser.TextBoxByIdExists("okta-signin-username")) {
                    return LoginPage;
                }



                else if (browser.LinkByIdExists("aProblemsLoggingInForgotPw")) return LoginError;
				else if (browser.ButtonByValueExists("Send Code") || browser.LinkByTextExists("Send code", "NoRegEx") || browser.ElementByTextExists("We need to verify your identity", "NoRegEx")) return VerificationRequiredPage;
				else if (browser.TextBoxByNameExists("currentPassword")) return PasswordAboutToExpire;


                else
				{
                    //new Travelers doesn't always show a notification
                    if (browser.DivByIdExists("notifications") && browser.DivByIdIsVisible("notifications"))
                    {
                        browser.ButtonByTextClick("Close");
                    }

                    // The home page is returned only while HomePageVisited is false, so later
                    // scans that still show "Personal Insurance" move on to the checks below.
                    if ((browser.ListItemByTextExists("Personal Insurance", "NoRegEx") || browser.LinkByTextExists("Personal Insurance", "UseRegEx")) && HomePageVisited == false) return HomePage;
					else
					{
                        if (frameNeeded)
                        {
                            //#2 ifr:Main Travelers Iframe Second level:Main - Customer search
                            if (browser.CheckFrameExistsByName("ifr"))
                            {
                                // Attaches to the outer frame, then waits up to 10 seconds for the
                                // inner "Main" frame to load before attaching to it.
                                browser.FrameAttachByName("ifr");
                                DateTime dtstart = DateTime.Now;
                                while (!browser.CheckFrameExistsByName("Main") && CF.ElapsedTime(dtstart) < 10) CF.WaitUsingTicks(1);
                                if (browser.CheckFrameExistsByName("Main")) browser.FrameAttachByName("Main");
                                if ((browser.Title == "AddCustomer" || browser.Title.Contains("CustomerSearch")) && browser.TextBoxByIdExists("txtFirstName"))
                                {
                                    return AddCustomerPage;
                                }
                                else
                                {
                                    CF.WaitUsingTicks(1);
                                }

                            }
                            //#3 Main - Second Frame level Account list
                            if (browser.CheckFrameExistsByName("Main"))
                            {
                                browser.FrameAttachByName("Main");

                                if (browser.SpanByTextIsVisible("Account List", "NoRegEx") || browser.SpanByIdExists("NewQuoteTitleForAgent") || browser.SpanByIdExists("NewQuoteForAgent"))
                                    return AccountListPage;
                                else if (browser.SelectListByIdExists("LineOfBusinessValue")) return RouterPage;
                            }
                        }

                        // The new vehicles container is checked for every state before the layout
                        // split.
                        if (browser.DivByIdExists("vehicleVehiclesContainer"))
                        {
                            return VehiclesNewPage;
                        }

                        // These states use the tab-based layout. The page is found from the
                        // visible containers first, and then from the active tab's text.
                        if (AL || NJ || NY || SC || TX || GA)
						{
                            if (browser.DivByIdIsVisible("accountDetailsContainer"))
                                return CustomerInfoNewPage;
							else if (browser.DivByIdIsVisible("aboutPolicyContainer") || (browser.DivByIdIsVisible("namedInsuredContainer") && NY))
								return PolicyInfoNewPage;
							else
							{

								pageNavText = GetActiveTabText();
								switch (pageNavText)
								{
									case "VEHICLES":
										return VehiclesNewPage;
									case "DRIVERS":
										return DriversNewPage;
									case "VIOLATIONS & LOSSES":
									case "VIOLATIONS":
										return ViolationsPage;
									case "UNDERWRITING":
										return UnderwritingPage;
									case "COVERAGE":
									case "COVERAGES":

										// New version of page now has a coverages table in DOM that we can check visible before clicking coverages tab. IF this element is visible, this means the Premium page is already visible
										bool pkgTableVisible = false;
										AutomateChrome coverageBr = browser as AutomateChrome;
										if (coverageBr != null)
										{
											try
											{
												IWebElement packageElement = coverageBr.FindElementByXPath("//table[@id=\"quoteStatus_coverage_Pkg1\"]");
												pkgTableVisible = packageElement.Displayed;
											}
											catch
											{
											}
										}
                                        if (pkgTableVisible) return PremiumPage;

                                        return CoveragesPage;

                                    // An unknown tab text with a premium span showing is the
                                    // premium page. Otherwise control drops to the identity check
                                    // at the end.
                                    default:
                                        if (browser.SpanByClassExists("portfolio-premium"))
                                        {
                                            return PremiumPage;
                                        }

                                        break;
								}
							}
						}
						else
						{
							// Older layout: an error div wins first, and then the current step is
							// read from the highlighted list item on the agent host.
							if (browser.DivByIdExists("commonErrorText")) return ErrorPage;
							if (browser.GETURL().ToLower().Contains("plagt.travelers.com"))
							{
								string elementID = "";
								// The highlight class may be written as "current visited" or
								// "visited current", so both are tried and the text is read from
								// whichever matched. A match on "active visited" alone leaves
								// elementID empty, so the switch below matches no case.
								bool listItemFound = browser.ListItemByClassExists("current visited");
								if (!listItemFound)
									listItemFound = browser.ListItemByClassExists("visited current");
								else
									elementID = browser.ListItemByClassGetText("current visited");

								if (!listItemFound)
									listItemFound = browser.ListItemByClassExists("active visited", "UseRegEx");
								else if (string.IsNullOrWhiteSpace(elementID))
									elementID = browser.ListItemByClassGetText("visited current");

								if (listItemFound)
								{
									pageNavText = elementID;
                                    CF.WaitUsingTicks(1);
                                    switch (pageNavText)
									{
										case "Named Insured":
											return NamedInsuredPage;
										case "ACCOUNT DETAILS":
											return CustomerInfoPage;
										case "Vehicles":
											return VehiclesPage;
										case "Drivers":
											return DriversPage;
										case "Violations":
											return ViolationsPage;
										case "Underwriting":
											return UnderwritingPage;
										case "Coverages":
											// If the package table's style does not contain
											// "none", the premium page is showing. Otherwise the
											// package select is found next to the "Responsible
											// Driver" label, and its id is saved in controlId. The
											// coverages page is returned only when that select
											// exists and the page has not been visited yet.
											if (browser.DivByIdIsVisible("coveragePanelContainer"))
											{
												// If the Package page is already showing, skip this and move to Premium page.
												AutomateChrome coverageBr = browser as AutomateChrome;
												if (coverageBr != null)
												{
													try
													{
														IWebElement packageElement = coverageBr.FindElementByXPath("//table[@id=\"quoteStatus_coverage_Pkg1\"]");
														string packageStyle = packageElement.GetAttribute("style");
														if (!packageStyle.Contains("none"))
															return PremiumPage;

														IWebElement responsibleDriverLabel = coverageBr.FindElementByXPath("//label[contains(text(), \"Responsible Driver\")]");
														try
														{
															controlId = coverageBr.NextSibling(coverageBr.Parent(responsibleDriverLabel, 1, "*"), 1, "").FindElements(By.XPath(".//select"))[0].GetAttribute("id");  //Get coveragePackage select list
															if (browser.SelectListByIdExists(controlId) && CoveragesPageVisited == false) return CoveragesPage;
														}
														catch { }
													}
													catch
													{
													}
												}
											}
											break;
									}
								}

								// When no step was recognised, the account list or router inside
								// the "Main" frame is tried.
								if (browser.CheckFrameExistsByName("Main"))
								{
									browser.FrameAttachByName("Main");
									if (browser.SpanByIdExists("NewQuoteTitleForAgent")) return AccountListPage;
									else if (browser.SelectListByIdExists("LineOfBusinessValue")) return RouterPage;
								}
							}
						}

						// A security question or an upper-case SEND CODE text marks the identity
						// check. It is tried last so the earlier page checks win.
						if (browser.ElementByTextExists("You must answer the following security question before resetting your password.") || browser.ElementByTextExists("SEND CODE")) return VerifyIdentityPage;


					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Fills the credentials once, on the first visit, and only when the browser is
		/// AutomateChrome. It then stays in the loop below while the username box is present,
		/// watching for error text. It always returns an empty string; a failed login shows up
		/// through result, valid and the zero quote.
		/// </summary>
		protected override string LoginPage()
		{
            if (browser is AutomateChrome)
            {
                AutomateChrome minifyC = browser as AutomateChrome;
                infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);

                try
                {
                    browser.WaitForComplete(20);
                }
                catch
                {
                }

                if (LoginVisited == false)
                {
                    LoginVisited = true;

                    FillLogin();

                }
            }

            // Page navigation, code to allow retype on page if logins were invalid
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // retried allows a single interactive credential reload; autoRetried allows a single
            // hands-free refill.
            bool retried = false;
            bool autoRetried = false;


            DateTime dtStarttk = DateTime.Now;
            // The loop also ends when the user skips to the next site or cancels quoting.
            while (browser.TextBoxByIdExists("username", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {

                CF.WaitUsingTicks(1);


                // In hands-free mode, a login page still showing after 30 seconds is filled once
                // more. At 60 seconds the run ends as a zero quote and the window is closed.
                if (!autoRetried && handsFree && CF.ElapsedTime(dtStarttk) > 30)
                {
                    FillLogin();
                    autoRetried = true;
                }
                // OK, something went wrong with filling login or maybe it went through with old login.
                if (handsFree && CF.ElapsedTime(dtStarttk) > 60)
                {
                    //can't continue with bad logins
                    infoBox.Update(browser.SafehWnd(), "Error Logging in.", LogFileName, false);
                    CreateZeroQuote("Error logging in. Verify credentials and try again.");
                    result = "Error Logging in";
                    valid = false;
                    browser.Close();
                    return "";
                }
                // Error text may be in any of three elements, and they are read in order until one
                // has text. Lookup errors leave the message empty.
                string invalidLoginsMessage = string.Empty;
                // No more signin_error, new login page
                try
                {
                    invalidLoginsMessage = browser.ElementByIdGetText("usernameError","NoRegEx");
                    if (string.IsNullOrWhiteSpace(invalidLoginsMessage))
                        invalidLoginsMessage = browser.ElementByIdGetText("passwordError", "NoRegEx");

                    if (string.IsNullOrWhiteSpace(invalidLoginsMessage))
                        invalidLoginsMessage = browser.ElementByIdGetText("trans-loginError", "NoRegEx");
                }
                catch
                {
                }

                // The page-wide "couldn't find an account" text also counts as a failed login.
                if (browser.ElementByTextExists("Sorry, we couldn't find an account with that User ID and/or Password.", "UseRegEx"))
                    invalidLoginsMessage = "Sorry, we couldn't find an account with that User ID and/or Password.";

                if (!string.IsNullOrWhiteSpace(invalidLoginsMessage))
                {
                    // Hands-free mode cannot ask for new credentials, so bad logins end the run
                    // with a zero quote.
                    if (handsFree)
                    {
                        //can't continue with bad logins
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Interactively, the user is asked once to correct the credentials.
                        if (retried == false)
                        {
                            retried = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            //save current login to recheck against loginCheck 
                            CarrierLoginInfo dLogin = CLI;
                            // LoginCheck is run for this carrier and the upper-cased state, and
                            // the quoting logins are then reloaded. The page is refilled only when
                            // the username or password differs from the one saved just before.
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                            GetQuotingLogins();
                            bool isdifferent = false;
                            if (dLogin.Username != CLI.Username || dLogin.Password != CLI.Password)
                                isdifferent = true;

                            if (isdifferent)
                                FillLogin();
                        }
                    }
                }
            }
            // Reached once the username box has gone, which means the login went through or the
            // page changed.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
			}

    }
}
