/*
 * Automates a carrier's home-insurance quoting website in a browser, one recognised page at a
 * time. ScanForPage attaches to the site's window, handles a session left open from an earlier
 * run, and then tests the page for marker elements in a fixed order, returning a callback to the
 * handler for the first match, or null when nothing matches. Most handlers fill their fields only
 * on the first visit, guarded by a per-page Visited flag. In hands-free mode they then click
 * forward themselves; otherwise they ask the user to act. Each then polls until its marker element
 * disappears or the global NextSite or CancelQuoting flag is set. Credential failures, security
 * questions, expired passwords and missing products either record a zero quote and close the
 * browser (hands-free) or wait for the user.
 */
using System;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using System.Windows.Forms;

using CyviRix.EllaNia;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.DevTools.V85.DOM;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Internal;

using AngleSharp.Common;
using RestSharp;


namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : Automation.WebSitePropertyCarrier
    {
		#region Variable	
		/// <summary>
		/// Set once the window has been maximized and brought to front, so ScanForPage does that
		/// only on the first scan that finds an open browser.
		/// </summary>
		private bool siteMaxed;
		/// <summary>
		/// Quote answers in the form the site expects; of these, subProducerCode, formType and
		/// policyEffectiveDate are typed into the new-quote page by NewQuote.
		/// </summary>
		private string subProducerCode, useEnhancedCoverage, multiPolicyDiscount, formType, policyEffectiveDate, foundation, roofType, usage, constructionType, stories, anyLosses;
		private List<QRFrontDoor.Claim> claims;
		private string coverageA, coverageB, coverageC, coverageD, coverageE, coverageF, AOP, windHail, replacementCost, agencyId, carPolicyThroughAgency, organization, phoneType;
		private string preAddress, preAddress2, preCity, preState, preZip, lastMonth, lastYear, residenceType, roofShape;
		/// <summary>
		/// Each Visited flag makes its page's one-time fill run only on the first visit, so a page
		/// rescanned while it is still loading or waiting for the user is not filled a second time;
		/// the flags start false and are never reset here.
		/// </summary>
		private bool CoveragesVisited, NewQuoteSearchVisited, CustomerDetailsVisited, QualificationVisited, PropertyPageVisited, ValuationPageVisited, DiscountsPageVisited;         
        private bool BasicCoveragesPageVisited, PreLoginVisited, programPageVisited, BasicInfoPageVisited, ProductsVisited, NewQuoteVisited;
		private bool rceRan;
		private int families, unitsInFireWall;
		
		private string townhomeRowHomeID, ePolicyRadioID, payInFullRadioID, multiPolicyDiscountRadioID, lossesIn3YearsRadioID,  insuranceCancelledRadioID, dwellingRentedRadioID;
		private string underConstructionRadioID, supplementalHeatingRadioID, fireAlarmRadioID, burglarAlarmRadioID;
		private string localAlarmRadioID, deadboltsRadioID, productImageId;
                private string primaryHeating, daysUninsured, unitLowestLevel, leaseTermLessThan3Months, studentHousing, gatedCommunity;
                private string lossAssessment, ordinanceLawAmount;
		private string creditPermission;
		private string phoneNumber;
		private MobileHome mh;
		private string fireDepartment, mhLocation, permanentFoundation, landOwned, compositeRoof, withinCityLimits, tiedDown, modularHome;
		private string hurricaneExclusion, deductible, hurricaneDeductible, animalLiabilityExclusion, secondaryHeating, hurricaneWaived;
		private string hurricaneCoverageC, hurricaneCoverageB, hurricaneCoverageA, programValue;
		/// <summary>
		/// Start time for FillLogin's wait of at most 25 seconds for the password box on the
		/// two-step login.
		/// </summary>
		private DateTime dtNow;
	
		#endregion
		/// <summary>
		/// Used in the already-open dialog text and as the key for the credential lookup after a
		/// failed login.
		/// </summary>
		public override string CarrierName { get => "American Modern"; }
        public override Guid Carrier_Id { get => new("a0ff2daf-33b1-11ea-b9f6-000d3a7ae61a"); }

        /// <summary>
        /// When the login info selects the alternate portal, the URL comes from QRFrontDoorClient
        /// and is built from the form type, quoting state, agency id, user id and username;
        /// otherwise the base class supplies it.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
			if (CLI.UseSouthWesternForAmericanModern)
			{
				QRFrontDoor.FormType? type;
				// A missing ho or a blank form type yields a null type instead of a conversion.
				if (string.IsNullOrWhiteSpace(ho?.FormType))
					type = null;
				else
					type = ho.FormType.ToFormType();

				var state = QuotingState;
				// QuotingState wins; CLI.State is only a fallback, and if both are absent a null
				// state is passed on.
				if (state == null)
				{
					if (!string.IsNullOrWhiteSpace(CLI?.State))
						state = CLI.State;
				}

				string url = QRFrontDoorClient.GetCarrierURL("98818ec3-4d2a-489a-b2a0-f139f5262385", state, type, QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.AgencyUser_Id.ToString(), CLI?.Username);
				return url;
			}
			else
				return base.GetCreateSiteURL();
        }

        /// <summary>
        /// All state is held by the base class or by the fields above, which start at their
        /// defaults (false, null, 0) and are filled as pages are handled.
        /// </summary>
        public Site_AmericanModern_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
		}

		// -----------------------------------------------------------------------------
		// Step 3
		// Scan for next page to fill out
		// If no page then return null so we can attach to end page
		protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
		{
			// Cleared on each scan; the branches below set it again, and it stays false only when
			// no browser exists after the first run.
			pageFound = false;

			//Useful if starting a new session.  Site auto navigates to SWI from origin site
			browser.AttachToPageByURL("www.southandwestern.com/", AttachToPageTimeoutLength);
			if (!browser.Exists)
				browser.AttachToPageByURL("amsuite.amig.com", 1);
			
			AttachToOtherMainFrame();

			//Close existing window to start fresh
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
					try
					{
						// Errors during logout are swallowed so that the close below still runs.
						browser.LinkByTextClick("Log out", "LogFileName", "NoRegEx", "NoWait");
						if (browser.DialogBoxExist("Message from webpage"))
							browser.CloseDialogNoTitle();
					}
					catch { }
					CF.WaitUsingTicks(1);

					if (browser.Exists)
						browser.Close();

				}
				else
				{
					infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					DialogResult dr;
					dr = MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine
									+ "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (dr == DialogResult.No)
					{
						infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
						// DialogBox that stops closing
						try
						{
							if (browser.DialogBoxExist("Message from webpage"))
								browser.CloseDialogNoTitle();
						}
						catch { }
						CF.WaitUsingTicks(1);
						if (browser.Exists)
							browser.Close();
					}
				}

			}

			// Without a browser, the first scan returns CreateSite and clears firstRun, so the
			// site is opened at most once; a window that later disappears ends the scan with null.
			if (!browser.Exists)
			{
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
			
			// A DNS error page from the embedded IE frame is routed to its own handler before any
			// element checks.
			if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
				return new Automation.WebSiteCarrier.PageCallback(DNSErrorPage);
			
			// The checks are ordered and the first match wins. The pre-login link is honoured only
			// before its first click, so a page that still shows the link afterwards falls through
			// to the login checks below.
			if (browser.LinkByIdExists("quick_sign_in") && !PreLoginVisited)
                return new Automation.WebSiteCarrier.PageCallback(PreLoginPage);
			
			// The two portals are told apart by the case of the login box id: "Username" goes to
			// LoginPage and "username" goes to AMLoginPage.
			if (browser.TextBoxByIdExists("Username"))
				return new Automation.WebSiteCarrier.PageCallback(LoginPage);
			
			if (browser.TextBoxByIdExists("username"))
				return new Automation.WebSiteCarrier.PageCallback(AMLoginPage);
			
			if (browser.DivByTextExists("Your password has expired. Please click link below to continue", "UeRegEx") || browser.ListItemByTextExists("Sorry you're having trouble with your password. Please verify your username, then you will be able to reset your password."))
				return new Automation.WebSiteCarrier.PageCallback(ExpiredPasswordPage);
			
			if (browser.ImageBySrcExists("https://www.southandwestern.com/Content/Images/Interface/Raters/modernlink.png") || browser.LinkByTextExists("Personal"))
				return new Automation.WebSiteCarrier.PageCallback(ProductsPage);
			
			if (browser.LinkByTextExists("Please enter the zip code of the property"))
				return new Automation.WebSiteCarrier.PageCallback(ZipPage);
			
			if (browser.SelectListByIdExists("basicInfoProduct", "UseRegEx"))
				return new Automation.WebSiteCarrier.PageCallback(NewQuote);
			
			if (browser.TextBoxByNameExists( "primaryFirstName"))
				return new Automation.WebSiteCarrier.PageCallback(BasicInfoPage);
			
			if (browser.RadioButtonByNameExists("selectedProgram"))
				return new Automation.WebSiteCarrier.PageCallback(ProgramPage);
			
			if (browser.TextBoxByNameExists("currentCoverageInformation.selectedValues[1]"))
				return new Automation.WebSiteCarrier.PageCallback(BasicCoveragesPage);
			
			if (browser.ButtonByValueExists("Search"))
				return new Automation.WebSiteCarrier.PageCallback(NewQuoteSearchPage);
			
			if (browser.ButtonByTextExists("Search Producer", "UseRegEx"))
				return new Automation.WebSiteCarrier.PageCallback(CustomerDetailsPage);
			
			if (browser.ButtonByTextExists("Credit Disclosure") || browser.SpanByTextExists("Has the applicant moved in the last 60 days?"))
				return new Automation.WebSiteCarrier.PageCallback(QualificationPage);
			
			if (browser.ButtonByTextExists("Add Property", "UseRegEx"))
				return new Automation.WebSiteCarrier.PageCallback(PropertyPage);
			
			if (browser.SpanByTextExists("Year Built"))
				return new Automation.WebSiteCarrier.PageCallback(ValuationPage);
			
			if (browser.SpanByTextExists("Eligible for multi-policy discount?", "UseRegEx"))
				return new Automation.WebSiteCarrier.PageCallback(DiscountsPage);

			if( browser.SpanByTextExists("Total Annual Cost"))			
				return new Automation.WebSiteCarrier.PageCallback(CoveragesPage);

			// Null means no marker matched, which is also the result on a page still loading.
			return null;
		}
 
        /// <summary>
        /// Clicks the sign-in link once, then polls until the link is gone or either portal's
        /// username box appears.
        /// </summary>
        private string PreLoginPage()
        {
			infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!PreLoginVisited)
            {
                PreLoginVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
                // A "NoPage" result from any browser call ends the handler at once; handlers here
                // return "" or "Closed Unexpectedly" in that case.
                if (browser.LinkByIdClick("quick_sign_in", "Highlight", "NoRegEx") == "NoPage")
                    return "";
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            // Waits until the sign-in link is gone or a Username or username box appears.
            while (browser.LinkByIdExists("quick_sign_in") && !browser.TextBoxByIdExists("Username") && !browser.TextBoxByIdExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the credentials once, then polls while the "Log in" button remains, watching for
        /// the required-field and invalid-login messages.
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

            //Check for bad login
            bool badLogin = false;
            while (browser.ButtonByValueExists("Log in") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.SpanByTextExists("The User Name field is required.") || browser.SpanByTextExists("The Password field is required.")
                    || browser.SpanByTextExists("Invalid login attempt."))
                {
                    // Hands-free cannot correct credentials, so it records a zero quote, marks the
                    // run invalid and closes the browser.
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
                        // badLogin is never reset, so the user is prompted for credentials only
                        // once per visit. Later failures just keep the loop waiting for a manual
                        // login.
                        if (!badLogin)
                        {
                            badLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            CarrierLoginInfo oldCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            //Check if credentials were updated, otherwise click log in page
                            GetQuotingLogins();
                            bool matchingCredentials = false;
                            // The form is filled again only when the username or password read
                            // back by GetQuotingLogins differs from the one captured before the
                            // prompt; the flag is true exactly in that case.
                            if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)
                                matchingCredentials = true;

                            if (matchingCredentials)
                                FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }        

        /// <summary>
        /// Runs the pre-login click first if it has not happened yet. The alternate portal takes
        /// username and password on one page; the other path enters the username, clicks Next,
        /// handles a possible security challenge and then enters the password.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.LinkByIdExists("quick_sign_in") && !PreLoginVisited)
                PreLoginPage();
            CF.WaitUsingTicks(1);
            if (CLI.UseSouthWesternForAmericanModern)
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Username", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
                if (browser.ButtonByTextClick("Login", "Highlight", "NoRegEx") == "NoPage")
                    return;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByValueClick("Next", "Highlight", "NoRegEx") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                //Check for Security Questions.
                if (browser.ElementByTextExists("Verify Your Identity") && browser.TextBoxByNameExists("j_challenge"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Security Questions must be answered to login. Log in manually or with execute.");
                        valid = false;
                        if (browser.Exists)
                            browser.Close();
                        return;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Answer Security Questions and click Next or Close Site to continue with next quote.", LogFileName, true);
                        while (browser.ElementByTextExists("Verify Your Identity") && browser.TextBoxByNameExists("j_challenge") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }

                dtNow = DateTime.Now;
                // Gives the password box up to 25 seconds to appear. After that the loop stops and
                // the password step is tried regardless.
                while (!browser.TextBoxByIdExists("password") && CF.ElapsedTime(dtNow) < 25 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                    return;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
                if (browser.ButtonByValueClick("Log in", "Highlight", "NoRegEx") == "NoPage")
                    return;
            }            
        }

        /// <summary>
        /// Login handler for the lowercase-id login. It first deals with an application-error page,
        /// which records a zero quote in both modes but closes the browser only in hands-free. Then
        /// it polls while either the "Log in" or the "Next" button remains, which covers both steps
        /// of that login.
        /// </summary>
        private string AMLoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            if (browser.ParaByTextExists("An application error has occurred."))
            {
                infoBox.Update(browser.SafehWnd(), "An application error has occurred. Close site to continue.", LogFileName, true);
                CreateZeroQuote("American Modern Internal Server Error. If the problem persists, please contact your modernLINK® Profile Administrator located within your office or contact American Modern's System Support Team @ 1-866-527-9583.");
                if (handsFree)
                {
                    result = "Error";
                    valid = false;
                    browser.Close();
                }
                // In interactive mode this holds the flow on the error page until the user leaves
                // it or skips the site.
                while (browser.ParaByTextExists("An application error has occurred.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
            }

            //Check for bad login
            bool badLogin = false;
            while ((browser.ButtonByValueExists("Log in") || browser.ButtonByValueExists("Next")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Only this exact incorrect-login message counts as bad credentials; the retry
                // rules are the same as in LoginPage.
                if (browser.ListItemByTextExists("Incorrect Login. Please reenter login information and try again. If you have forgotten your password, click the \"Did you forget your password?\" link below."))
                {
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
                        if (!badLogin)
                        {
                            badLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            CarrierLoginInfo oldCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            //Check if credentials were updated, otherwise click log in page
                            GetQuotingLogins();
                            bool matchingCredentials = false;
                            if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)
                                matchingCredentials = true;

                            if (matchingCredentials)
                                FillLogin();
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Hands-free records a zero quote and closes the browser; otherwise the user is told to
        /// set a new password. Either way it waits while either password message is shown.
        /// </summary>
        private string ExpiredPasswordPage()
        {
            infoBox.Update(browser.SafehWnd(), "Password Expired....", LogFileName, false);
            if (handsFree)
            {
                CreateZeroQuote("Password Expired. Unable to proceed with quote.");
                browser.Close();
                valid = false;
                result = "Password Expired";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Pasword Expired, enter new password to continue quote, or close site to continue....", LogFileName, true);
            }

            while ((browser.DivByTextExists("Your password has expired. Please click link below to continue", "UeRegEx") || browser.ListItemByTextExists("Sorry you're having trouble with your password. Please verify your username, then you will be able to reset your password.")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";

        }

        protected override void OpenPolicy(string PolicyID)
        {

        }

        /// <summary>
        /// Clicks the product link whose data-key matches productImageId. This happens only under
        /// Chrome automation, and any lookup or click error is swallowed, which leaves the user to
        /// pick the product.
        /// </summary>
        private string ProductsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Products Page", LogFileName, false);
            if (!ProductsVisited)
            {
                ProductsVisited = true;
                try
                {
                    if (browser is Automation.AutomateChrome Chrome)
                    {
                        IWebElement e;
                        e = Chrome.FindElementByXPath("//a[@data-key=\"" + productImageId + "\"]");
                        infoBox.Update(browser.SafehWnd(), "Clicked Product Type", LogFileName, false);
                        Chrome.ClickElement(e);
                    }             
                }
                catch { }
            }

            // Attaches again on every tick while the services page is still shown. Once a page on
            // the second domain exists, the loop's check runs against it.
            browser.AttachToNewPage("amsuite.amig.com", 1);
            while (browser.DivByTextExists("Rate Retrievers & Other Services") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                browser.AttachToNewPage("amsuite.amig.com", 1);
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Hands-free clicks Next without changing the zip; otherwise the user is asked to verify
        /// it. Both then wait until the zip prompt link is gone.
        /// </summary>
        private string ZipPage()
        {
            infoBox.Update(browser.SafehWnd(), "Zip Page", LogFileName, false);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByValueClick("Next", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Zip and Click Next", LogFileName, true);
            }

            while (browser.LinkByTextExists("Please enter the zip code of the property") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// On the first visit this fills agent number, subproducer, effective date, zip and rating
        /// state, makes sure the product list is loaded, and selects formType. Agency id and
        /// subproducer are fetched lazily when blank and skipped if still blank. The handler then
        /// waits until the product list disappears.
        /// </summary>
        private string NewQuote()
        {

            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            if (!NewQuoteVisited)
            {
                NewQuoteVisited = true;
                //Check Agency, Subproducer, Effective Date
                if (string.IsNullOrWhiteSpace(agencyId))
                    GetAgencyId();

                if (!string.IsNullOrWhiteSpace(agencyId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Agent #", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("basicInfoAgentNumber", agencyId, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // A dialog with a Close span may appear after the agent number is entered; it is
                // dismissed before the next field is set.
                if (browser.SpanByTextExists("Close"))
                    browser.SpanByTextClick("Close");

                if (string.IsNullOrWhiteSpace(subProducerCode))
                    GetSubProducer();

                if (!string.IsNullOrWhiteSpace(subProducerCode))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Subproducer #", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("basicInfoSubProducer", subProducerCode, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("basicInfoEffectiveDate", policyEffectiveDate, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                if (browser.TextBoxByIdSetValue("basicInfoRatingZipCode", ho.Zip, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Rating State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("basicInfoRatingState", CF.GetStateFromAbrev(ho.State), "NoRegEx", "Highlight", "DispatchChange", "Blur") == "NoPage")
                    return "Closed Unexpectedly";

                CheckForError(false);
                AttachToOtherMainFrame();

                //Load Form Types
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("basicInfoProduct", "UseRegEx")) || browser.SelectListByIdGetAllSelectionsReturnList("basicInfoProduct").Count < 1)
                {
                    FindAndSetAgencyIdAndSubProducerCode(false);
                    CheckForError(false);
                    AttachToOtherMainFrame();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("basicInfoProduct", formType, "NoRegEx", "Highlight", "DispatchChange", "Blur") == "NoPage")
                    return "Closed Unexpectedly";            
                CF.WaitUsingTicks(1);
                //Formtype has a tendency to not select
                DateTime dtProduct = DateTime.Now;
                // Retries the selection for up to 10 seconds while the list still shows the
                // placeholder or a blank. For example, if it still reads "--Select a Product--"
                // after 4 seconds, another pass checks the options and selects again; after 10
                // seconds the loop stops even if nothing took.
                while ((browser.SelectListByIdGetSelection("basicInfoProduct", "UseRegEx") == "--Select a Product--" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("basicInfoProduct", "UseRegEx"))) && CF.ElapsedTime(dtProduct) < 10)
                {
                    try
                    {
                        List<string> products = browser.SelectListByIdGetAllSelectionsReturnList("basicInfoProduct");

                        // If formType is not among the options, the login lacks that product.
                        // Hands-free records a zero quote, logs out, closes and returns; otherwise
                        // it waits until the user leaves the page.
                        if (!products.Contains(formType))
                        {
                            if (handsFree)
                            {
                                CreateZeroQuote(formType + " product not available, verify logins have access.");
                                valid = false;
                                browser.LinkByTextClick("Log-out");
                                if (browser.Exists)
                                    browser.Close();
                                return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Product not available. Close Site to continue with next quote.", LogFileName, true);

                            while (browser.SelectListByIdExists("basicInfoProduct", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    catch { }

                    infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("basicInfoProduct", formType, "NoRegEx", "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";                       
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByIdClick("basicInfoDispatcherButton", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Get a Quote", LogFileName, true);
            }

            // Errors are checked on each tick while the page remains, since a site-side validation
            // error keeps the product list on screen.
            while (browser.SelectListByIdExists("basicInfoProduct", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError(false);
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Searches for an existing customer by the client's first and last name, then chooses to
        /// continue as a new customer when that button appears.
        /// </summary>
        private string NewQuoteSearchPage()
        {

            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            if (!NewQuoteSearchVisited)
            {
                NewQuoteSearchVisited = true;
                //Replace Ng ID's since they are duplicates for the Applicant and Co Applicant sections
                if (browser is Automation.AutomateChrome Chrome)
                {
                    try
                    {
                        IWebElement e;
                        e = Chrome.FindElementByXPath("//*[@ng-model=\"accountSearchCriteriaView.firstName.value\"]");
                        if (e.Displayed)
                            Chrome.SetAttribute(e, "id", "firstName");
                        e = Chrome.FindElementByXPath("//*[@ng-model=\"accountSearchCriteriaView.lastName.value\"]");
                        if (e.Displayed)
                            Chrome.SetAttribute(e, "id", "lastName");
                    }
                    catch { }
                }

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // The AngularJS setter with "Change" is used instead of a plain value set, so the
                // page's model sees the typed names.
                if (browser.TextBoxByIdSetByValueWithAngularJS("firstName", client.NameFirst, "NoRegEx", "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";            

                infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName, false);
                if (browser.TextBoxByIdSetByValueWithAngularJS("lastName", client.NameLast, "NoRegEx", "Highlight", "Change") == "NoPage")
                    return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Search Button", LogFileName, false);
                if (browser.ButtonByValueClick("Search", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Search", LogFileName, true);
            }

            // Waits until the search form is gone or the new-customer button is offered, whichever
            // comes first.
            while (browser.TextBoxByIdExists("firstName") && !browser.ButtonByTextExists("Continue as a New Customer", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            // The button is clicked in both modes, so an interactive user who searched is moved on
            // as a new customer as well.
            if (browser.ButtonByTextExists("Continue as a New Customer", "UseRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue as a New Customer", LogFileName, false);
                if (browser.ButtonByTextClick("Continue as a New Customer", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
        }
    }
}
