/*
 * Drives the National General agency website in a browser to enter an auto quote from the client,
 * policy, driver and vehicle data handed to the constructor. GetDefaults and
 * CarrierSpecificTranslator first turn stored defaults and policy answers into the text values the
 * site's fields expect, kept in the fields below. ScanForPage then runs over and over, finds out
 * which site page is showing from the elements on it, and returns the handler for that page. Each
 * handler fills or waits on its page and returns. The Visited flags, firstRun, siteMaxed and
 * LoginVisited are shared state that stop one-time steps from repeating across scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static CyviRix.QRGlobals;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;


namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {

        #region Variables

        /// <summary>
        /// Public string that no method here reads or writes.
        /// </summary>
        public string prefixId;
        /// <summary>
        /// Set by the first ScanForPage call that finds the browser, so the window is maximized and
        /// brought to front only once.
        /// </summary>
        bool siteMaxed = false;
        /// <summary>
        /// Garage state copied from the policy in CarrierSpecificTranslator; it picks the
        /// state-specific mappings and is upper-cased for the credential check in LoginPage.
        /// </summary>
        string state;
        string SaveForInsert;
        /// <summary>
        /// Browser options written as a list (new QueryArgStringArray { "Highlight", "UseRegEx" }),
        /// passed on as the string array the browser methods take.
        /// </summary>
        private sealed class QueryArgStringArray : List<string>
        {
            /// <summary>
            /// Turns the list into a string array whenever it is passed where string[] is expected;
            /// ToArray builds a new array on each conversion, so later changes to the list don't
            /// reach an array already handed on.
            /// </summary>
            public static implicit operator string[](QueryArgStringArray args) => args.ToArray();
        }
        /// <summary>
        /// Per-page visited flags; no method here reads or sets them, apart from LoginVisited in
        /// the base class.
        /// </summary>
        bool AgencyLocationPageVisited;
        bool HomePageVisited;
        bool HomePage360CustomVisited;
        bool DriversPageVisited;
        bool GeneralInfoPageVisited;
        bool GeneralInfoPageCustom360Visited;
        string autoProduct;
        string movedWithin60Days;
        /// <summary>
        /// Vehicle counters, starting at zero for each site instance.
        /// </summary>
        int vehiclesAdded = 0;
        int vehiclesFoundInSite = 0;
        int totalVehiclesAdded = 0;
        string defaultsFileLocation;
        string producer;
        string accidentalDeath;
        string diminishingDed;
        string mfaDeliveryMethod;
        string effectiveDate;
        string suffix;
        string emailOption;
        string previousAddress;
        string previousAddress2;
        string previousCity;
        string previousState;
        string previousZip;
        string occupation;
        string yearsAtResidence;
        bool DriverHistoryPageVisited;
        bool VehiclesPageVisited;
        int totalVehicles;
        bool VehicleAddressesPageVisited;
        bool VehiclePrimaryDriversPageVisited;
        bool VehicleHistoryPageVisited;
        bool UnderwritingPageVisited;
        bool MultiFactorAuthenticationPageVisited;
        string priorInsurance;
        string residence;
        string package;
        string rideshare;
        string priorBI;
        bool CoveragesPageVisited;
        bool internationalDriverOnPolicy;
        string bodilyInjury;
        string propertyDamage;
        string medicalPayments;
        string UMBINonStacked;
        string UMBIStacked;
        string UMPD;
        string workLossExclusion;
        string PIPDeductible;
        string PIPCoverage;
        string comprehensive;
        string collision;
        string rental;
        string towing;
        /// <summary>
        /// Text values for the site's coverage and underwriting dropdowns, filled by
        /// CarrierSpecificTranslator. Some stay null when their case doesn't apply, such as UMPD
        /// with no vehicles or PIPCoverage outside TX and FL.
        /// </summary>
        string theQuote;

        #endregion

        #region Properties

        public override string CarrierName { get { return "National General"; } }
        /// <summary>
        /// Builds a new Guid from the same fixed string on every get.
        /// </summary>
        public override Guid Carrier_Id
        {
            // National General
            get { return new Guid("a0fee1fc-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        /// <summary>
        /// Loads the carrier login into CLI for this user, the upper-cased quoting state and the
        /// "Auto" line. The ?. passes null instead of throwing when QuotingState is null. LoginPage
        /// calls this again after credentials are re-checked, so it must overwrite CLI rather than
        /// merge.
        /// </summary>
        protected override void GetQuotingLogins()
        {
            // Get Login Info
            CLI = LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree, "Auto");
        }

        /// <summary>
        /// Vehicle list that starts empty and that no method here fills.
        /// </summary>
        List<Auto> autosOrder = new List<Auto>();

        #endregion

        /// <summary>
        /// Passes every argument to the base carrier class unchanged; HandsFree defaults to false
        /// and the browser to Chrome.
        /// </summary>
        public Site_NationalGeneral_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        { }
        /// <summary>
        /// Enters the policy ID in the main menu quote search and clicks Search; a "NoPage" result
        /// from setting the text stops before the click.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {

            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);

            if (browser.TextBoxByIdSetValue("wgtMainMenuSearchQuotes_txtSearchString", PolicyID, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Search Quote", LogFileName);

            if (browser.LinkByIdClick("wgtMainMenuSearchQuotes_btnSearchQuote", "Highlight") == "NoPage")
            {

            }

        }
        /// <summary>
        /// Reads five carrier defaults by name. FirstOrDefault takes the first match when a name
        /// appears twice, and ?. leaves the field null when the name is missing. The translator and
        /// the hands-free rules then replace some of those nulls.
        /// </summary>
        protected override void GetDefaults()
        {
            producer = (CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProducer")?.DefaultValue);
            autoProduct = (CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralProduct")?.DefaultValue);
            accidentalDeath = (CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralADD")?.DefaultValue);
            diminishingDed = (CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoNationalGeneralDiminishingDed")?.DefaultValue);
            mfaDeliveryMethod = (CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralMFADeliveryMethod")?.DefaultValue);

        }
        /// <summary>
        /// Maps policy, client, driver and vehicle answers into the site's option text. It needs
        /// GetDefaults to have run first, because it reads autoProduct, mfaDeliveryMethod,
        /// accidentalDeath and diminishingDed. It reads driversList[0], so at least one driver must
        /// be present. It returns true on every path that completes.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {

            #region Carrier Mapping

            // The MFA delivery method falls back to "Email" when the stored default is missing or
            // blank.
            if (string.IsNullOrWhiteSpace(mfaDeliveryMethod)) mfaDeliveryMethod = "Email";

            #endregion

            #region Client

            #endregion

            #region AutoPolicy

            // Default Mappings
            if (string.IsNullOrEmpty(aqMessages)) aqMessages = string.Empty;

            // AutoPolicy
            state = autoPolicy.GarageState;
            // The helper's result is kept as the date string entered on the site.
            effectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);

            // When the day difference CF reports for the effective date is more than 90, the date
            // becomes today plus 90 days in MM/dd/yyyy form. For example, a reported difference of
            // 120 gives today + 90; a difference of exactly 90 keeps the original date.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 90) effectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");
            // Suffix and, further down, occupation both come from the first driver in the list.
            suffix = GetSuffix(driversList[0].NameSuffix);

            if (!string.IsNullOrWhiteSpace(client.EmailAddress)) emailOption = "Email Provided";
            else emailOption = "No Email Address";

            // Both values come from the same years-at-residence answer, mapped two ways.
            yearsAtResidence = GetYearsAtResidence(autoPolicy.YearsAtCurrentResidence);
            movedWithin60Days = GetIfMovedWithin60Days(autoPolicy.YearsAtCurrentResidence);

            // The Custom360 Auto 2.0 product in TX uses a different option list for prior carrier,
            // so the same three answers map to different text. "No Prior Insurance" becomes "None"
            // or "No Prior"; a current carrier of National General (any case) becomes the
            // carrier's own option; everything else becomes "Other Standard" or "Other Company".
            if (autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                if (autoPolicy.CurrentlyInsured == "No Prior Insurance") priorInsurance = "None";
                else if (autoPolicy.CurrentCarrier.ToUpper() == "NATIONAL GENERAL") priorInsurance = "National General Ins Co";
                else priorInsurance = "Other Standard";
            }
            else
            {
                if (autoPolicy.CurrentlyInsured == "No Prior Insurance") priorInsurance = "No Prior";
                else if (autoPolicy.CurrentCarrier.ToUpper() == "NATIONAL GENERAL") priorInsurance = "National General Insurance";
                else priorInsurance = "Other Company";
            }



            priorBI = GetPriorLiability(autoPolicy.PriorLiabilityLimits);
            residence = GetResidenceType(autoPolicy.ResidenceType);

            // Starts at "No" and becomes "Yes" if any one vehicle is flagged for rideshare; with
            // no vehicles it stays "No".
            rideshare = "No";
            foreach (Auto a in autosList)
            {
                if (a.RideShare) rideshare = "Yes";
            }
            internationalDriverOnPolicy = GetInternationalDriverOnPolicy();

            // The value from GetBodilyInjury is replaced two lines down by the limit
            // CheckPDWithBICoverage derives from the property damage answer.
            bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);

            // Get BI limits based on PD selection
            bodilyInjury = CheckPDWithBICoverage(autoPolicy.PropertyDamage);

            medicalPayments = GetMedicalPayment(autoPolicy.MedicalPayments);

            // With no vehicles outside TX, only 10/20, 15/30 and 25/50 are kept. Any other BI
            // limit, for example 100/300, becomes 25/50, and a note is added to addDesc.
            if (autoPolicy.GarageState != "TX" && autosList.Count == 0)
            {
                if (bodilyInjury != "10/20" && bodilyInjury != "15/30" && bodilyInjury != "25/50")
                {
                    bodilyInjury = "25/50";
                    addDesc += "Max BI for Non-Owners is 25/50";
                }
            }

            occupation = GetOccupation(driversList[0].Occupation);

            // UMPD is read from the first vehicle only, and only when there is one.
            if (autosList.Count > 0) UMPD = GetUninsuredMotoristPropertyDamage(autosList[0].UMPDLimit);

            // Outside AL, the stacked-coverage flag decides which of the two UM BI fields gets the
            // mapped limit, and the other is set to "No Coverage". In AL only the non-stacked
            // field is set, and UMBIStacked keeps whatever value it had.
            if (autoPolicy.GarageState != "AL")
            {
                if (autoPolicy.StackedCoverage)
                {
                    UMBINonStacked = "No Coverage";
                    UMBIStacked = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, true);
                }
                else
                {
                    UMBIStacked = "No Coverage";
                    UMBINonStacked = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, false);
                }
            }
            else
            {
                UMBINonStacked = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, false);
            }

            workLossExclusion = GetWageLoss(autoPolicy.WageLoss);
            PIPDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);

            // PIP coverage is set only for TX (mapped from the policy) and FL (always "Basic
            // PIP"); in other states it stays unchanged.
            if (state == "TX")
            {
                PIPCoverage = GetPIPCoverage(autoPolicy.PIPCoverge);
            }
            else if (state == "FL")
            {
                PIPCoverage = "Basic PIP";
            }

            // In hands-free mode, missing accidental death and diminishing deductible defaults
            // become "No Coverage", so those fields always have a value when no user is there to
            // pick one.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(accidentalDeath)) accidentalDeath = "No Coverage";
                if (string.IsNullOrWhiteSpace(diminishingDed)) diminishingDed = "No Coverage";
            }

            #endregion

            return true;
        }
        /// <summary>
        /// Returns the handler for the page now showing, or null when the browser is gone or no
        /// page matches. The checks run in a fixed order and the first match wins. For example, a
        /// page with only the tabDriverSchedule table returns DriversPage at the standard drivers
        /// check and never reaches DriversCustom360Page further down. Any new check must be placed
        /// with that order in mind.
        /// </summary>
        protected override PageCallback ScanForPage()
        {

            pageFound = false;

            // Attaches to a window whose URL matches the agency site before anything else, so
            // browser.Exists reflects that window.
            browser.AttachToPageByURL("https://www.natgenagency.com/", AttachToPageTimeoutLength, true);

            // On the first scan, an already-open session is logged out and closed in hands-free
            // mode. Otherwise the user is asked whether to reuse it, and answering No logs out and
            // closes it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByIdClick("lblLogOut");
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                    {
                        browser.Close();
                    }

                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByIdClick("lblLogOut");
                        CF.WaitUsingTicks(1);
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // Site Browser window not found
            if (!browser.Exists)
            {
                // A missing browser on the first scan starts a new site through CreateSite and
                // clears firstRun. A later scan with no browser returns null, because the window
                // was closed after the run began.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }

                pageFound = false;
                return null;
            }



            if (!siteMaxed)
            {
                siteMaxed = true;
                // Errors from maximizing or focusing are ignored, so they never stop the scan.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }

            pageFound = true;
            firstRun = false;

            #region Error

            // Matches the local Internet Explorer DNS error page URL.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;

            #endregion

            #region Login Page

            if (browser.TextBoxByIdExists("txtUserID")) return LoginPage;

            // In hands-free mode, a run that hasn't logged in yet but shows no login box logs out
            // first, so the quote always runs under the stored credentials. If the login box still
            // doesn't appear, a zero quote is recorded and the browser is closed.
            if (!LoginVisited && handsFree)
            {
                browser.LinkByIdClick("lblLogOut");
                CF.WaitUsingTicks(1);

                if (!browser.TextBoxByIdExists("txtUserID"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                    return null;
                }
            }


            #endregion

            #region Change Password Page
            // Placed after the login checks, so an expired-password form is found only once the
            // login box is gone.
            if (browser.TextBoxByIdExists("txtOldPwd", "UseRegEx")) return PasswordExpiredPage;
            #endregion

            #region Home Page
            if (browser.LinkByIdExists("ctl00_MainContent_wgtMainMenuNewQuote_btnContinue")) return HomePage;
            #endregion

            #region General Info Page
            if (browser.TextBoxByIdExists("txtInsFirstName", "UseRegEx")) return GeneralInfoPage;

            #endregion

            #region Multi-Factor Authentication Page

            // Some states have 2FA as a page, some have it as a pop-up 
            if (browser.ElementByTextExists("Multi-Factor authentication")) return MultiFactorAuthenticationPage;
            // MFA is found either by its heading text or by the code input box.
            if (browser.ElementByIdExists("TwoFactorCode")) return MultiFactorAuthenticationPage;

            #endregion

            #region Agency Location Page

            if (browser.DivByIdExists("pnlAgencyLocations")) return AgencyLocationPage;

            #endregion

            #region Acord Address Verification Page
            // The RejectAll radio button is routed to InsuredsInformationPage.
            if (browser.RadioButtonByIdExists("RejectAll", "UseRegEx")) return InsuredsInformationPage;
            #endregion

            #region Address Validation Page
            if (browser.RadioButtonByIdExists("rbSysMatchedAddress", "UseRegEx")) return AddressValidationPage;
            #endregion

            #region Drivers Page
            // Any of the three markers counts as the standard drivers page.
            if (browser.SelectListByIdExists("ddlDLStatus", "UseRegEx") || browser.TableByIdExists("tabDriverSchedule") || browser.SelectListByIdExists("ddlLicenseStatus", "UseRegEx")) return DriversPage;
            #endregion

            #region Driver History Page
            if (browser.LinkByIdExists("ctl00_MainContent_Driver1_btnAddIncident", "UseRegEx")) return DriverHistoryPage;
            #endregion

            #region Vehicles Page
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN") || browser.LinkByIdExists("ctl00_MainContent_btnEditGaragingAddress")) return VehiclesPage;
            #endregion

            #region Vehicle Addresses Page

            #endregion

            #region Primary Drivers Page
            if (browser.SelectListByIdExists("ctl00_MainContent_Owners_rpOwners_ctl01_ddlDrivers", "UseRegEx")) return VehiclePrimaryDriversPage;
            #endregion

            #region Vehicle History Page
            if (browser.SelectListByIdExists("ctl00_MainContent_ctl00_ddlTitleLength", "UseRegEx")) return VehicleHistoryPage;
            #endregion

            #region Underwriting Page
            if (browser.SelectListByIdExists("ctl00_MainContent_PriorPolicy_ddlCurrentCarrier", "UseRegEx")) return UnderwritingPage;
            #endregion

            #region Coverages Page
            // Either BI limit list marks the coverages page.
            if (browser.SelectListByIdExists("_ucSingleDDL_BI_ddlLimits", "UseRegEx") || browser.SelectListByIdExists("ctl00_MainContent_PriorPolicy_ddlBICoverage")) return CoveragesPage;
            #endregion

            #region Error Detected
            // Checked after every data-entry page, so the keep-entered-address choice is treated
            // as an error only when no earlier page matched.
            if (browser.RadioButtonByIdExists("ctl00_MainContent_ctl00_rbKeepEnteredAddress")) return AddressValidationErrorPage;
            #endregion

            #region Error Detected
            if (browser.DivByIdExists("ctl00_MainContent_pnlErrorDisplay")) return ErrorDetectedPage;
            #endregion

            #region Home 360 Page
            // The checks from here on find the Custom360 versions of the pages, which use
            // different element IDs.
            if (browser.DivByIdExists("MainContent_pnlSearchControls")) return HomeCustom360Page;
            #endregion

            #region General Info 360 Page Page
            if (browser.TextBoxByIdExists("MainContent_ucResidentialAddress_txtAddress", "UseRegEx")) return GeneralInfoCustom360Page;

            #endregion

            #region Acord Address Verification Page

            #endregion

            #region Drivers Page
            if (browser.SelectListByIdExists("ddlDriversLicenseStatus", "UseRegEx") || browser.TableByIdExists("tabDriverSchedule")) return DriversCustom360Page;
            #endregion

            #region Driver History Page
            if (browser.SpanByTextExists("Driver Violations Summary")) return DriverHistoryCustom360Page;
            #endregion

            #region Vehicles Page
            if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtVin")) return VehiclesCustom360Page;
            #endregion

            #region Vehicle Addresses Page

            #endregion

            #region Primary Drivers Page

            #endregion

            #region Vehicle History Page

            #endregion

            #region Underwriting Page
            if (browser.SelectListByIdExists("MainContent_ucPolicyCarrierInfo_ddlPriorInsCo")) return UnderwritingCustom360Page;
            #endregion

            return null;

        }

        /// <summary>
        /// Handles the page shown when an address can't be validated. In hands-free mode it picks
        /// Keep Entered Address and clicks Continue, returning "Closed Unexpectedly" if the page is
        /// gone. Otherwise it asks the user to choose. Either way it then waits until the choice
        /// disappears, or the user skips or cancels, and returns an empty string.
        /// </summary>
        string AddressValidationErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Validation Error Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Address could not be validated. Continuing with address as entered.", LogFileName);

                if (browser.RadioButtonByIdClick("ctl00_MainContent_ctl00_rbKeepEnteredAddress") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                if (browser.LinkByIdClick("ctl00_MainContent_btnContinue") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Address could not be validated. Select option to return or keep address as entered, or close site to continue quoting.", LogFileName, true);
            }

            // Polls one tick at a time. NextSite or CancelQuoting end the wait even if the page
            // never changes.
            while (browser.RadioButtonByIdExists("ctl00_MainContent_ctl00_rbKeepEnteredAddress") && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }
        /// <summary>
        /// Reads the site's error panel, adds the reference number when the panel text lacks it,
        /// and either ends a hands-free run with a zero quote or leaves the page for the user. Then
        /// it waits until the panel is gone or the run is skipped or cancelled.
        /// </summary>
        string ErrorDetectedPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Detected Page", LogFileName);

            // Removes the "Return to Home Screen" link text so that only the message goes into the
            // zero quote.
            string DetectedError = browser.DivByIdGetText("ctl00_MainContent_pnlErrorDisplay").Replace("Return to Home Screen", "");

            // When the panel doesn't already carry the reference number, it is read from its own
            // span and added in the same wording, so the text always ends with "Your Reference
            // Number is:".
            if (!DetectedError.Contains("Your Reference Number is:"))
            {
                string ErrorNumber = browser.SpanByIdGetText("ctl00_MainContent_lblReferenceNumber");
                DetectedError = DetectedError + " Your Reference Number is: " + ErrorNumber;
            }

            // In hands-free mode the run is marked invalid with result "Error", logged out and
            // closed, so the wait loop below ends as soon as the panel is no longer found.
            if (handsFree)
            {
                CreateZeroQuote(DetectedError);
                infoBox.Update(browser.SafehWnd(), "An error has been detected. Clicked Log Out", LogFileName);
                browser.LinkByIdClick("lblLogOut");
                CF.WaitUsingTicks(1);
                valid = false;
                result = "Error";
                browser.Close();
            }
            else infoBox.Update(browser.SafehWnd(), "An error has been detected. Close site to continue quoting.", LogFileName, true);

            while (browser.DivByIdExists("ctl00_MainContent_pnlErrorDisplay") && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills the login form once per run, then waits while any of three username boxes (legacy,
        /// Okta or plain) is present. On each tick it looks for a login error message.
        /// </summary>
        protected override string LoginPage()
        {

            #region Log Page Name

            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            #endregion

            #region Fill Boxes

            // LoginVisited keeps later scans that land on the login page again from re-entering
            // credentials; they only wait.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            #region Page Completed

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            #endregion

            #endregion

            #region Are you done?
            // Limits the credential re-check prompt to one time per call, so a bad login doesn't
            // prompt again on every tick.
            bool promptedOnce = false;
            while ((browser.TextBoxByIdExists("txtUserID") || browser.TextBoxByIdExists("okta-signin-username") || browser.TextBoxByIdExists("Username")) && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                try
                {
                    // Check for login error
                    string loginError = browser.SpanByIdGetText("lblLoginError");
                    // Each fallback location is read only when the earlier ones gave nothing: the
                    // legacy span, the Okta error box, a panel, then a warning alert.
                    if (string.IsNullOrWhiteSpace(loginError)) loginError = browser.DivByClassGetText("okta-form-infobox-error infobox infobox-error");
                    if (string.IsNullOrWhiteSpace(loginError)) loginError = browser.DivByIdGetText("pnlErrorsAllstate");
                    if (string.IsNullOrEmpty(loginError)) loginError = browser.DivByClassGetText("alert alert-warning text-center", "UseRegEx");


                    // A message containing any of the three phrases counts as bad credentials. In
                    // hands-free mode this records a zero quote, sets result and valid, and closes
                    // the browser, which ends the loop.
                    if (loginError.Contains("incorrect login credentials") || loginError.Contains("Invalid") || loginError.Contains("Unable to sign in"))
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
                            if (!promptedOnce)
                            {
                                promptedOnce = true;
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                                // Check Password in Database
                                CyviRix.EllaNia.CarrierLoginInfo HoldCLI = CLI;
                                // The stored credentials are re-checked for this carrier and the
                                // upper-cased state. CLI is then reloaded and compared with the
                                // pair held before, by username and password, and the form is
                                // filled again only if either changed.
                                LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper(), false, "");

                                GetQuotingLogins();
                                bool pwChanged = false;
                                if (HoldCLI.Username != CLI.Username || HoldCLI.Password != CLI.Password) pwChanged = true;
                                if (pwChanged) FillLogin();
                            }

                        }
                    }
                }
                catch
                {

                }

            }
            #endregion

            #region Load Page

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            #endregion

            return "";
        }
        /// <summary>
        /// Steps through the login screens in the order they appear. A legacy user ID box is filled
        /// and Login clicked. An Okta username box, if shown next, is filled. The password goes
        /// into the first of three known boxes. Then a Sign In button is clicked: found by value,
        /// then by text, then the legacy Login link. Any "NoPage" result ends the method at once.
        /// </summary>
        protected override void FillLogin()
        {

            #region User Name

            if (browser.TextBoxByIdExists("txtUserID"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtUserID", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            }


            #endregion

            // Login Button Appear Twice for National general as it will erase if off is clicked too soon
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            if (browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;

            // Password page
            CF.WaitUsingTicks(2);

            if (browser.TextBoxByIdExists("okta-signin-username"))
            {
                // Login screen retained
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
                if (browser.TextBoxByIdSetValue("okta-signin-username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            }

            #region Password

            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);

            string passwordBoxId = "";
            // Ids are tried in the order legacy, plain, Okta; the first one present receives the
            // password.
            if (browser.TextBoxByIdExists("txtPassword")) passwordBoxId = "txtPassword";
            else if (browser.TextBoxByIdExists("Password")) passwordBoxId = "Password";
            else if (browser.TextBoxByIdExists("okta-signin-password")) passwordBoxId = "okta-signin-password";

            if (browser.TextBoxByIdSetValue(passwordBoxId, CLI.Password, "Password", "Highlight", "NoRegEx") == "NoPage") return;

            #endregion

            #region Login
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button Again", LogFileName);
            string clickBoxId = "";
            // Both capitalizations of the button value are tried before falling back to button
            // text and then the legacy link.
            if (browser.ButtonByValueExists("Sign In")) clickBoxId = "Sign In";
            else if (browser.ButtonByValueExists("SIGN IN")) clickBoxId = "SIGN IN";

            if (clickBoxId != "")
            {
                if (browser.ButtonByValueClick(clickBoxId, "Highlight") == "NoPage") return;
            }
            else if (browser.ButtonByTextExists("SIGN IN", "UseRegEx"))
            {
                if (browser.ButtonByTextClick("SIGN IN", "Highlight", "UseRegEx") == "NoPage") return;

            }
            else if (browser.LinkByIdExists("btnLogin"))
            {
                // Login screen retained
                if (browser.LinkByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage") return;
            }

            #endregion


            #region Allow Page to Load
            CF.WaitUsingTicks(2);

            #endregion

        }

        /// <summary>
        /// In hands-free mode, records a zero quote asking for a manual password update and closes
        /// the browser. Otherwise it tells the user to change the password and update saved
        /// credentials, then waits until the old-password box is gone or the run is skipped or
        /// cancelled.
        /// </summary>
        string PasswordExpiredPage()
        {

            infoBox.Update(browser.SafehWnd(), "Password Expired Page", LogFileName);

            if (handsFree)
            {
                CreateZeroQuote("Password expired, please log in manually and update.");
                valid = false;
                result = "Error";
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Password Expired, please update to continue quote. *Remember to update credentials in the BelmeRo site manager.", LogFileName, true);
                while (browser.TextBoxByIdExists("txtOldPwd", "UseRegEx") && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
            }

            return "";
        }
    }
}
