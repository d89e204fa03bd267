/*
 * Automates one carrier's personal-auto quoting website through a browser session.
 * CarrierSpecificTranslator turns the client, policy, driver and vehicle data into the option text
 * the site expects, and stores it in the fields below. ScanForPage attaches to the open site,
 * deals with a session that is already open, and picks a page handler by probing for distinctive
 * element ids, names and texts. Login, LoginPage, FillLogin and MultiFactorAuthenticationPage
 * handle sign-in. The visited flags and retry counters carry state between repeated scans of the
 * same instance.
 */
#pragma warning disable CS0108

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
using AutomateChrome = CyviRix.Automation.AutomateChrome;
using CyviRix.MFA;

namespace CyviRix
{

    public sealed partial class Site_AutoOwners_Auto : WebSiteAutoCarrier
    {

        #region "Attributes"

        /// <summary>
        /// Shown to the user in the already-open prompt and the close message, and passed to the
        /// credential check when a login fails.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "Auto Owners";
            }
        }

        /// <summary>
        /// A fixed identifier; each get builds a new Guid with the same value. The hands-free MFA
        /// pass-through receives it to pick the code for this carrier.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("a0fed187-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }

        /// <summary>
        /// Set from the constructor. When true, a hands-free invalid login still closes the browser
        /// but creates no zero quote.
        /// </summary>
        private bool usedOpenWebsiteQuote = false;

        /// <summary>
        /// Makes ScanForPage maximize and focus the window only on the first scan that finds it.
        /// </summary>
        private bool siteMaxed = false;

        /// <summary>
        /// Resolved by CarrierSpecificTranslator. LoginPage calls state.ToUpper() during the
        /// credential recheck, so it relies on the translator having set this first.
        /// </summary>
        private string state;

        /// <summary>
        /// These three hold null when GetDefaults finds no matching carrier default.
        /// </summary>
        private string agent;
        private string diminishingDeductible;
        private string physicalDamagePlus;

        #endregion

        #region "page visited attributes"

        private bool HomePageVisited = false;
        private bool ScoreDisclosuresPageVisited = false;
        private bool PolicyPageVisited = false;
        private bool StateRegistrationPageVisited = false;
        private bool ItemPageVisited = false;
        private bool DriverPageVisited = false;
        private bool ViolationsPageVisited = false;
        private bool UnderwritingPageVisited = false;
        private bool ItemCoveragesPageVisited = false;
        /// <summary>
        /// The string fields from here down hold site-ready option text computed by
        /// CarrierSpecificTranslator. Those it sets only on some branches stay null otherwise:
        /// homeownerDiscount, priorCarrierStatus, returnedPolicyCount, the expiration parts,
        /// mainGarageLocationAsString, and either the split or the single prior-liability values.
        /// </summary>
        private string lineOfBusiness;
        private string mailingAddressChanged;
        private string phoneNumberAreaCode;
        private string phoneNumberPhoneExchange;
        private string phoneNumberLast4;
        private string policyTerm;
        private string homeownerDiscount;
        private string SR22FR44;
        private bool DriverAssignmentPageVisited = false;
        private string bodilyInjury;
        private string propertyDamage;
        private string uninsuredMotorist;
        private string uninsuredMotoristPD;
        private string medicalPayments;
        private string stackedCoverage;
        private string pipProtection;
        private string pipDeductible;
        private string wageLoss;
        private string expMonth;
        private string expDay;
        private string expYear;
        private string cancelled;
        private string uninsured;
        private string priorCarrierStatus;
        private string currentCarrier;
        private string priorLiabilityPerPerson;
        private string priorLiabilityPerAccident;
        private string priorSingleLiability;
        private string returnedPolicyCount;
        private string reasonForLapseInCoverage;
        private Address mainGarageLocation;
        private string membersinHousehold;
        private string effectiveDate;
        private string priorAddress;
        private string priorAddress2;
        private string priorCity;
        private string priorState;
        private string priorZip;
        private string garagingAddressSameAsMailing;
        private string companyName;
        private string mainGarageLocationAsString;

        /// <summary>
        /// Reset to false before the one MFA retry so the recursive call runs the whole code-entry
        /// sequence again.
        /// </summary>
        private bool MultiFactorAuthenticationPageVisited = false;

        #endregion

        #region "working values"

        private List<string> primaryDriversUsedList = new List<string>();

        private int unusedDriverFunctionVisitedCount = 0;

        private int loginAttempts = 1;

        /// <summary>
        /// Counts MFA resends. The first error on the carrier's page bumps it to 1 and retries; a
        /// second error ends the quote.
        /// </summary>
        private int mfaCodeRetries = 0;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Passes all data to the base carrier unchanged and only records whether an already-open
        /// website session is being reused.
        /// </summary>
        public Site_AutoOwners_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome, bool usedOpenWebsite = false) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            usedOpenWebsiteQuote = usedOpenWebsite;
        }

        #endregion

        #region "Opening Quote"

        /// <summary>
        /// Waits for the search box, types the policy id, submits the search, and opens the
        /// matching proposal link. A "NoPage" result from any browser call means the window is
        /// gone, so the method stops there.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            DateTime dt = DateTime.Now;
            // Polls until the search box appears or the elapsed-time check against 10 fails. If it
            // times out, the method still goes on and tries to fill the box.
            while (browser.TextBoxByNameExists("searchOption", new string[] { "NoRegEx" }) == false && CF.ElapsedTime(dt) < 10)
            {
                CF.WaitUsingTicks(1);
            }
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName, false);
            try
            {
                // Only the Chrome automation type gets the id typed in. Other browser types skip
                // the fill, but the search button is still clicked below.
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != default(AutomateChrome))
                {
                    if (browser.TextBoxByNameSetValue("searchOption", PolicyID) == "NoPage") return;
                }
            }
            catch
            {
            }
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Search", LogFileName, false);
            if (browser.ButtonByIdClick("searchSubmitButton", new string[] { "NoRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            try
            {
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != default(AutomateChrome))
                {
                    // Matches the first anchor whose href contains the proposal-dashboard path.
                    // Any exception here, for example when there is no such link, is swallowed, so
                    // the method just returns.
                    var policyLink = chrome.FindElementByXPath("//a[contains(@href, \"/ose/customer/customer-dashboard/#/proposal-dashboard/proposal/\")]");
                    infoBox.Update(browser.SafehWnd(), "Clicking Policy Link", LogFileName, false);
                    chrome.ClickElement(policyLink);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region "Universal Defaults Not assigned in Normal Functions XMl"

        /// <summary>
        /// FirstOrDefault with ?. gives null for any default name that has no row, rather than
        /// throwing.
        /// </summary>
        protected override void GetDefaults()
        {
            agent = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersAgentName")?.DefaultValue;
            diminishingDeductible = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersDiminishingDeductible")?.DefaultValue;
            physicalDamagePlus = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersPhysicalDamagePlus")?.DefaultValue;
            companyName = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersCompanyName")?.DefaultValue;
        }

        #endregion

        #region "Carrier Specific Translator"

        /// <summary>
        /// Always returns true. Each site value is derived from the input here so that the page
        /// handlers can copy it straight into fields.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // State comes from the garaging state first, then the client's state, and finally a
            // fixed code when both are blank.
            state = autoPolicy.GarageState;
            if (String.IsNullOrWhiteSpace(state))
            {
                state = client.State;
            }
            if (String.IsNullOrWhiteSpace(state))
            {
                state = "FL";
            }
            lineOfBusiness = "Personal Automobile";
            effectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
            // Falls back to the effective date when no current expiration date is given.
            string currentExpirationDate = String.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate) ? effectiveDate : autoPolicy.CurrentExpirationDate;
            // The text is read positionally as MM?DD?YYYY: characters 0-1 give the month, 3-4 the
            // day and 6-9 the year. Anything shorter than 10 characters leaves all three parts
            // null.
            if (currentExpirationDate.Length >= 10)
            {
                expMonth = currentExpirationDate.Substring(0, 2);
                expDay = currentExpirationDate.Substring(3, 2);
                expYear = currentExpirationDate.Substring(6, 4);
            }
            // Only "0" or "1" years at the residence mark the mailing address as changed. Null or
            // any other value gives "No".
            if (autoPolicy.YearsAtCurrentResidence == "0" || autoPolicy.YearsAtCurrentResidence == "1") mailingAddressChanged = "Yes"; else mailingAddressChanged = "No";

            // Tries the main phone, then the alternate, then the cell. A digits-only result of "0"
            // counts as missing, the same as blank.
            string AONumb = CF.GetNumbersOnly(client.PhoneNumber);
            if (String.IsNullOrWhiteSpace(AONumb) || AONumb == "0") AONumb = CF.GetNumbersOnly(client.PhoneNumberAlt);
            if (String.IsNullOrWhiteSpace(AONumb) || AONumb == "0") AONumb = CF.GetNumbersOnly(client.PhoneCell);
            if (String.IsNullOrWhiteSpace(AONumb) || AONumb == "0")
            {
                phoneNumberAreaCode = "";
                phoneNumberPhoneExchange = "";
                phoneNumberLast4 = "";
            }
            else
            {
                // Splits ten digits 3/3/4, so "5551234567" becomes "555", "123" and "4567". With
                // seven digits, "123" and "456" are set before Substring(6,4) throws; the catch
                // leaves the last four null.
                try                {
                    phoneNumberAreaCode = AONumb.Substring(0, 3);
                    phoneNumberPhoneExchange = AONumb.Substring(3, 3);
                    phoneNumberLast4 = AONumb.Substring(6, 4);
                }
                catch
                {
                }
            }
            // Only the exact text "6 Month" gives Semi-Annual. Null or any other term gives
            // Annual.
            if (autoPolicy.CurrentPolicyTerm == "6 Month") policyTerm = "Semi-Annual"; else policyTerm = "Annual";
            // The Contains check is case-sensitive. If it doesn't match, homeownerDiscount stays
            // null rather than being set to "No".
            if (!String.IsNullOrWhiteSpace(autoPolicy.ResidenceType) && autoPolicy.ResidenceType.Contains("owned")) homeownerDiscount = "Yes";
            // A stored previous address is used when it has a first line. Otherwise the current
            // client address fills the prior-address fields.
            PreviousAddress pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (pa != default(PreviousAddress) && !String.IsNullOrWhiteSpace(pa.Address)) {
                priorAddress = pa.Address;
                priorAddress2 = pa.Address2;
                priorCity = pa.City;
                priorState = pa.State.ToUpper();
                priorZip = pa.Zip;
            }
            else {
                priorAddress = client.Address;
                priorAddress2= client.Address2;
                priorCity = client.City;
                priorState = client.State.ToUpper();
                priorZip = client.Zip;
            }
            bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            // Defaults to no coverage. Any vehicle with either a UMPD deductible or limit switches
            // the whole policy to the "25,000" option.
            uninsuredMotoristPD = "No Coverage";
            foreach (Auto r in autosList)
            {
                if (!String.IsNullOrWhiteSpace(r.UMPDDed) || !String.IsNullOrWhiteSpace(r.UMPDLimit)) uninsuredMotoristPD = "25,000";
            }
            if (autoPolicy.StackedCoverage) stackedCoverage = "Yes"; else stackedCoverage = "No";

            // A PIP deductible containing "Rel" picks the relative option, exactly "0" picks Full,
            // and everything else, including null, picks Named Insured.
            if (!String.IsNullOrWhiteSpace(autoPolicy.PIPDeductible) && autoPolicy.PIPDeductible.Contains("Rel")) pipProtection = "Named Insured / Relative (Y)";
            else if (autoPolicy.PIPDeductible == "0") pipProtection = "Full";
            else pipProtection = "Named Insured (X)";

            pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
            // Wage loss depends on the PIP choice. For example, PIPDeductible "0" gives Full, and
            // WageLoss "Exclude Driver Only" then maps to "Named Insured (X)". Blank or "Included"
            // always gives "None".
            if (String.IsNullOrWhiteSpace(autoPolicy.WageLoss) || autoPolicy.WageLoss == "Included")
            {
                wageLoss = "None";
            }
            else
            {
                if (pipProtection == "Full")
                {
                    if (autoPolicy.WageLoss == "Excluded") wageLoss = "Named Insured / Relative (Y)";
                    else if (autoPolicy.WageLoss == "Exclude Driver Only") wageLoss = "Named Insured (X)";
                    else wageLoss = "None";
                }
                else if (pipProtection == "Named Insured (X)")
                {
                    if (autoPolicy.WageLoss == "Excluded" || autoPolicy.WageLoss == "Exclude Driver Only") wageLoss = "Named Insured (X)";
                    else wageLoss = "None";
                }
                else if (pipProtection == "Named Insured / Relative (Y)")
                {
                    if (autoPolicy.WageLoss == "Excluded" || autoPolicy.WageLoss == "Exclude Driver Only") wageLoss = "Named Insured / Relative (Y)";
                    else wageLoss = "None";
                }
                else
                {
                    wageLoss = "None";
                }
            }
            medicalPayments = GetMedicalPayment(autoPolicy.MedicalPayments);
            // Household size is taken as the driver count.
            membersinHousehold = driversList.Count.ToString();
            if (ho.underwriting.InsuranceCanceled) cancelled = "Yes"; else cancelled = "No";
            if (autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months" || autoPolicy.CurrentlyInsured == "No Prior Insurance") uninsured = "Yes";
            else uninsured = "No";
            // Only these four statuses are mapped; any other value leaves priorCarrierStatus null.
            if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
            {
                priorCarrierStatus = "Active";
            }
            else if (autoPolicy.CurrentlyInsured.Contains("Lapse within last 30 days"))
            {
                priorCarrierStatus = "Lapsed <= 30 Days";
            }
            else if (autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months")
            {
                priorCarrierStatus = "Lapsed > 30 Days";
            }
            else if (autoPolicy.CurrentlyInsured == "No Prior Insurance")
            {
                priorCarrierStatus = "No Hit";
            }
            // A split value such as "100/300" gives per-person "100" and per-accident "300". A
            // value holding "Split" or "CSL", such as "300 CSL", is cut before " C" to give "300".
            if (!bodilyInjury.Contains("Split") && !bodilyInjury.Contains("CSL"))
            {
                string[] coverageArray = bodilyInjury.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                priorLiabilityPerPerson = coverageArray[0];
                priorLiabilityPerAccident = coverageArray[1];
            }
            else
            {
                int cut = bodilyInjury.IndexOf(" C");
                priorSingleLiability = bodilyInjury.Remove(cut);
            }
            // Five or more years with the current carrier reports "1-2" returned policies. Fewer
            // leaves the value null.
            if (CF.ConvertStringToInteger(autoPolicy.YearsWithCurrentCarrier) >= 5)
            {
                returnedPolicyCount = "1-2";
            }
            // Only the first driver decides the lapse reason. Not licensed with a digits-only
            // first-licensed age of "0" counts as newly licensed.
            Driver d = driversList[0];
            if (d.LicenseStatus == "Not Licensed" && CF.GetNumbersOnly(d.AgeFirstLicensed)=="0") reasonForLapseInCoverage = "Newly Licensed";
            else reasonForLapseInCoverage = "Other";
            garagingAddressSameAsMailing = "Yes";
            // The garaging address is "No" whenever the main garage line differs from the client's
            // first address line. The location text is filled in only when vehicles are garaged at
            // more than one place.
            mainGarageLocation = AutoPolicy.GetMainGarageLocation(autosList, driversList, client, ho);
            if (AutoPolicy.IsThereMultipleGarageLocations(autosList)) mainGarageLocationAsString = AutoPolicy.GarageLocationToString(mainGarageLocation);
            if(mainGarageLocation.Line1 != client.Address) garagingAddressSameAsMailing = "No";
            if (handsFree)
            {
            }
            return true;
        }

        #endregion

        #region "On Page Finding"

        /// <summary>
        /// Returns the handler for the current page, or null when nothing is recognised. It also
        /// sets pageFound and clears firstRun, so the first-run branches below run only on the
        /// first scan.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;
            // Tries the first host with a short attach wait, then the second host with the normal
            // timeout.
            browser.AttachToPageByURL("www.auto-owners.com", 1);
            if (!browser.Exists) browser.AttachToPageByURL("www.aoins.com", AttachToPageTimeoutLength);
            // On the first scan an existing window is either closed, in hands-free mode, or kept,
            // if the user answers Yes. That way a quote never fills an unrelated session silently.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    browser.DivByIdClick("exitAndSave", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.DivByIdClick("exitAndSave", new string[] { "HighLight", "NoRegEx", "NoWait" });
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            // With no window, the first scan returns CreateSite to open one. Later scans report
            // that no page was found.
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
            }
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
            else if (browser.LinkByTextExists("Agent login")) return Login;
            else if (browser.TextBoxByNameExists("username")) return LoginPage;
            else
            {
                // A hands-free run that reaches a signed-in page without passing a login handler
                // tries to sign out. If the username box then appears, the session could not be
                // verified, so the quote is zeroed and the browser closed.
                if (!LoginVisited && handsFree)
                {
                    browser.DivByIdClick("exitAndSave", new string[] { "HighLight", "NoRegEx", "NoWait" });

                    CF.WaitUsingTicks(1);
                    if (browser.TextBoxByNameExists("username"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
            }

            // Checks run in order and the first match wins, so the MFA and landing-page probes
            // come before the form pages. Each probe targets an element that appears only on its
            // own page.
            if (browser.FormByIdExists("verificationForm", new string[] { "NoRegEx" })) return MultiFactorAuthenticationPage;
            else if (browser.ButtonByIdExists("startProposal")) return HomePage;
            else if (browser.RadioButtonByNameExists("acceptTermsIndicator")) return ScoreDisclosuresPage;
            else if (browser.TextBoxByIdExists("firstName")) return PolicyPage;
            else if (browser.TextBoxByIdExists("licenseNumber0")) return StateRegistrationPage;
            else if (browser.SelectListByIdExists("selectScoreSource")) return InsuranceScorePage;
            else if (browser.SelectListByIdExists("selectScoreDriver")) return OrderInsuranceScorePage;
            else if (browser.SelectListByIdExists("statCode1")) return ItemPage;
            else if (browser.ButtonByValueExists("Add Specialty Item")) return SpecialtyItemsPage;
            else if (browser.TextBoxByIdExists("driver0.licenseNumber")) return DriverPage;
            else if (browser.SelectListByIdExists("priorLossesInd")) return ViolationsPage;
            else if (browser.SelectListByIdExists("principalDriverNumber0") || browser.ElementByTextExists("No vehicles found needing driver assignment")) return DriverAssignmentPage;
            else if (browser.SelectListByIdExists("policyCoverageDropDown0")) return ItemCoveragesPage;
            else if (browser.SelectListByIdExists("personalAutoPlusPackage")) return AdditionalCoveragesPage;
            else if (browser.LabelByTextExists("financial responsibility filing", new string[] { "UseRegEx" })) return UnderwritingPage;
            else if (browser.ButtonByValueExists("Recheck Errors")) return SummaryPage;
            else if (browser.TableByIdExists("totalPolicyPremium")) return PremiumPage;
            else if (browser.ElementByTextExists("Oops, something is broken", new string[] { "UseRegEx" }) || browser.ElementByTextExists("Sorry, something went wrong.", new string[] { "UseRegEx" })) return SiteErrorPage;
            else
            {
                return null;
            }
        }

        #endregion

        #region "Login Page"

        /// <summary>
        /// Clicks the agent-login link only once per run, then waits until the link disappears or
        /// the global next-site or cancel flag is set.
        /// </summary>
        private string Login()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (LoginVisited == false)
            {
                LoginVisited = true;
                if (browser.LinkByTextClick("Agent login") == "NoPage") return "Closed Unexpectedly";
            }
            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName, false);
            while (browser.LinkByTextExists("Agent login") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills credentials once, then polls while the username box stays on screen, watching for
        /// the invalid-credentials message.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (LoginVisited == false)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            bool invalidLoginsFound = false;
            while (browser.TextBoxByNameExists("username") && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Incorrect username or password. Try again.") || browser.ElementByTextExists("Incorrect username or password. Try again."))
                {
                    // Hands-free mode gives up at once: it sets the failure result, marks the
                    // quote invalid and closes the browser, which ends the loop.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                        if (!usedOpenWebsiteQuote) CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // Interactive mode rechecks credentials only once per call, so a message
                        // that stays on screen doesn't reopen the credential prompt on every tick.
                        if (!invalidLoginsFound)
                        {
                            invalidLoginsFound = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Keeps the credentials from before the refresh so the comparison
                            // below can tell whether the user entered new ones. The form is
                            // refilled only if they changed.
                            CarrierLoginInfo loginRow = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper(), false);
                            GetQuotingLogins();
                            bool newLogin = false;
                            if (loginRow.Username != CLI.Username || loginRow.Password != CLI.Password) newLogin = true;
                            if (newLogin)
                            {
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
        /// Handles a two-step form: the username is typed only when the box is empty and Continue
        /// is clicked when it is present, then the password goes in and Sign In is clicked. A site
        /// error calls SiteErrorPage but doesn't stop the fill.
        /// </summary>
        protected override void FillLogin()
        {
            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("username", new string[] { "NoRegEx" })))
            {
                infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("username", CLI.Username, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            if (browser.ButtonByValueExists("Continue", new string[] { "NoRegEx" }))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                if (browser.ButtonByValueClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            }
            CF.WaitUsingTicks(1);
            if (browser.ElementByTextExists("Oops, something is broken", new string[] { "UseRegEx" }) || browser.ElementByTextExists("Sorry, something went wrong.", new string[] { "UseRegEx" })) SiteErrorPage();
            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName, false);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (browser.ButtonByValueClick("Sign In", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return;
            if (browser.ElementByTextExists("Oops, something is broken", new string[] { "UseRegEx" }) || browser.ElementByTextExists("Sorry, something went wrong.", new string[] { "UseRegEx" })) SiteErrorPage();
        }

        /// <summary>
        /// Runs once per visit flag and always returns "". In hands-free mode it reports failure
        /// through result, valid and a zero quote, and closes the browser.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;
                if (handsFree)
                {
                    // Without a phone or email on the quoting user, no code can be relayed, so the
                    // quote ends before any code is requested.
                    if (CF.GetQuotingAgencyUser().IsMfaReady() == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName, false);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName, false);
                    // A blank code from the pass-through means no code arrived, and the quote is
                    // zeroed.
                    string code = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(code))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("code", code, new string[] { "NoRegEx", "Highlight", "ClearUsingKeyboard" }) == "NoPage") return "";
                    if (browser.CheckBoxByIdExists("rememberDeviceConsent", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Remember this device for 14 days", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("rememberDeviceConsent", new string[] { "NoRegEx" }) == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName, false);
                    if (browser.ButtonByTextClick("Sign In", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "";
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(2);
                    DateTime dt = DateTime.Now;
                    // Waits until the code box is gone or hidden, 10 has elapsed on the time
                    // check, or the cancel or next-site flag is set. After that, an error span
                    // means the code was rejected.
                    while (browser.TextBoxByIdExists("code", new string[] { "NoRegEx" }) && browser.TextBoxByIdIsVisible("code", new string[] { "NoRegEx" }) && CF.ElapsedTime(dt) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    if (browser.SpanByClassExists("ao-error", new string[] { "UseRegEx" }))
                    {
                        Logging.writeLog("MFA Error: " + browser.SpanByClassGetText("ao-error", new string[] { "UseRegEx" }), LogFileName);
                        if (mfaCodeRetries >= 1)
                        {
                            infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                            CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                            valid = false;
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            // The first rejection raises the retry count to 1, clears the visited
                            // flag and re-enters, which requests and enters a new code. A second
                            // rejection takes the branch above.
                            mfaCodeRetries++;
                            MultiFactorAuthenticationPageVisited = false;
                            infoBox.Update(browser.SafehWnd(), "Unable to complete MFA. Resending code request.", LogFileName, false);
                            return MultiFactorAuthenticationPage();
                        }
                    }
                }
                else
                {
                    // Interactive mode only ticks the remember-device box and prompts the user. It
                    // then waits up to 180 for the code box to disappear or hide, or for the
                    // cancel or next-site flag.
                    if (browser.CheckBoxByIdExists("rememberDeviceConsent", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Remember this device for 14 days", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("rememberDeviceConsent", new string[] { "NoRegEx" }) == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via text and click Sign in", LogFileName, true);
                    DateTime dt = DateTime.Now;
                    while (browser.TextBoxByIdExists("code", new string[] { "NoRegEx" }) && browser.TextBoxByIdIsVisible("code", new string[] { "NoRegEx" }) && CF.ElapsedTime(dt) < 180 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            return "";
        }

        #endregion
    }
}
