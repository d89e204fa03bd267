/*
 * Drives a browser session through an insurance carrier's agent portal, either to quote a personal
 * auto policy or to open the site for manual use. CarrierSpecificTranslator turns client, policy
 * and address data into the text values the portal's fields and dropdowns expect, and keeps them
 * in instance fields shared across the run. ScanForPage is polled to find out which page is
 * showing: it attaches to a matching window through AttachToPage, passes through DashboardPage
 * when the portal dashboard is visible, then matches distinctive element ids, classes or texts and
 * returns that page's handler delegate. OpenWebsite is the manual path: it logs in, passes the
 * dashboard, then goes to a given URI or runs OpenPolicy to search for a saved quote. Visit flags
 * keep one-time steps, such as the dashboard navigation, from repeating across scans.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Automation;
using System.Windows.Forms;
using Microsoft.Win32;
using CyviRix.EllaNia;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
        {
            /// <summary>
            /// Reset to a new empty list each time CarrierSpecificTranslator runs, so entries from
            /// an earlier run on the same instance do not carry over.
            /// </summary>
            private List<string> driversListOfDOBLicenseNumber;
            private string agencyState;
            /// <summary>
            /// Set on the first scan that finds a browser, so the window is maximized and brought
            /// to front only once. It stays set even if maximizing throws, so that step is never
            /// retried.
            /// </summary>
            private bool siteMaxed;
            private string state;
            private string compareOne;
            private string _lastQuotedPrice;
            private string mfaDeliveryMethod;
            /// <summary>
            /// ScanForPage returns either legacy applicant handler only while this is false, so
            /// once it is set the applicant page is not re-entered on later scans.
            /// </summary>
            private bool ApplicantPageVisited;
            private bool HomePageVisited;
            private bool DriverPageVisited;
            private bool ViolationsPageVisited;
            private bool VehiclePageVisited;
            private int siteCount;
            private bool PolicyInfoPageVisited;
            private bool ReportsPageVisited;

            private bool CoveragesPageVisited;
            private bool RatePageVisited;
            private bool ApplicationPageVisited;
            private bool ReviewPageVisited;
            private bool ConfirmationPageVisited;
            /// <summary>
            /// Guards DashboardPage so that its navigation into the producers portal runs at most
            /// once per instance, however many scans see the dashboard.
            /// </summary>
            private bool DashboardPageVisited;
            private bool firstTimeDriversPage;
            private bool secondTimeDriversPage;
            private bool thirdTimeDriversPage;
            private bool firstTimePolicyInfoPage;
            private bool secondTimePolicyInfoPage;
            private string homePhone;
            private string emailAddress;
            private string streetNumber;
            private string streetName;
            /// <summary>
            /// Set to true when the policy's years at current residence is exactly "0", and never
            /// cleared in this code.
            /// </summary>
            private bool movedInLast6Months;
            /// <summary>
            /// Stays null when the previous-address lookup is skipped, returns nothing or throws.
            /// In that case the client's own address fills the previous-address fields.
            /// </summary>
            private PreviousAddress pa;
            private string previousAddress;
            private string previousStreetNumber;
            private string previousStreetName;
            private string previousAddress2;
            private string previousCity;
            private string previousState;
            private string previousZip;
            private int[] vehIndex;
            private string bodilyInjury;
            private string propertyDamage;
            private string uninsuredMotorist;
            private string medicalPayment;
            private string uninsuredMotoristPD;
            private string PIP;
            private string PIPInsured;
            private string PIPDeductible;
            private string currentlyInsured;
            private string oldCurrentCarrier;
            private string priorLiability;
            private string yearsCoverage;
            private string residenceType;
            private string paperlessDiscount;
            private string eftDiscount;
            private string downPaymentMethod;
            private string effectiveDate;
            private string maritalStatus;
            private string relationship;
            private string licenseStatus;
            private string ratedStatus;
            private string filingType;
            private string currentCarrier;
            private string creditPermission;
            private string eftPaymentType;
            private Dictionary<string, int> enteredVehicles;
            private string pip;
            private string pipd;
            private string mp;
            private string continuousInsurance;
            private string priorPolicyLimit;
            /// <summary>
            /// These three counters are each set to 1 at the start of CarrierSpecificTranslator.
            /// </summary>
            private int numberOfTimesThroughPolicyPage;
            private int numberOfTimesThroughVehiclePage;
            private int numberOfTimesThroughViolationsPage;
            /// <summary>
            /// True only after OpenWebsite has been called. In DashboardPage it makes a "Not Found"
            /// page or a failed sign-in back out quietly, without creating a zero quote or closing
            /// the browser.
            /// </summary>
            private bool openWebsite = false;
            /// <summary>
            /// This name is used in the login lookup, the missing-logins message and the "already
            /// open" prompt.
            /// </summary>
            public override string CarrierName
            {
                get
                {
                    return "Bristol West";
                }
            }

            /// <summary>
            /// A new Guid is built from the same fixed string on every read, so every caller gets
            /// an equal value.
            /// </summary>
            public override Guid Carrier_Id
            {
                get
                {
                    return new Guid("a616a59b-78f2-11ea-9f46-000d3a7ae61a");
                }
            }

            
            /// <summary>
            /// First looks up logins by this carrier's name, the user's email and the upper-cased
            /// quoting state. If nothing comes back, or the username is blank, it retries under a
            /// second carrier name using the client's state instead.
            /// </summary>
            protected override void GetQuotingLogins()
            {
                CLI = LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree);

                if (CLI == null || string.IsNullOrWhiteSpace(CLI.Username))
                    CLI = LoginToolBox.GetCarrierLogins("Foremost", QRGlobals.User.EmailAddress, client.State.ToUpper(), handsFree);
            }
            /// <summary>
            /// Passes every argument to the base class and does nothing more. The fields stay unset
            /// until CarrierSpecificTranslator runs.
            /// </summary>
            public Site_BristolWest_Auto(FormBelmeRo belmeRo, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, AP, D, A, HandsFree, BrowserType)
            {

            }
            /// <summary>
            /// Opens a saved quote by ID. It goes to the saved-quote page, switches to search by
            /// policy or quote number, fills the three ID parts and clicks search. Each wait loop
            /// polls one tick at a time and gives up once CF.ElapsedTime reaches 5, so the steps go
            /// ahead even if the awaited element never appears.
            /// </summary>
            protected override void OpenPolicy(string PolicyID)
            {
                var startTime = DateTime.Now;
                while (!browser.SpanByTextExists("Quoting") && CF.ElapsedTime(startTime) < 5)
                    CF.WaitUsingTicks(1);

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Open Saved Personal Auto Quote", LogFileName, false);
                    if (browser.LinkByTextExists("Open Saved Personal Auto Quote") || browser.SpanByTextExists("Open Saved Personal Auto Quote"))
                    {
                        string openSavedUrl = "";

                        // The link target is read from the span's immediate parent element, found
                        // with Parent(spanHost, 1). For any browser other than AutomateChrome, or
                        // if the lookup throws, openSavedUrl keeps its initial value.
                        try
                        {
                            AutomateChrome acBrowser = browser as AutomateChrome;
                            if (acBrowser != null)
                            {
                                var spanHost = acBrowser.FindElementByText("span", "Open Saved Personal Auto Quote");
                                var parent = acBrowser.Parent(spanHost, 1);

                                openSavedUrl = parent.GetAttribute("href");
                            }
                        }
                        catch { }

                        browser.GoTo(openSavedUrl);
                    }
                }
                catch
                {
                    // An exception outside the inner lookup, for example from the existence checks
                    // or GoTo, abandons the whole search rather than typing into a page that may
                    // not have loaded.
                    return;
                }

                CF.WaitUsingTicks(1);
                startTime = DateTime.Now;
                while (!browser.ButtonByIdExists("btnNameSearch", "NoRegEx", "Highlight") && CF.ElapsedTime(startTime) < 5)
                    CF.WaitUsingTicks(1);
                
                CF.WaitUsingTicks(1);
                
                // Gives the "Customer Search" span a name attribute so the injected script can
                // find it with getElementsByName. The script then fires a bubbling mouseover on it
                // before the search-by-number item is clicked. Any failure here is ignored and the
                // click is attempted anyway.
                try
                {
                    AutomateChrome acBrowser = browser as AutomateChrome;
                    
                    if (acBrowser != null)
                    {
                        IWebElement element =  acBrowser.FindElementByText("span", "Customer Search", "UseRegEx");
                        acBrowser.SetAttribute(element, "name", "Customer Search");
                        browser.Eval("var el = document.getElementsByName('Customer Search')[0]; var e = document.createEvent('MouseEvent'); e.initEvent('mouseover', true, true); el.dispatchEvent(e)");
                        CF.WaitUsingTicks(1);
                    }
                }
                catch { }
                


                    infoBox.Update(browser.SafehWnd(), "Clicked Search by Policy/Quote Number", LogFileName, false);
                browser.SpanByTextClick("Search by Policy/Quote Number", "Highlight", "NoRegEx");

                startTime = DateTime.Now;
                while (!browser.ButtonByIdExists("btnPolicySearch","NoRegEx") && CF.ElapsedTime(startTime) < 5)
                    CF.WaitUsingTicks(1);

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName, false);
                    // The ID is split on dashes into symbol, policy and mod, so "AB-1234567-00"
                    // fills "AB", "1234567" and "00". With fewer than three parts, the indexing
                    // throws as soon as a part is missing. The catch skips the remaining fields,
                    // and search is still clicked with whatever was already entered.
                    string[] items = PolicyID.Split('-');

                    browser.TextBoxByIdSetValue("txtSymbol", items[0], "NoRegEx", "DispatchChange");
                    browser.TextBoxByIdSetValue("txtPolicy", items[1], "NoRegEx", "DispatchChange");
                    browser.TextBoxByIdSetValue("txtMod", items[2], "NoRegEx", "DispatchChange");

                }
                catch { }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                browser.ButtonByIdClick("btnPolicySearch", "NoRegEx", "Highlight");
            }

            
            /// <summary>
            /// Yields null when no carrier default has this exact name.
            /// </summary>
            protected override void GetDefaults()
            {
                mfaDeliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "BristolWestMFADeliveryMethod")?.DefaultValue;
            }

            /// <summary>
            /// Opens the portal for a user to work in by hand. The site is left open, and the
            /// portal is logged into or reused before optionally going to a URI or a saved policy.
            /// </summary>
            public override void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null)
            {
                // Both flags are set before anything else, so the dashboard handling that follows
                // already treats this as a manual session.
                leaveSiteOpen = true;
                openWebsite = true;

                CreateInfoBox();

                CLI = carrierLoginInfo;

                // A supplied URI is dropped for franchise-access logins at non-enterprise
                // agencies. Those users return early further down anyway, after the site has been
                // created but before any navigation.
                if (uri != null && (CLI?.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise))
                    uri = null;

                ClearLogFile();
                SetBrowserSettings();
                CreateSite();

                // When no logins are assigned, the user is only told and there is a 5-tick pause;
                // no login or navigation happens.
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

                    // A dashboard that is already showing means the session is still signed in, so
                    // the login is skipped and DashboardPage runs without a policy ID.
                    if (browser.ElementByTextExists("My Apps", "NoRegEx") || browser.TextBoxByIdExists("dashboard-search-input", "NoRegEx"))
                        DashboardPage();
                    else
                    {
                        FillLogin();

                        // After login, waits up to 10 seconds for the dashboard title. A timeout
                        // throws, and the empty catch then also skips DashboardPage(PolicyID). For
                        // any browser other than AutomateChrome there is no wait, and
                        // DashboardPage runs straight away.
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome acBrowser = (browser as AutomateChrome);
                                WebDriverWait wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(10));
                                wait.Until(ExpectedConditions.ElementIsVisible(By.Id("dashboard-my-apps-title")));
                            }

                            DashboardPage(PolicyID);
                        }
                        catch { }
                    }                   

                    // A URI takes priority over a policy ID, and both are skipped when neither is
                    // given. The 5-tick pause plus a page-complete wait of up to 30 let the
                    // dashboard navigation settle before leaving it.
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

            /// <summary>
            /// Prepares all site-ready values before any page is filled, and always returns true.
            /// </summary>
            protected override bool CarrierSpecificTranslator()
            {
                driversListOfDOBLicenseNumber = new List<string>();

                numberOfTimesThroughPolicyPage = 1;
                numberOfTimesThroughVehiclePage = 1;
                numberOfTimesThroughViolationsPage = 1;

                // Effective date, agency state and garage state are captured once here. The garage
                // state is later compared with "AL" for stacking and the agency state with "GA"
                // when choosing the quoting window.
                effectiveDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);
                agencyState = QRGlobals.agency.State;
                state = autoPolicy.GarageState;              

                // With EFT, both the discount and the down payment use "Checking/Savings". Without
                // it, the discount is "No" and the down payment falls back to "Debit Card". The
                // EFT payment type then copies whichever down payment was chosen.
                if (autoPolicy.EFT)
                {
                    eftDiscount = "Checking/Savings";
                    downPaymentMethod = "Checking/Savings";
                } 
                else
                {
                    eftDiscount = "No";
                    downPaymentMethod = "Debit Card";
                }

                // Getting EFT Payment Type
                eftPaymentType = downPaymentMethod;

                //Properly format phone numbers
                if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                    homePhone = CF.GetNumbersOnly(client.PhoneNumber);
                else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                    homePhone = CF.GetNumbersOnly(client.PhoneNumberAlt);
                else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                    homePhone = CF.GetNumbersOnly(client.PhoneCell);

                //N/A email address handling
                emailAddress = CF.GetValidEMail(client.EmailAddress);
                // The paperless discount needs both a usable email from CF.GetValidEMail and the
                // client's e-policy choice; if either is missing, it is "No".
                if (!string.IsNullOrWhiteSpace(emailAddress) && client.EPolicy)
                    paperlessDiscount = "Yes";
                else
                    paperlessDiscount = "No";

                // Getting Credit Permission
                if (!string.IsNullOrEmpty(client.CreditPermission))
                    creditPermission = client.CreditPermission;
                else
                    creditPermission = "No";


                //  If your Years At Current Address is '0', then your PREVIOUS address needs to be retrieved.

                if (autoPolicy.YearsAtCurrentResidence == "0")
                    movedInLast6Months = true;

                // The previous address is fetched by client ID only for clients who moved in. If
                // the call throws, the exception is swallowed and pa stays null, so the fallback
                // below uses the client's current address.
                if (movedInLast6Months)
                {
                    try
                    {
                        pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());

                        if (pa != null)
                        {
                            previousAddress = pa.Address;

                            //Parse pa.address (just the address line (e.g. 123 E Main St))
                            StreetAddress sa = CF.ParseAddress(pa.Address);
                            // Only the street number and the direction-plus-name come from the
                            // parsed address; city, state and zip come straight from the lookup
                            // result.
                            previousStreetNumber = sa.StreetNumber;

                            //BW appends the direction onto the Street name (e.g. E Main St)
                            if (!string.IsNullOrEmpty(sa.PreStreetDirection))
                            {
                                previousStreetName = sa.PreStreetDirection + " " + sa.StreetName;
                            }
                            else
                            {
                                previousStreetName = sa.StreetName;
                            }

                            // Address2 is assigned only when present. Otherwise the field keeps
                            // whatever value it already had, which is null on a fresh instance.
                            if (!string.IsNullOrEmpty(pa.Address2))
                                previousAddress2 = pa.Address2;

                            previousCity = pa.City;
                            previousState = pa.State;
                            previousZip = pa.Zip;

                        }
                    }
                    catch
                    {

                    }
                }

                //  If we still do not have the PreviousAddress (required for 'Years At Current Address' of 0), 
                //   use the client's address as the PreviousAddress
                if (pa == null)
                {
                    // This block runs whenever pa is null, including when no lookup was tried
                    // because the client has not moved. So the previous-address fields are filled
                    // from the current address in that case too.
                    previousAddress = client.Address;

                    //Parse pa.address (just the address line (e.g. 123 E Main St))
                    StreetAddress sa = CF.ParseAddress(client.Address);

                    previousStreetNumber = sa.StreetNumber;

                    //BW appends the direction onto the Street name (e.g. E Main St)
                    if (!string.IsNullOrEmpty(sa.PreStreetDirection))
                    {
                        previousStreetName = sa.PreStreetDirection + " " + sa.StreetName;
                    }
                    else
                    {
                        previousStreetName = sa.StreetName;
                    }

                    // As with the looked-up address, the client's Address2 is copied only when it
                    // is non-empty.
                    if (!string.IsNullOrEmpty(client.Address2))
                        previousAddress2 = client.Address2;

                    previousCity = client.City;
                    previousState = client.State;
                    previousZip = client.Zip;
                }


                // Getting Street Number and Street Name

                string[] clientAddress = client.Address.ToUpper().Trim().Split(' ');
                // The address is upper-cased, trimmed and split on single spaces. The first token
                // becomes the street number and the rest the street name, so "123 n main st" gives
                // "123" and "N MAIN ST". An address with only one token leaves both fields
                // unchanged.
                if (clientAddress.Length >= 2)
                {
                    streetNumber = clientAddress[0].ToString();

                    streetName = "";

                    // Each remaining token is appended with a trailing space, and the final Trim
                    // removes the last one.
                    for (int index = 1; index < clientAddress.Length; index++)
                    {
                        streetName = streetName + clientAddress[index] + " ";
                    }
                    streetName = streetName.Trim();
                }

                //Limits conversions

                bodilyInjury = GetNewBodilyInjury(autoPolicy.BodilyInjury);
                // Each policy value is passed through its own converter so it matches the option
                // text the site's dropdowns expect.
                propertyDamage = GetNewPropertyDamage(autoPolicy.PropertyDamage);
                // Uninsured motorist bodily limits use the same converter as bodily injury, so
                // both produce the same option format.
                uninsuredMotorist = GetNewBodilyInjury(autoPolicy.UninsuredMotorist);
                uninsuredMotoristPD = GetUninsuredMotoristPropertyDamage(autoPolicy.UninsuredMotoristsPropertyDamage);
                // Stacking is added only when the policy asks for it, uninsured motorist coverage
                // is not "None" and the garage state is not "AL". A converted limit X then becomes
                // "X Stacked".
                if (autoPolicy.StackedCoverage && uninsuredMotorist != "None" && autoPolicy.GarageState != "AL")
                    uninsuredMotorist += " Stacked";

                medicalPayment = GetMedicalPayments(autoPolicy.MedicalPayments);
                PIP = GetNewPIP(autoPolicy.WageLoss);
                PIPDeductible = GetNewPIPDeductible(autoPolicy.PIPDeductible);
                continuousInsurance = GetContinuousInsurance(autoPolicy.CurrentlyInsured);
                priorPolicyLimit = GetPriorPolicyLimits(autoPolicy.PriorLiabilityLimits);

                // Any PIP deductible text containing "Rel" selects "NIRR". Null, blank or any
                // other value selects "Named".
                if (!string.IsNullOrWhiteSpace(autoPolicy.PIPDeductible) && autoPolicy.PIPDeductible.Contains("Rel"))
                    PIPInsured = "NIRR";
                else
                    PIPInsured = "Named";

                // These converters read some of the same policy values used above, such as prior
                // liability limits and currently insured, but map them to different option sets.
                currentlyInsured = GetCurrentlyInsured(autoPolicy.CurrentlyInsured);
                yearsCoverage = GetYearsCoverage(autoPolicy.YearsContinuouslyInsured);
                priorLiability = GetPriorLiability(autoPolicy.PriorLiabilityLimits);
                residenceType = GetResidenceType(autoPolicy.ResidenceType);


                // The current carrier is converted twice because the older and newer sites offer
                // different carrier lists. Each site's converted value is kept separately so it
                // matches its own dropdown.
                oldCurrentCarrier = GetCurrentCarrierForOldSite(autoPolicy.CurrentCarrier);

                //The valid selections on the dropdown in the old carrier site don't exist as a valid list in the new site
                //so we have to clean it up if we're on that type of site (to avoid a crash)

                currentCarrier = GetCurrentCarrierForNewSite(autoPolicy.CurrentCarrier);
                // One converted value from the new-site list is replaced here with the longer
                // option text that the dropdown uses.
                if (currentCarrier == "INDIANA")
                {
                    currentCarrier = "Indiana Insurance";
                }
                // No check above can fail the translation, so the quote always goes ahead.
                return true;
            }

            /// <summary>
            /// Each scan clears pageFound, attaches to the portal window and, on the first run,
            /// settles what to do with an existing session. It then maps the visible page to a
            /// handler. Returning CreateSite, a page handler or null tells the polling loop what to
            /// run next.
            /// </summary>
            protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
            {
                pageFound = false;

                AttachToPage();
                // Only on the first scan, and only if a portal window is already attached. In
                // hands-free runs the old session is exited without asking. Otherwise the user
                // decides, and answering Yes keeps the session as it is.
                if (firstRun && browser.Exists)
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                        infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName, false);
                        // The exit link is clicked without waiting. Then an untitled dialog is
                        // dismissed, and the window is closed if it still exists.
                        browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait");
                        CF.WaitUsingTicks(1);
                        browser.CloseDialogNoTitle();
                        if (browser.Exists)
                            browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                        // The prompt is owned by a TopMost form so it appears above the browser
                        // window.
                        if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true },
                        "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine +
                        Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)",
                        CarrierName + " Already Open",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question)
                        == DialogResult.No)
                        {
                            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                            infoBox.Update(browser.SafehWnd(), "Clicked Save and Exit", LogFileName, false);
                            browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait");
                            CF.WaitUsingTicks(1);
                            browser.CloseDialogNoTitle();
                            if (browser.Exists)
                                browser.Close();
                        }

                    }
                }

                // With no window on the first scan, CreateSite is returned so a new session is
                // opened. firstRun is cleared, so any later scan that finds no window returns null
                // with pageFound false.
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
                    // Maximize and bring-to-front failures are ignored; the scan carries on
                    // regardless.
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

                    // This error-page check comes before any other page test, since none of the
                    // portal's elements exist on it.
                    if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                        return DNSErrorPage;
                    else
                    {                        
                            
                        // The dashboard is handled in place, not returned as a handler. Because of
                        // DashboardPageVisited it acts at most once, and the scan then keeps
                        // checking the same browser for other pages.
                        if (browser.ElementByTextExists("My Apps", "NoRegEx") || browser.TextBoxByIdExists("dashboard-search-input", "NoRegEx"))
                        {
                            DashboardPage();
                        }
                        
                        // The sign-in form, detected by an "auth-content" div, is checked before
                        // the home page links.
                        if (browser.DivByClassExists("auth-content", "UseRegEx"))
                            return LoginPage;
                        else if (browser.LinkByTextExists("Quote New Personal Auto") || browser.LinkByTextExists("Make a Payment") || browser.LinkByIdExists("hlPolicyChangeReport"))
                            return HomePage;
                        else
                        {
                            // "Not Found", a suspended-user URL or a browser error page is treated
                            // as a login authorization failure. The run records a zero quote with
                            // an explanation, signs out through the account menu and closes the
                            // browser.
                            if (browser.ElementByTextExists("Not Found") || browser.GETURL().ToLower().Contains("suspendeduser") || browser.ElementByTextExists("This page isn’t working","UseRegEx"))
                            {
                                result = "Not Authorized";
                                valid = false;
                                aqMessages += "BelmeRo was not able to access BW IA Producers portal due logins authorization issues.\r\n\r\n";

                                CreateZeroQuote("Not authorized to access BW IA Producers portal.", "", aqMessages);

                                infoBox.Update(browser.SafehWnd(), "Clicking Sign out", LogFileName, false);
                                browser.DivByTextClick("Bristol West IA", "NoRegEx", "Highlight");
                                browser.LinkByTextAndIndexClick("Sign out", 1, "NoRegEx", "Highlight");
                                CF.WaitUsingTicks(2);
                                browser.Close();

                            }

                            // Loop hang fix
                            AutomateChrome acBrowser = browser as AutomateChrome;
                            if (acBrowser != null)
                            {
                                // The handle count is read once, and each window is switched to in
                                // turn until one's URL contains "WebRater". If none matches, the
                                // driver is left on the last window.
                                var handles = acBrowser._driver.WindowHandles.Count;

                                for (int index = 0; index < handles; index++)
                                {
                                    acBrowser._driver.SwitchTo().Window(acBrowser._driver.WindowHandles[index]);
                                    var url = acBrowser._driver.Url.ToString();

                                    if (url.Contains("WebRater"))
                                        break;
                                }
                            }

                            // Outside GA agencies, the quoting site opens in a separate window, so
                            // the scan attaches to that window before matching pages.
                            if (!browser.GETURL().Contains("quotebristolwest.bwproducers.com") && agencyState != "GA")
                            {
                                browser.AttachToNewPage("quotebristolwest.bwproducers.com", 1, true, true);
                                browser.Maximize();
                            }
                            
                            // On the newer quoting site, pages are told apart by container classes
                            // checked in a fixed order, and the first match wins. Any other URL is
                            // treated as the older site inside frame "main", matched by control
                            // ids, with separate handlers for the AL layouts.
                            if (browser.GETURL().Contains("quotebristolwest.bwproducers.com"))
                            {
                                if (browser.DivByClassExists("applicant-content", "NoRegEx"))                                
                                        return this.NewApplicantPage;
                                else if (browser.DivByClassExists("bwr-driver-form", "NoRegEx"))                                
                                    return this.NewDriverPage;
                                else if (browser.DivByClassExists("violation-container", "NoRegEx"))                                
                                    return this.NewViolationsPage;
                                else if (DivByFormArrayNameExists("vehicles"))                                
                                    return this.NewVehiclesPage;
                                else if (browser.DivByClassExists("coverages-container"))                                
                                    return this.NewCoveragesPage;
                                else if (browser.DivByClassExists("bwr-policyinfo-form"))                                
                                    return this.NewPolicyInfoPage;
                                else if (browser.DivByClassExists("bwr-rates-form"))                                
                                    return this.NewRatePage;
                            }
                            else
                            {   
                                //attach to the frame so we have access to the elements on it
                                browser.FrameAttachByName("main");

                                //ApplicantPage
                                if (browser.SelectListByIdExists("ctl00_MainContent_ClientControl_ddlTerm", "NoRegEx") && !ApplicantPageVisited)
                                    return ApplicantPage;
                                else if (browser.TextBoxByIdExists("ctl00_cphBWIQuote_txtNIFirstName", "NoRegEx") && !ApplicantPageVisited)
                                    return ApplicantPageAL;

                                //DriverPage
                                else if (browser.SelectListByIdExists("MaritalStatus", "UseRegEx"))                                
                                    return DriverPage;
                                else if (browser.SelectListByIdExists("ctl00_cphBWIQuote_QSDrv1_cmbMaritalStatus", "NoRegEx"))                                
                                    return DriverPageAL;

                                //ViolationsPage
                                else if (browser.LinkByIdExists("ctl00_MainContent_rptrViolations_ctl00_ViolationControl_pBarViolations_i0_i0_grdViolation_ctl00_ctl03_ctl01_InitInsertButton"))                                
                                    return (ViolationsPage);

                                //VehiclePage - Driving History
                                else if (browser.LinkByIdExists("ctl00_MainContent_btnAddVehicle") || browser.ButtonByIdExists("ctl00_MainContent_btnAddVehicle", LogFileName) || browser.TextBoxByIdExists("VehicleControl_txtVIN", "UseRegEx"))                                
                                    return VehiclePage;
                                else if (browser.ButtonByIdExists("ctl00_cphBWIQuote_btnAddVehicle"))                                
                                    return VehiclePageAL;

                                //PolicyInfoPage
                                else if (browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_ddlBI", "NoRegEx") || browser.SelectListByIdExists("ctl00_MainContent_PolCovsControl_VehicleControl_ddlBI", "NoRegEx"))                                
                                    return PolicyInfoPage;
                                else if (browser.SelectListByIdExists("ctl00_cphBWIQuote_ddlPriorCarrier2", "NoRegEx"))                                
                                    return PolicyInfoPageAL;

                                //PremiumPage
                                else if (browser.SpanByIdExists("ctl00_MainContent_PremiumControl_lblTotalPremVal"))                                
                                    return PremiumPage;
                                else if (browser.SpanByIdExists("ctl00_cphBWIQuote_lblTotalPremium"))                                
                                    return PremiumPageAL;

                                //ReportsPage
                                else if (browser.ButtonByIdExists("ctl00_MainContent_btnOrderReport", "NoRegEx"))                                
                                    return ReportsPage;

                                    // Reached only on the older site, when no control id matched;
                                    // the check for a site error comes before the scan gives up.
                                    CheckForError();
                            }

                            // When a window exists but no handler matched, null is returned while
                            // pageFound is still true. This also covers the newer site when none
                            // of its container classes is present.
                            return null;
                        }
                    }
                }
            }

            /// <summary>
            /// Moves from the portal dashboard into the producers application by reading the link's
            /// href and navigating to it. It then handles "Not Found", sign-in redirects and load
            /// timeouts, and finally waits for the "Quoting" menu. Every path returns "", and
            /// policyId is used only to word a message. Most failures are swallowed by the outer
            /// catch.
            /// </summary>
            private string DashboardPage(string policyId = null)
            {                
                bool dashboardStatus = true;
                
                infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName, false);
                // The flag is set before any work, so a failure part-way through is not retried on
                // a later scan.
                if (!DashboardPageVisited)
                {
                    DashboardPageVisited = true;


                    // For any browser other than AutomateChrome nothing happens and nothing is
                    // logged. A log line is written only when the "BW IA Producers" span is
                    // absent.
                    if (browser is AutomateChrome)
                    {
                        if (browser.SpanByTextExists("BW IA Producers", "NoRegEx"))
                        {
                            AutomateChrome acBrowser = (browser as AutomateChrome);
                            infoBox.Update(browser.SafehWnd(), "Clicking BW IA Producers Button", LogFileName, false);

                            try
                            {
                                string linkUrl = "";
                                // The href is read from the anchor whose aria-label contains the
                                // label, and the page goes straight to it rather than clicking.
                                // The span is highlighted only so the user can see which control
                                // is meant.
                                IWebElement target = acBrowser.FindElementByXPath("//a[contains(@aria-label, \"BW IA Producers\")]");
                                linkUrl = target.GetAttribute("href");

                                acBrowser.HighlightElement(acBrowser.FindElementByXPath(XPathBuilder.Create("BW IA Producers", LogFileName, "span", "text()", 0 , false, false)));

                                browser.GoTo(linkUrl);

                                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                                // In a manual session the browser goes back and, if a policy was
                                // requested, the user is told to continue by hand. In a quoting
                                // run the failure becomes a zero quote. Unless hands-free, the run
                                // then waits for as long as the "Not Found" text stays on screen.
                                if (acBrowser.ElementByTextExists("Not Found"))
                                {
                                    if (openWebsite)
                                    {
                                        dashboardStatus = false;
                                        acBrowser.Back();

                                        if (!string.IsNullOrEmpty(policyId))
                                            infoBox.Update(browser.SafehWnd(), "Unable to search quote due to errors on the site, please continue manually", LogFileName, true);

                                        return "";
                                    }

                                    infoBox.Update(browser.SafehWnd(), "Page Not Found", LogFileName, false);
                                    result = "Page Not Found";
                                    valid = false;
                                    CreateZeroQuote("Carrier site returned Page Not Found, please try again");

                                    if (!handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Please close site to continue with next quote", LogFileName, false);
                                        while (acBrowser.ElementByTextExists("Not Found")) { CF.WaitUsingTicks(1); }
                                    }

                                    return "";
                                }

                                acBrowser = (browser as AutomateChrome);
                                // The URL is read again after navigating. If it has landed on the
                                // login host, the portal wants a fresh sign-in rather than showing
                                // the producers home.
                                linkUrl = acBrowser.GETURL();
                                WebDriverWait wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(10));

                                if (linkUrl.Contains("bwlogin.iaproducers.com"))
                                {
                                    if (dashboardStatus)
                                    {
                                        if (browser.ElementByTextExists("Username", "UseRegEx"))
                                        {
                                            FillLogin();
                                            acBrowser.WaitForComplete(10);
                                        }

                                        // Waits up to 10 seconds for the "Quoting" span. On
                                        // timeout, it looks for the same error signs used in
                                        // ScanForPage. If it finds one, it returns to the login
                                        // host, and in a quoting run also records a zero quote,
                                        // signs out and closes. If not, it waits 20 ticks and
                                        // checks once more.
                                        try
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                                            target = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("Quoting", LogFileName, "span", "text()", 0, false, false))));
                                        }
                                        catch (WebDriverTimeoutException)
                                        {
                                            acBrowser = (browser as AutomateChrome);
                                            linkUrl = acBrowser.GETURL().ToLower();

                                            if (acBrowser.ElementByTextExists("Not Found") || linkUrl.Contains("suspendeduser") || acBrowser.ElementByTextExists("This page isn’t working", "UseRegEx"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Returning to the Dashboard page...", LogFileName, false);

                                                dashboardStatus = false;
                                                browser.GoTo("https://bwlogin.iaproducers.com/");

                                                if (!openWebsite)
                                                {
                                                    result = "Not Authorized";
                                                    valid = false;
                                                    aqMessages += "BelmeRo was not able to access BW IA Producers portal due logins authorization issues.\r\n\r\n";

                                                    CreateZeroQuote("Not authorized to access BW IA Producers portal.", "", aqMessages);

                                                    infoBox.Update(browser.SafehWnd(), "Clicking Sign out", LogFileName, false);
                                                    browser.DivByTextClick("Bristol West IA", "NoRegEx", "Highlight");
                                                    browser.LinkByTextAndIndexClick("Sign out", 1, "NoRegEx", "Highlight");

                                                    CF.WaitUsingTicks(2);
                                                    browser.Close();
                                                }
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                                                CF.WaitUsingTicks(20);

                                                acBrowser = (browser as AutomateChrome);
                                                linkUrl = acBrowser.GETURL().ToLower();

                                                if (acBrowser.ElementByTextExists("Not Found") || linkUrl.Contains("suspendeduser") || acBrowser.ElementByTextExists("This page isn’t working", "UseRegEx"))
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "Returning to the Dashboard page...", LogFileName, false);

                                                    dashboardStatus = false;
                                                    browser.GoTo("https://bwlogin.iaproducers.com/");
                                                }
                                            }
                                        }
                                        
                                        
                                    }

                                    // After the login-host branch the method always returns, so
                                    // the attach and wait steps below run only when the portal did
                                    // not redirect to sign-in.
                                    return "";
                                }

                                // When the producers home opens as a separate page, the session
                                // attaches to it with a 20-unit timeout before waiting up to 20
                                // seconds for the "Quoting" menu. A timeout in that wait is
                                // swallowed by the catch below.
                                if (linkUrl.Contains("Producers/IAHome"))
                                    browser.AttachToNewPage("https://www.iaproducers.com/Producers/IAHome.aspx", 20, false, false);
                                wait = new WebDriverWait(acBrowser._driver, TimeSpan.FromSeconds(20));
                                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("Quoting", LogFileName, "span", "text()", 0, false, false))));
                            }
                            catch { }


                        }
                        else 
                            Logging.writeLog("Dashboard Page was not detected", LogFileName);
                    }
                }

                return "";
            }

            /// <summary>
            /// Tries URL fragments from the most specific to the most general and stops trying once
            /// a window is attached. The first attempt uses the configured timeout, and each
            /// fallback uses 1. Pauses of 2 ticks come before the second and third attempts, and
            /// the last tries the portal's bare domain.
            /// </summary>
            private void AttachToPage()
            {
                browser.AttachToPageByURL("iaproducers.com/WebRaterA3", AttachToPageTimeoutLength, true);
                if (!browser.Exists)
                {
                    CF.WaitUsingTicks(2);                    
                    browser.AttachToPageByURL("iaproducers.com/Producers", 1, true);
                }

                if (!browser.Exists)
                {
                    CF.WaitUsingTicks(2);
                    browser.AttachToPageByURL("iaproducers.com/WebRaterA", 1, true);
                }

                if (!browser.Exists)
                    browser.AttachToPageByURL("iaproducers.com", 1, true);
            }
        }
    }
