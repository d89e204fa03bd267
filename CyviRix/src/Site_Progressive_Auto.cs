/*
 * Fills in an auto quote on an insurance carrier's agent website by driving a browser.
 * CarrierSpecificTranslator first turns the client, policy, driver and vehicle records into the
 * carrier's answer strings and keeps them in private fields for the page handlers. ScanForPage
 * then looks at the attached page and returns the handler for the first page it recognises, or
 * null when it recognises none. StartBundleQuote attaches to a session that is already open and
 * runs the vehicle, driver, underwriting and coverages handlers in that fixed order. Multi-factor
 * reauthentication is handled inline, either with a passed-through code in hands-free mode or by
 * waiting for the user.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Windows.Forms;
using AngleSharp;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Coverage answer set by GetPropertyDamage in CarrierSpecificTranslator; the raw policy
        /// value is also passed to GetBodilyInjury.
        /// </summary>
        private string propertyDamage;

        /// <summary>
        /// Guards the maximize and bring-to-front step in ScanForPage so that it runs once per
        /// instance rather than on every scan.
        /// </summary>
        private bool siteMaxed;

        public override string CarrierName => "Progressive";

        public override Guid Carrier_Id => new Guid("a0feda9e-33b1-11ea-b9f6-000d3a7ae61a");

        /// <summary>
        /// Returns the test login address only when the user's email or the CLI username matches
        /// one of the listed accounts and the QR id check also passes; every other case gets the
        /// base class address.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if ((QRGlobals.User.EmailAddress == "qa.agent@agency.example" || CLI?.Username == "10001" || CLI?.Username == "10002") && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR242839387947")))
            {
                return "https://qa.test.foragentsonly.com/login/";
            }
            return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Garage state of the auto policy, which picks the product and which PIP question set is
        /// filled.
        /// </summary>
        private string state;

        /// <summary>
        /// Parallel to phoneNumbersList: the entry at index i gives the type label ("Home", "Cell"
        /// or "Other") for the number at the same index.
        /// </summary>
        private List<string> phoneTypesList = new List<string>();

        private List<string> phoneNumbersList = new List<string>();

        private bool firstVisitHome;

        /// <summary>
        /// "Auto and Home" only for a Florida garage state when the ProgressiveHomeQuote default is
        /// "Yes"; in every other case it is "Auto".
        /// </summary>
        private string product;

        private bool firstVisitNamedInsured;

        /// <summary>
        /// Read from the carrier defaults in GetDefaults; stays null when that default is missing,
        /// which gives the plain "Auto" product.
        /// </summary>
        private string homePolicy;

        private bool fromASI;

        private string homeQuoteType;

        private bool homePolicyQuoted;

        private string policyEffectiveDate;

        private string nameFirst;

        private string nameMiddle;

        private string nameLast;

        private string nameSuffix;

        private string dateOfBirth;

        private string emailAddress;

        private string singleFamilyDwelling;

        private string currentAddress;

        private string priorInsured;

        private string isVehicleUsedDelivery;

        private string currentCarrier;

        private bool VehiclePageVisited;

        private string toys;

        private bool UnderwritingPageVisited;

        private bool ViolationsPageVisited;

        private bool DriverPageVisited;

        private string priorLiabilityLimits;

        private string noOfYearsWithCurrentCarrier;

        private string goodDriverDiscount;

        private string autoPolicyCancelled;

        private string applyPaperLessDiscount;

        private string insuredPurchasingBIonthispolicy;

        private string residenceType;

        private bool CoveragesPageVisited;

        private string bodilyInjury;

        private string uninsuredMotorist;

        private string medicalPayments;

        private string pip;

        private string snapshotParticipate;

        /// <summary>
        /// "Yes" when at least one vehicle in autosList has Telematics set; it feeds
        /// GetSnapshotEnrollment.
        /// </summary>
        private string snapshot;

        private string snapshotEnrollment;

        private bool drivingDataSnapshotEnrollmentConfirmation;

        private bool NamedInsuredVisited;

        private string unitedAutoInsurance;

        private string renterPriorLiabilityLimits;

        private string umpd;

        private string priorExpirationDate;

        /// <summary>
        /// Years with the current carrier, with "15+" mapped to "15" so that GetNumbersOnly gets a
        /// plain number.
        /// </summary>
        private string yearsWithCurrentCarrier;

        public Site_Progressive_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, bool FromASI = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
        {
            fromASI = FromASI;
        }

        private bool HomePageVisited;

        private bool namedInsuredPageVisited;

        private bool LengthOfResidencyPageVisited;

        private string pipCoverageDeductible;

        /// <summary>
        /// True only while StartBundleQuote runs its fixed page sequence; LoginsAreEmpty reads it.
        /// </summary>
        private bool bundleQuoteRunning;

        /// <summary>
        /// Sets the bundle flag, translates the data, and takes over the browser and info box the
        /// caller passes in before attaching to the site. The page handlers then run in a fixed
        /// order with no page scanning, and the flag is cleared afterwards. An exception in any
        /// handler leaves the flag set.
        /// </summary>
        public string StartBundleQuote(IAutomateBrowser Browser, FormSiteInfo InfoBox, string LogFileName)
        {
            bundleQuoteRunning = true;
            Translator();
            browser = Browser;
            infoBox = InfoBox;
            browser.AttachToPageByURL("foragentsonly.com", 10);
            NewVehiclePage();
            NewDriverPage();
            NewUnderwritingPage();
            NewCoveragesPage();
            bundleQuoteRunning = false;
            return "";
        }

        /// <summary>
        /// While a bundle quote runs, reports that logins are present so that the base class does
        /// not stop for missing credentials on a session that is already logged in.
        /// </summary>
        protected override bool LoginsAreEmpty()
        {
            if (bundleQuoteRunning)
            {
                return false;
            }
            return base.LoginsAreEmpty();
        }

        /// <summary>
        /// Reopens a saved quote. It polls for up to about ten seconds for the existing-quote div,
        /// reattaching each second because the page may still be loading, then searches by the
        /// client's last name.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            CF.WaitUsingTicks(3.0);
            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            DateTime startTime = DateTime.Now;
            while (!browser.DivByIdExists("existingQuote") && CF.ElapsedTime(startTime) < 10.0)
            {
                CF.WaitUsingTicks(1.0);
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Existing Quote", LogFileName);
            browser.DivByIdClick("existingQuote");
            // Short pause so the existing-quote form is shown before the last name is typed into
            // it.
            CF.WaitUsingTicks(0.5);
            infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
            browser.TextBoxByIdSetValue("LstNm", client.NameLast, "DispatchChange");
            infoBox.Update(browser.SafehWnd(), "Clicked Start", LogFileName);
            browser.ButtonByIdClick("EQStart");
        }

        private bool GetUniqueIDPageVisited;

        private bool GoodbyePageVisited;

        private string currentCommuteMilesOneWay;

        /// <summary>
        /// Any exception while reading the defaults is swallowed, and homePolicy keeps its prior
        /// value.
        /// </summary>
        protected override void GetDefaults()
        {
            try
            {
                homePolicy = CarrierDefaults.FirstOrDefault((CarrierDefault x) => x.DefaultName == "ProgressiveHomeQuote")?.DefaultValue;
            }
            catch
            {
            }
        }

        protected override bool CarrierSpecificTranslator()
        {
            // Fields that depend on the state, such as product, pip and the GA-only answers, must
            // be set after this line.
            state = autoPolicy.GarageState;
            product = ((state == "FL" && homePolicy == "Yes") ? "Auto and Home" : "Auto");
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
            // Takes the identity from the first driver; an empty driver list throws here and is
            // ignored, leaving nameFirst empty so the client fallback below is used.
            try
            {
                nameFirst = driversList[0].NameFirst;
                nameMiddle = driversList[0].NameMiddle;
                nameLast = CF.RemoveSpecialCharactersAndNumbers(driversList[0].NameLast);
                nameSuffix = GetSuffix(driversList[0].NameSuffix);
                dateOfBirth = CF.DateWithSlash224(driversList[0].DateOfBirth);
            }
            catch
            {
            }
            // Falls back to the client record when the first driver has no first name.
            if (string.IsNullOrWhiteSpace(nameFirst))
            {
                nameFirst = client.NameFirst;
                nameMiddle = client.NameMiddle;
                nameLast = CF.RemoveSpecialCharactersAndNumbers(client.NameLast);
                nameSuffix = GetSuffix(client.NameSuffix);
                dateOfBirth = CF.DateWithSlash224(client.DateOfBirth);
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CF.IsValidPhone(client.PhoneNumber))
            {
                phoneTypesList.Add("Home");
                // Only parentheses and dashes are removed, so "(555) 123-4567" becomes "555
                // 1234567" with the inner space kept.
                phoneNumbersList.Add(client.PhoneNumber.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
            }
            // Cell is added only when it differs from the home number, and Other only when it
            // differs from both, so no number is listed twice.
            if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.IsValidPhone(client.PhoneCell) && client.PhoneCell != client.PhoneNumber)
            {
                phoneTypesList.Add("Cell");
                phoneNumbersList.Add(client.PhoneCell.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
            }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CF.IsValidPhone(client.PhoneNumberAlt) && client.PhoneNumberAlt != client.PhoneNumber && client.PhoneNumberAlt != client.PhoneCell)
            {
                phoneTypesList.Add("Other");
                phoneNumbersList.Add(client.PhoneNumberAlt.Replace("(", "").Replace(")", "").Replace("-", "").Trim());
            }
            if (!string.IsNullOrWhiteSpace(client.EmailAddress) && client.EmailAddress.Contains(".") && client.EmailAddress.Contains("@"))
            {
                string[] array = client.EmailAddress.Split(new char[1] { '@' });
                if (array.Length == 2)
                {
                    string[] array2 = array[1].Split(new char[1] { '.' });
                    if (array2.Length == 2 && (array2[1].Length == 2 || array2[1].Length == 3))
                    {
                        emailAddress = client.EmailAddress.Replace(" ", "");
                    }
                }
                else
                {
                    // Reached when the address has no "@" or more than one after the split.
                    emailAddress = "";
                }
            }
            else
            {
                emailAddress = "";
            }
            // "Yes" when the residence type contains "Home" or "Parents"; any other type gives
            // "No".
            singleFamilyDwelling = ((!autoPolicy.ResidenceType.Contains("Home") && !autoPolicy.ResidenceType.Contains("Parents")) ? "No" : "Yes");
            currentAddress = GetTimeAtCurrentAddress(autoPolicy.YearsAtCurrentResidence);
            // Counts as prior insured only for continuous coverage of six months or more, or for a
            // lapse within the last 30 days.
            if (!string.IsNullOrWhiteSpace(autoPolicy.CurrentlyInsured) && (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months" || autoPolicy.CurrentlyInsured.Contains("within last 30 days")))
            {
                priorInsured = "Yes";
            }
            else
            {
                priorInsured = "No";
            }
            priorExpirationDate = CF.DateWithSlash224(autoPolicy.CurrentExpirationDate);
            isVehicleUsedDelivery = "No";
            currentCarrier = GetCurrentCarrier(autoPolicy.CurrentCarrier);
            // The United check runs before the empty-carrier default below, so a missing carrier
            // gives "No" here and "OTHER STANDARD" afterwards.
            if (currentCarrier == "United Automobile Insurance")
            {
                unitedAutoInsurance = "Yes";
            }
            else
            {
                unitedAutoInsurance = "No";
            }
            if (string.IsNullOrWhiteSpace(currentCarrier))
            {
                currentCarrier = "OTHER STANDARD";
            }
            if (autoPolicy.YearsWithCurrentCarrier == "15+")
            {
                yearsWithCurrentCarrier = "15";
            }
            else
            {
                yearsWithCurrentCarrier = autoPolicy.YearsWithCurrentCarrier;
            }
            noOfYearsWithCurrentCarrier = GetYearsWithCurrentCarrier(CF.GetNumbersOnly(yearsWithCurrentCarrier));
            // The good-driver and cancellation answers are set only for Georgia; in other states
            // they keep whatever value they already had.
            if (state == "GA")
            {
                goodDriverDiscount = "No";
                // Answers "Yes" to prior cancellation only for the lapse of more than 30 days in
                // the last 6 months.
                autoPolicyCancelled = ((autoPolicy.CurrentlyInsured == "More than 30 days lapse in last 6 months") ? "Yes" : "No");
            }
            // The paperless discount needs the client's e-policy flag and a usable email that is
            // not the literal "NONE".
            if (client.EPolicy && !string.IsNullOrWhiteSpace(emailAddress) && emailAddress != "NONE")
            {
                applyPaperLessDiscount = "Yes";
            }
            else
            {
                applyPaperLessDiscount = "No";
            }
            residenceType = GetResidenceType(autoPolicy.ResidenceType);
            toys = "Does Not Own Toy";
            bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury, autoPolicy.PropertyDamage);
            propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
            priorLiabilityLimits = GetPriorLiabilityLimits(autoPolicy.PriorLiabilityLimits);
            renterPriorLiabilityLimits = GetPriorLiability(ho.PriorLiabilityLimits);
            // Records whether bodily injury is bought on this policy: "No" for an empty value or
            // "No Coverage", otherwise "Yes".
            if (string.IsNullOrWhiteSpace(autoPolicy.BodilyInjury) || autoPolicy.BodilyInjury == "No Coverage")
            {
                insuredPurchasingBIonthispolicy = "No";
            }
            else
            {
                insuredPurchasingBIonthispolicy = "Yes";
            }
            // Uses the already translated bodilyInjury, so that line must run first.
            uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist, autoPolicy.StackedCoverage, bodilyInjury);
            medicalPayments = GetMedicalPayments(autoPolicy.MedicalPayments);
            umpd = GetUninsuredMotoristPropertyDamage(autosList);
            // New Jersey fills the combined PIP coverage and deductible answer instead of pip;
            // Texas gets PIP coverage only when medical payments is "None", otherwise "None";
            // every other state uses the PIP deductible.
            if (state == "NJ")
            {
                pipCoverageDeductible = GetPIPCoverageWithDeductible(autoPolicy.PIPMedicalCoverage, autoPolicy.PIPMedicalDeductible);
            }
            else if (state == "TX")
            {
                if (medicalPayments == "None")
                {
                    pip = GetPIPCoverage(autoPolicy.PIPCoverge);
                }
                else
                {
                    pip = "None";
                }
            }
            else
            {
                pip = GetPipDeductible(autoPolicy.PIPDeductible);
            }
            snapshot = "No";
            // Any one vehicle with telematics turns snapshot on; it starts as "No" for an empty
            // list.
            foreach (Auto autos in autosList)
            {
                if (autos.Telematics)
                {
                    snapshot = "Yes";
                }
            }
            snapshotEnrollment = GetSnapshotEnrollment(snapshot);
            return true;
        }

        /// <summary>
        /// Checks run from top to bottom and the first match wins, so more specific pages must be
        /// tested before broader markers. For example, the named insured check runs ahead of the
        /// driver check because both pages can show "Driver" text.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            pageFound = false;
            // Tries the specific subdomain with a one-second timeout first, then falls back to any
            // page on the site with the normal timeout.
            browser.AttachToPageByURL("sbr5.foragentsonly.com", 1);
            if (!browser.Exists)
            {
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
            }
            // On the first scan an already-open session is either logged out and closed
            // (hands-free) or offered to the user, where choosing No logs out and closes it.
            if (firstRun)
            {
                if (browser.Exists)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                        browser.LinkByTextClick("Log Out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, isInformational: true);
                        if (MessageBox.Show(new Form
                        {
                            TopMost = true
                        }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                            browser.LinkByTextClick("Log Out");
                            if (browser.Exists)
                            {
                                browser.Close();
                            }
                        }
                    }
                }
            }
            // With no browser open, only the first scan returns CreateSite; later scans return
            // null with pageFound cleared.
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
            // Internet Explorer's DNS error page URL marks a failed navigation.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
            {
                return DNSErrorPage;
            }
            if (browser.TextBoxByIdExists("user1") && browser.TextBoxByIdIsVisible("password1"))
            {
                return LoginPage;
            }
            // In hands-free mode a session that this run did not log into is logged out and
            // reopened so it can be checked. If no login box appears afterwards, a zero quote is
            // recorded and the browser is closed.
            if (!LoginVisited && handsFree)
            {
                browser.LinkByTextClick("Log Out");
                CF.WaitUsingTicks(1.0);
                browser.LinkByTextClick("Log In Again");
                CF.WaitUsingTicks(1.0);
                if (!browser.TextBoxByIdExists("user1"))
                {
                    CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                    browser.Close();
                    return null;
                }
            }
            // The unique ID notice is handled once, then ignored on later scans.
            if (browser.GETURL().Contains("/uniqueid/notice/") && !GetUniqueIDPageVisited)
            {
                return GetUniqueIDPage;
            }
            // The logout URL clears LoginVisited so that the next login page is handled again.
            if (browser.GETURL().Contains("login/experience/?state=experience%3Dlogout"))
            {
                LoginVisited = false;
                return GoodByePage;
            }
            // The reauthentication handler runs inline rather than being returned, so scanning
            // carries on with the checks below on the page that follows.
            if (browser.ElementByIdIsVisible("reauth-sms-otp-description", "NoRegEx") || browser.ElementByIdIsVisible("reauth-email-otp-description", "NoRegEx") || browser.ElementByIdIsVisible("reauth-authapp-otp-description", "NoRegEx"))
            {
                MultiFactorAuthenticationPage();
            }
            if (browser.SelectListByIdExists("QuoteStateList"))
            {
                return HomePage;
            }
            // The date-of-birth box marks the named insured page, but only when no "Driver" span
            // is shown or when the prefill-skip button is present.
            if (browser.TextBoxByIdExists("DRV.0.drvr_dob") && (!browser.SpanByTextExists("Driver", LogFileName) || browser.ButtonByIdExists("btnSkipPrefillDriver", "UseRegEx")))
            {
                return NamedInsuredPage;
            }
            if (browser.SpanByTextExists("Please note:"))
            {
                return DisclosurePage;
            }
            if (browser.TextBoxByIdExists("ProductsAA_Vehicles_List_0_Embedded_Questions_List_Vin"))
            {
                return NewVehiclePage;
            }
            if (browser.SpanByTextExists("Driver"))
            {
                return DriverPage;
            }
            if (browser.SelectListByIdExists("prir_bi_lim"))
            {
                return UnderwritingPage;
            }
            if (browser.SelectListByIdExists("DRV.0.VIO.0.drvr_viol_cd"))
            {
                return ViolationsPage;
            }
            if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors", "UseRegEx"))
            {
                return ErrorsPage;
            }
            if (browser.SelectListByIdExists("VEH.0.COMP"))
            {
                return CoveragesPage;
            }
            if (browser.ImageByIdExists("HomeownerQuotingButton") && !browser.SelectListByIdExists("fin_stbl_qstn"))
            {
                return PackagePage;
            }
            if (browser.TextBoxByIdExists("NamedInsured_Embedded_Questions_List_FirstName"))
            {
                return NewNamedInsuredPage;
            }
            if (browser.TextBoxByIdExists("People_Drivers_List_0_Embedded_Questions_List_FirstName"))
            {
                return NewDriverPage;
            }
            if (browser.LinkByTextExists("Review Length of Residency"))
            {
                return LengthOfResidencyPage;
            }
            if (browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_PaperlessPreference") || browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_TotalPipClaimsCount"))
            {
                return NewUnderwritingPage;
            }
            // A modal is dismissed by clicking the first button container of the first modal, and
            // scanning then continues. This happens only with the Chrome driver, because it needs
            // the underlying web driver.
            if (browser.DivByClassExists("modal-container"))
            {
                AutomateChrome automateChrome = browser as AutomateChrome;
                if (automateChrome != null)
                {
                    ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome._driver.FindElements(By.ClassName("modal-container"));
                    if (readOnlyCollection.Count > 0)
                    {
                        readOnlyCollection[0].FindElements(By.ClassName("button-container"))[0].Click();
                        CF.WaitUsingTicks(2.0);
                    }
                }
            }
            if (browser.DivByIdExists("change-password-content"))
            {
                return ExpiredLoginsPage;
            }
            if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors"))
            {
                return ErrorPage;
            }
            if (browser.DivByIdExists("sbrErrorPage"))
            {
                return TechnicalErrorPage;
            }
            if (browser.DivByIdExists("change-password-content") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Password Update Required", LogFileName);
                    CreateZeroQuote("Password Update Required. Update on carrier site, then update in BelmeRo");
                    result = "Bad Login";
                    valid = false;
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Password Update Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, isInformational: true);
                    while (browser.DivByTextExists("Your main FAO login password has expired. Please enter a new password.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1.0);
                    }
                }
            }
            // The locked-account page is recognised by the lock message inside the main container.
            if (browser.DivByIdExists("mainCONTAINER") && browser.DivByIdGetText("mainCONTAINER").Contains("Your account has been locked because there have been"))
            {
                return AccountLockedPage;
            }
            // Any one of the three per-vehicle liability lists on the first vehicle identifies the
            // newer coverages page.
            if ((browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_RBIPD") || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BI")) || browser.SelectListByIdExists("CoveragesAA_Vehicles_List_0_Embedded_Questions_List_BIPD"))
            {
                return NewCoveragesPage;
            }
            // Null tells the caller that no known page was recognised.
            return null;
        }

        private bool MultiFactorAuthenticationPageVisited;

        /// <summary>
        /// Counts resend attempts across the instance; it is never reset, so at most one retry
        /// happens per run.
        /// </summary>
        private int mfaCodeRetries;

        /// <summary>
        /// Handles the reauthentication prompt once per visit. It first checks that the quoting
        /// user has a phone or email for the code. In hands-free mode it fetches a code for this
        /// carrier and client, enters it into whichever code box is visible, clicks Continue and
        /// waits up to ten seconds. On a validation error it allows one resend and re-entry before
        /// recording a zero quote. In manual mode it waits up to three minutes for the user.
        /// </summary>
        private string MultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);
            if (!MultiFactorAuthenticationPageVisited)
            {
                MultiFactorAuthenticationPageVisited = true;
                // Without a phone or email on the user, hands-free recording ends with a zero
                // quote. Otherwise it waits while the reauthentication text is shown and then
                // closes the browser.
                if (!AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Progressive needs to reauthenticate your account. You must have a phone number or email address entered in BelmeRo to complete this process automatically.", LogFileName);
                        aqMessages += "Progressive needs to reauthenticate your login, to complete this process from BelmeRo please enter a phone number or email address and try again; or update your Progressive credentials in Site Managerwith your Unique ID and password to log in to ForAgentsOnly.com before next time.";
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Progressive needs to reauthenticate your account. You must have a phone number or email address entered in BelmeRo.", LogFileName);
                    while (browser.ParaByTextExists("Your login needs to be reauthenticated.", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1.0);
                    }
                    valid = false;
                    browser.Close();
                    return "";
                }
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Blocks until the pass-through returns a code; an empty result ends the quote
                    // with a zero quote.
                    string text = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName);
                    if (browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx"))
                    {
                        // "NoPage" means the browser is gone, so the method returns without trying
                        // anything more.
                        if (browser.TextBoxByIdSetValue("reauth-sms-otp-input", text, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage")
                        {
                            return "";
                        }
                    }
                    else if (browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx"))
                    {
                        if (browser.TextBoxByIdSetValue("reauth-email-otp-input", text, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage")
                        {
                            return "";
                        }
                    }
                    else if (browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx") && browser.TextBoxByIdSetValue("reauth-authapp-otp-input", text, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage")
                    {
                        return "";
                    }
                    // The Continue button is clicked only through the Chrome driver, choosing the
                    // first matching button that is displayed. Other browsers skip straight to the
                    // wait.
                    if (browser is AutomateChrome automateChrome)
                    {
                        ReadOnlyCollection<IWebElement> readOnlyCollection = automateChrome.FindElementsByXPath(XPathBuilder.Create("Continue", LogFileName, "button"));
                        IWebElement webElement = readOnlyCollection.FirstOrDefault((IWebElement x) => x.Displayed);
                        if (webElement != null)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            automateChrome.HighlightElement(webElement);
                            automateChrome.ClickElement(webElement);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Unable to Complete Log In. Please try again or contact BelmeRo Support.", LogFileName);
                            CreateZeroQuote("Unable to Complete Log In. Please try again");
                            valid = false;
                            browser.Close();
                            return "";
                        }
                    }
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(2.0);
                    DateTime startTime = DateTime.Now;
                    // Waits up to ten seconds for every code box to disappear, which marks the
                    // code as accepted, unless quoting is cancelled or skipped.
                    while ((browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx")) && CF.ElapsedTime(startTime) < 10.0 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1.0);
                    }
                    // A validation error means the code was rejected; the text of the error span
                    // is logged.
                    if (browser.SpanByClassExists("field-validation-error", "UseRegEx"))
                    {
                        Logging.writeLog("MFA Error: " + browser.SpanByClassGetText("ao-error", "UseRegEx"), LogFileName);
                        if (mfaCodeRetries < 1)
                        {
                            mfaCodeRetries++;
                            // A resend is possible only for SMS or email codes. When an input is
                            // visible but there is no resend button, the quote ends. An
                            // authenticator-app box falls through and retries without a resend.
                            if (browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx"))
                            {
                                if (browser.ButtonByTextExists("Resend one-time passcode", "NoRegEx"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicked Resend one-time passcode", LogFileName);
                                    if (browser.ElementByTextClick("Resend one-time passcode", "NoRegEx") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                                    CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                                    valid = false;
                                    browser.Close();
                                    return "";
                                }
                            }
                            // Clears the visited flag so that the recursive call runs the full
                            // flow again; mfaCodeRetries stops any further recursion after one
                            // retry.
                            MultiFactorAuthenticationPageVisited = false;
                            return MultiFactorAuthenticationPage();
                        }
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return "";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Enter the verification code and click Continue", LogFileName, isInformational: true);
                    DateTime startTime2 = DateTime.Now;
                    // Manual mode gives the user up to 180 seconds to enter the code, ending early
                    // when the boxes close or when quoting is cancelled or skipped.
                    while ((browser.TextBoxByIdIsVisible("reauth-sms-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-email-otp-input", "NoRegEx") || browser.TextBoxByIdIsVisible("reauth-authapp-otp-input", "NoRegEx")) && CF.ElapsedTime(startTime2) < 180.0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1.0);
                    }
                }
            }
            // Reached after the prompt has been handled, or straight away when this visit was
            // already handled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
