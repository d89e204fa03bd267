/*
 * Drives a browser through the Progressive homeowners quoting site for one client and home. The
 * constructor keeps the auto policy, drivers, vehicles and an ASI-redirect flag alongside the
 * client and home data held by the base carrier, and the many private fields keep page-visited
 * flags and answers between calls. ScanForPage is the dispatcher: on each call it attaches to a
 * carrier window, tests page markers in a fixed order and returns the handler for the first page
 * it recognises, or CreateSite when no window exists on the first run. The login, unique-ID and
 * multi-factor steps are handled here, and hands-free runs end in a zero quote and a closed
 * browser instead of waiting for the user. OpenWebsite is a separate entry point that opens the
 * site, logs in and can then open a policy.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{/// <summary>
  /// <para> Contains Methods, Properties and References Specific to Progressive_Home.</para>
  /// </summary>
  /// <seealso cref="CyviRix.Automation.WebSitePropertyCarrier" />
    public sealed partial class Site_Progressive_Home : Automation.WebSitePropertyCarrier
        {
            #region - Constructor / Setup / Overrides- 

            /// <summary>
            /// Client, home, hands-free, tree node and browser choice go to the base carrier, and
            /// the auto-side data is kept here. RedirectedFromASI is stored so that ScanForPage
            /// does not close or question an already open window on the first run.
            /// </summary>
            public Site_Progressive_Home(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome, bool RedirectedFromASI = false) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
            {
                redirectedFromASI = RedirectedFromASI;
                autoPolicy = AP;
                driversList = D;
                autosList = A;
            }

            /// <summary>
            /// Used in log file names, status and dialog text, and the credential check in
            /// LoginPage. GetQuotingLogins passes its own literal rather than this property.
            /// </summary>
            public override string CarrierName
            {
                get
                {
                return "Progressive";
                }
            }

            /// <summary>
            /// Parses the same fixed string on every read, so all reads return equal Guid values.
            /// </summary>
            public override Guid Carrier_Id
            {
                get
                {
                    return new Guid("a0feda9e-33b1-11ea-b9f6-000d3a7ae61a");
                }
            }

            /// <summary>
            /// Returns the staging login address once stagingEnv is true, otherwise the base
            /// address. Only this method sets stagingEnv, and only to true, so once set every later
            /// call also returns the staging address.
            /// </summary>
            protected override string GetCreateSiteURL()
            {
                // Because && binds tighter than ||, stagingEnv is set when both the username and
                // the company QR id check match, or when the single QR id check matches by itself.
                if (CLI?.Username == "52228" && CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR242839387947")) stagingEnv = true;

                if (stagingEnv)
                    return "https://qa.test.foragentsonly.com/login/";
                else
                    return base.GetCreateSiteURL();
            }

            /// <summary>
            /// Spaces in the last name become hyphens and spaces in the carrier name become
            /// underscores, e.g. hands-free with NameLast "Van Buren" gives
            /// "HF_Van-Buren_Progressive_" followed by logDateTime. With a null client or last name
            /// the non-hands-free form starts with "_", which Trim('_') removes, while the
            /// hands-free form keeps an inner "HF__".
            /// </summary>
            protected override string GetLogFileName()
            {
                if (handsFree)
                    return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(" ", "_") + "_" + logDateTime).Trim('_');
                else
                    return (client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(" ", "_") + "_" + logDateTime).Trim('_');
            }
            #endregion

            #region - Properties -

            /// <summary>
            /// siteMaxed makes ScanForPage maximise the window only once, and stagingEnv selects
            /// the login address in GetCreateSiteURL.
            /// </summary>
            private bool stagingEnv, TemplateVisited, siteMaxed, DwellingInfo, homeOwnersQuotingVisited, firstVisitHome;
            private string policyEffectiveDate, product, formType, nameSuffix, dateOfBirth, mailingCountry, gender, purchaseDate, phoneType;
            private List<string> phoneNumbersList, phoneTypesList;
            private string phoneNumber, emailAddress;

            private bool firstVisitLogin;
            private string homeQuoteType; /******Home Quote Type*********/

            private bool HO3, HOB, HO4, HO6, DP3;

            private bool policySiteMaxed;
            private bool namedInsuredPageVisited;
            private string nameFirst, nameMiddle, nameLast;
            private string howLongAtCurrentAddress;
            private PreviousAddress prevAddr;
            private string disclosure;
            private bool AddressAndEligibilityPageVisited;
            private string structureType;
            private bool newConstruction, priorLiability;
            private string nonWeatherClaims, weatherClaims;
            private string nonWeatherClaimsYears;
            private bool trampoline, business, daycare, existingDamage, ineligibleDog;
            private string anyDogs;
            private string ineligibleDogOwned;
            private string numberOfAnimals;
            private bool residentEmployee, fiveAcresOrMore, canceledNonRenewed, ineligiblePlumbing, ineligibleElectric, twoOrMoreClaims, RCERetrieved;

            private string coverageA,
            secondaryWaterResistance,
            roofCovering,
            roofDeckAttachment,
            roofWallConnection,
            openingProtection;
            private bool priorFloodClaim;
            private string constructionType, construction, stories, roofYear, roofShape, roofMaterial;

            private bool HousehouldMembersPageVisited;
            private string maritalStatus;

            private bool AdditionalDetailsPageVisited;
            private string usageType, priorCarrier, priorLiabilityLimit, woodStove, openFoundation, protectedSubdivision, gatedCommunity, ePolicy, paperless,
                accreditedBuilder, smokers, roofLossSettlement, burglarAlarm, fireAlarm, sprinklers, packagePolicy, homeShieldPackage;
            private bool runPackages, homeshieldPlusPackageAttempt, onePackageOnly;

            private bool ProgressiveFillRCE;
            private bool RunWithAutoDiscountAndWithout;
            private string oldPremium = "";
            private bool runAutoBundle;
            private bool autoBundleAdded;

            private bool CoveragesPageVisited;
            private string coverageBPct, coverageCPct, coverageC, coverageDPct, coverageE, coverageF, aopDeductible, windHailDeductible, hurricaneDeductible, increasedReplacementCost,
                   animalLiability, lossAssessment, lawOrdinance, screenedCoverage, waterBackup, fungusMold, floodEndorsement, foundation, bathroomGrade, kitchenGrade, fullBaths,
                   halfBaths, airCooling, airHeating, deckType, garageType, garageCapacity, garage;
            private bool windExcluded;
            private string homeUpdateDiscount, homeUpdateDiscountPermitYear;
            private string floorsAboveUnit, leaseAgreement;

            private bool redirectedFromASI;
            private AutoPolicy autoPolicy;
            private List<Driver> driversList;
            private List<Auto> autosList;

            private string excludeWindValue;
            private Flood flood;
            private string floodLoss;
            private string buildingCoverage;
            private string contentsCoverage;
            private string floodElevation;
            private string floodDeductible;
            private List<string> IneligibleBreedList = new List<string> { "Akita", "American Bandogge Mastiff", "American Bulldog", "Bullmastiff", "Brazilian Mastiffs", "Chow Chow", "Doberman Pinscher", "Mastiff", "Neapolitan Mastiff", "Pit Bull", "Rottweiler", "Staffordshire Bull Terrier", "Tibetan Mastiff", "Wolf" };
            private string monthsOwnerOccupied;
            private string monthsOccupiedbyTenant;
            private string fireHydrant;
            private string protectionClass;

            private bool PlanAndResidenceTypePageVisited;
            private bool InsuredInfoPageVisited;

            private string occupation;
            private string preAddress;
            private string preAddress2;
            private string preCity;
            private string preState;
            private string preZip;
            private string lastMonth;
            private string lastYear;
            private string isNewPurchase;
            private string familyUnits;
            private string businessOccupancy;
            private string creditPermission;
            private string yearsAtAddress;

            private string floorCovering1, floorCovering1Percent, floorCovering2, floorCovering2Percent, floorCovering3, floorCovering3Percent, floorCovering4, floorCovering4Percent;
            private string wallheight;
            private string pool;
            private string fireplace;
            private string fireplaceCount, halfBathCount, rceOpenPorchSqFeet, rceCoveredPorchSqFeet, rceScreenedPorchSquareFeet, rceDeckSqFeet;
            private bool ISOVisited;
            private string BCEG;

            private List<string> porchList = new List<string>();
            private List<string> deckList = new List<string>();
            private List<string> patioList = new List<string>();

            private string unitsInFirewall;
            private string purchasePrice;

            private bool addCoApp;
            private string coAppNameFirst, coAppNameMiddle, coAppNameLast, coAppNameSuffix, coAppDateOfBirth, coAppMaritalStatus, coAppRelationship, coAppGender;
            private string retired;
            private string homeClosingVal, foreclosureVal;
            private string basementPercent;
            private string basementPercentFinished;

            private string numberOfResidents;

            bool HO8, unfencedPool;
            private bool fullQuoteInfoSet;
            private string siteAccess;
            /// <summary>
            /// Read by ScanForPage to stop routing to GetUniqueIDPage again, and set by that
            /// handler on its first call.
            /// </summary>
            private bool GetUniqueIDPageVisited;
            private string propertyAcreageSize;

            private bool MultiFactorAuthenticationPageVisited;
            private int mfaCodeRetries;
        #endregion

        #region - General Functions -

        /// <summary>
        /// Attaches in a set order: the two narrower URLs are each tried with a timeout of 1, and
        /// only if neither window exists does the broad host get the full AttachToPageTimeoutLength
        /// wait.
        /// </summary>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
            {
                pageFound = false;
                browser.AttachToPageByURL("sbr5.foragentsonly.com", 1);
                if (!browser.Exists)
                    browser.AttachToPageByURL("americanstrategic.com/Policy", 1);
                if (!browser.Exists)
                    browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                // Runs only on the first scan when a window is already open and the run did not
                // come from ASI. Hands-free runs log out and close it. Interactive runs ask the
                // user, and answering Yes keeps the open session for filling.
                if (firstRun && browser.Exists && !redirectedFromASI)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);

                        browser.LinkByTextClick("Log Out");
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                        if (MessageBox.Show(new Form { TopMost = true },
                                "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine +
                                Environment.NewLine +
                                "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                                "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);

                            browser.LinkByTextClick("Log Out");
                            browser.Close();
                        }
                    }
                }
                // With no window, the first scan clears firstRun and returns CreateSite. Any later
                // scan without a window returns null with pageFound false, so only one site is
                // ever created here.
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

                // Failures to maximise or focus are swallowed, and siteMaxed is set before the
                // attempt, so it is tried only once and never blocks page detection.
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

                // From here on a window exists, so pageFound stays true even when no marker below
                // matches and the method ends by returning null.
                pageFound = true;
                firstRun = false;

                // Detects the Internet Explorer DNS error page by its URL fragment.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;

                // The login page counts as present only when the user box exists and the password
                // box is visible.
                if (browser.TextBoxByIdExists("user1") && browser.TextBoxByIdIsVisible("password1"))
                {
                    return LoginPage;
                }

                // In hands-free mode, a session not logged in by this run is logged out and
                // reopened so quoting starts from a verified login. If the login box does not
                // appear after that, a zero quote is recorded and the browser closed.
                if (!LoginVisited && handsFree)
                {
                    browser.LinkByTextClick("Log Out");
                    CF.WaitUsingTicks(1);
                    browser.LinkByTextClick("Log In Again");
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("user1"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();

                        return null;
                    }
                }

                // new multi-factor authentication page inserted after login page
                if (browser.ElementByIdIsVisible("reauth-sms-otp-description", "NoRegEx") || browser.ElementByIdIsVisible("reauth-email-otp-description", "NoRegEx") || browser.ElementByIdIsVisible("reauth-authapp-otp-description", "NoRegEx"))                   
                        MultiFactorAuthenticationPage();                

                // additional 'page' inserted between login page and user account
                if (browser.DivByClassExists("fao-site") && !GetUniqueIDPageVisited) return GetUniqueIDPage;

                // Checked after the login and unique-ID tests, so a visible login form is routed
                // to LoginPage before this failure text is considered.
                if (browser.SpanByTextExists("Your attempt to login was unsuccessful due to either an invalid User ID/Agent Code or password."))
                    return FailedLogin;

                // From here each test looks for an element specific to one page, and the first
                // match wins.
                if (browser.SelectListByIdExists("QuoteStateList")) return Home;

                if (browser.ImageByIdExists("HomeownerQuotingButton")) return HomeownersQuoting;

                if (browser.SelectListByIdExists("disclosure_qstn", "UseRegEx")) return DwellingInformation;

                if (browser.DivByIdExists("walkme-overlay-all")) return ProductNotCurrentlyAvailable;

                if (browser.TextBoxByIdExists("NamedInsured_Embedded_Questions_List_FirstName")) return NamedInsured;

                if (browser.TextBoxByIdExists("PropertyMailingAddress", "UseRegEx")) return AddressAndEligibilityPage;

                if (browser.TextBoxByIdExists("People_Drivers_List_0_Embedded_Questions_List_FirstName", "UseRegEx")) return HousehouldMembersPage;

                if (browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_PriorLiabilityLimitsType")
                    || browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_IntendEsign")) return AdditionalDetailsPage;

                // The element id is built from formType, and C# treats a null string as empty
                // here. If formType held "X" the id would be
                // "CoveragesX_PropertyCoverage_Embedded_Questions_List_AllOtherPerils".
                if (browser.SelectListByIdExists("Coverages" + formType + "_PropertyCoverage_Embedded_Questions_List_AllOtherPerils")) return CoveragesPage;

                // Any of four error texts, or the exact error URL, routes to ErrorPage.
                if (browser.DivByTextExists("We are not able to complete your request due to technical difficulties", "UseRegEx") ||
                    browser.DivByTextExists("Our site cannot process your request at this time", "UseRegEx") ||
                    browser.ElementByTextExists("Our apologies for the inconvenience.  We are not able to complete your request due to technical difficulties", "UseRegEx") ||
                browser.ElementByTextExists("An error has occurred", "NoRegEx") ||
                    browser.GETURL() == "https://www.foragentsonly.com/NewBusiness/QuotingGateway/Error/")
                    return ErrorPage;

                if (browser.ElementByTextExists("We are not able to complete your request because a more recent version of this quote exists. Please access ForAgentsOnly.com and retrieve this quote to ensure access to the most recent version."))
                    return ErrorPageQuoteExists;

                if (browser.LinkByTextExists("View Choicepoint Denial Letter")) return DenialLetterPage;

                if (browser.SelectListByIdExists("ddlAvailablePlans")) return PlanAndResidenceTypePage;

                if (browser.TextBoxByIdExists("Form_PLMaster_EffectiveDate")) return InsuredInfoPage;

                // Reading or lower-casing the title can throw, and the exception is ignored so the
                // remaining checks still run.
                try
                {
                    if (browser.Title.ToLower() == "policy rating page 2") return ISO;
                }
                catch
                {
                    // ignored
                }

                // Same guarded title test, here for the DP3 premiums page.
                try
                {
                    if (browser.Title.ToLower() == "policy premiums") return PremiumDP3;
                }
                catch
                {
                    // ignored
                }

                // Page asks to change password at specified intervals.
                if (browser.DivByIdExists("change-password-content") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                {
                    // Hands-free runs record "Bad Login", write a zero quote and close the
                    // browser. Interactive runs poll once per tick until the change-password block
                    // goes away or the user cancels or skips to the next site. Either way control
                    // falls through to the checks below.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Password Update Required", LogFileName, false);
                        CreateZeroQuote("Password Update Required. Update on carrier site, then update in BelmeRo");
                        result = "Bad Login";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Password Update Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);
                        while (browser.DivByIdExists("change-password-content") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                    }
                }

                // Ineligible-lead and additional-action pages are detected by partial text
                // matches.
                if (browser.ElementByTextExists("Based on the information provided, we are unable to offer your customer a policy at this time", "UseRegEx")) return LeadIneligiblePage;

                if (browser.ElementByTextExists("Based on the information provided, additional action is required for this quote.", "UseRegEx")) return AdditionalActionPage;

                // The div is checked for existence before its text is read for the lock message.
                if (browser.DivByIdExists("mainCONTAINER") && browser.DivByIdGetText("mainCONTAINER").Contains("Your account has been locked because there have been")) return AccountLockedPage;

                return null;
            }

            /// <summary>
            /// Clicks 'Continue to ForAgentsOnly.com' on 'Get Unique ID' page if running in handsfree mode, and waits for manual input if not running HF.
            /// </summary>
            /// <returns></returns>
            private string GetUniqueIDPage()
            {
                // Acts only on its first call, using GetUniqueIDPageVisited, which also keeps
                // ScanForPage from routing here again. Every call ends by returning an empty
                // string.
                infoBox.Update(browser.SafehWnd(), "Get Unique ID Page", LogFileName, false);

                if (!GetUniqueIDPageVisited)
                {
                    GetUniqueIDPageVisited = true;

                    if (handsFree)
                    {
                        if (browser.ButtonByValueExists("Continue to ForAgentsOnly.com"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue to ForAgentsOnly.com", LogFileName, false);

                            // A "NoPage" result from the click means the window went away, and the
                            // handler reports "Closed Unexpectedly" instead of the empty string.
                            if (browser.ButtonByValueClick("Continue to ForAgentsOnly.com", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                    else // waits until 'Continue to ForAgentsOnly.com' link is clicked
                    {
                        infoBox.Update(browser.SafehWnd(), "Click Continue to ForAgentsOnly.com Link", LogFileName, true);

                        // The manual wait applies only to the Chrome automation. It polls each
                        // tick while any element with class prevent-scroll remains, unless the
                        // user cancels or moves to the next site. Other browser types return at
                        // once.
                        if (browser is AutomateChrome chrome)
                        {
                            while (chrome._driver.FindElements(By.ClassName("prevent-scroll")).Count > 0 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return string.Empty;
            }

            /// <summary>
            /// Fills the login form once per run. It then waits, reattaches to the site and loops,
            /// two ticks per pass, while the password box is visible or the "Attempt Log In Again"
            /// link exists. Inside the loop it handles an expired password and invalid credentials.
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

                bool badLoginWindowPrompted = false;

                CF.WaitUsingTicks(4);
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                while ((browser.TextBoxByIdIsVisible("password1") || browser.LinkByTextExists("Attempt Log In Again")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(2);
                    // Handled the same way as the change-password page in ScanForPage: hands-free
                    // ends with "Bad Login" and a closed browser, interactive polls until the
                    // message clears.
                    if (browser.DivByTextExists("Your main FAO login password has expired. Please enter a new password.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Password Update Required", LogFileName, false);
                            CreateZeroQuote("Password Update Required. Update on carrier site, then update in BelmeRo");
                            result = "Bad Login";
                            valid = false;
                            browser.Close();
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Password Update Required. Complete Change to continue. Don't forget to update password in BelmeRo!", LogFileName, true);
                            while (browser.DivByTextExists("Your main FAO login password has expired. Please enter a new password.") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                        }
                    }

                    if (browser.TextBoxByIdExists("user1") || browser.LinkByTextExists("Attempt Log In Again"))
                    {
                        string loginEntered = browser.TextBoxByIdGetValue("user1");
                        // The negations reduce to: no reauthentication text, and either the user
                        // box is blank, the retry link exists, or "Login failed." is shown. For
                        // example, user "abc" with no retry link and no failure text is not
                        // treated as a bad login, and the loop keeps waiting.
                        if (!browser.ParaByTextExists("Your login needs to be reauthenticated.", "UseRegEx") &&
                            (!(!(string.IsNullOrWhiteSpace(loginEntered)) && !browser.LinkByTextExists("Attempt Log In Again")) || browser.ParaByTextExists("Login failed.", "UseRegEx")))
                        {
                            if (handsFree)
                            {
                                // Hands-free runs record "Invalid Logins", write a zero quote and
                                // close the browser.
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, false);
                                CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                result = "Invalid Logins";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                // Interactive runs prompt only once per LoginPage call. The stored
                                // credentials are checked again and reloaded, and the form is
                                // refilled only when the username or password differs from the
                                // previous values.
                                if (!badLoginWindowPrompted)
                                {
                                    badLoginWindowPrompted = true;
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    CyviRix.EllaNia.CarrierLoginInfo prevLogin = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                                    GetQuotingLogins();
                                    bool reFill = false;
                                    if (prevLogin.Username != CLI.Username || prevLogin.Password != CLI.Password) reFill = true;
                                    if (reFill) FillLogin();
                                }
                            }
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return string.Empty;
            }

            protected override void GetQuotingLogins()
            {
                // Credentials are looked up by the fixed name "Progressive", the current user's
                // email, the upper-cased quoting state (null if QuotingState is null) and the
                // hands-free flag.
                CLI = LoginToolBox.GetCarrierLogins("Progressive", QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree);
            }

            /// <summary>
            /// The order matters: the info box, credentials and log file are prepared before
            /// CreateSite opens the browser, and only then are the logins checked. leaveSiteOpen is
            /// set first so the opened site stays up.
            /// </summary>
            public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
            {
                leaveSiteOpen = true;
                CreateInfoBox();
                CLI = carrierLoginInfo;
                // For a franchise login outside an enterprise agency the given uri is dropped, and
                // further down the method returns right after opening the site, without login or
                // navigation.
                if (uri != null && CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise) uri = null;

                ClearLogFile();

                SetBrowserSettings();

                CreateSite();
                // With no logins assigned, the user is told in the info box and the method waits
                // five ticks instead of logging in.
                if (LoginsAreEmpty())
                {
                    infoBox.Update(browser.SafehWnd(), "No logins assigned to " + QRGlobals.User.EmailAddress + " for " + CarrierName + " in BelmeRo.", LogFileName, true);
                    CF.WaitUsingTicks(5);
                }
                else
                {
                    if (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                    {
                        return;
                    }


                    // A failed navigation is only logged, and the login form is still filled
                    // afterwards.
                    if (uri != null)
                    {
                        Logging.writeLog("uri not null, uri = " + uri, LogFileName);
                        try
                        {
                            browser.GoTo(uri);
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error in GoTo uri: " + ex.Message, LogFileName);
                        }
                    }
                    FillLogin();
                    // A policy is opened only when no uri was given and PolicyID is not blank or
                    // whitespace.
                    if (uri == null && !string.IsNullOrWhiteSpace(PolicyID))
                    {
                        OpenPolicy(PolicyID);
                    }
                }
            }
        #endregion
    }
}
