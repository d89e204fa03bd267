/*
 * Automates a flood-quote website in a browser window. ScanForPage looks for marker elements on
 * the current page and returns the handler for it: login, home, menu, the two start-quote steps,
 * coverages, elevation, premium, suspended quote or error. Each handler fills its page once,
 * guarded by a *Visited flag, then waits until the page changes or QRGlobals reports next-site or
 * cancel. The handlers depend on values that CarrierSpecificTranslator derives (control ids,
 * coverages, deductible, waiting period, loss answers), so it has to run before them. Premium and
 * QuoteSuspended turn the result into a quote record through FQ and CreateQuote. GetFloodDetails
 * copies zone and map data found on the coverages page back into the BelmeRo form.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Subclass of WebSiteFloodCarrier. Its private page handlers are handed to the caller as
    /// PageCallback results of ScanForPage. Only each handler's fill step sits behind a Visited
    /// flag; its waiting loop runs on every call. A handler returned again for the same page
    /// therefore waits again without refilling fields.
    /// </summary>
    class Site_ASI_Flood : WebSiteFloodCarrier
    {
        int managedCode = 0;
        /// <summary>
        /// Set the first time a window is found, so maximize and bring-to-front happen once per
        /// instance rather than on every scan.
        /// </summary>
        private bool siteMaxed = false;
        /// <summary>
        /// This and the following string fields are set by CarrierSpecificTranslator and read later
        /// by the page handlers. Several stay null when their condition is not met (phoneNumber,
        /// garageSqFt, grandfathering, priorFloodLoss, the mortgagee ids), and the handlers skip
        /// the matching field in that case.
        /// </summary>
        private string phoneNumber;
        private string emailAddress;
        private string usageType;
        private string foundation;
        private string structureType;
        private string floors;
        private string elevationCertControlId;
        private string garageControlId;
        private string garageSqFt;
        private string condoControlId;
        private string mobileControlId;
        private string waitingPeriod;
        private string mailingSameControlId;
        private string coapplicantControlId;
        private string replacementCost;
        private string buildingCoverage;
        private string theQuote;
        /// <summary>
        /// coverage and limit hold the label and amount of the premium-grid row being read; Premium
        /// resets them together with theQuote before parsing.
        /// </summary>
        private string coverage;
        private string limit;
        private string coverageA;
        private string coverageC;
        /// <summary>
        /// Values read back from the site. The site values override the locally derived deductible
        /// and zone in the quote record when they are present.
        /// </summary>
        private string siteFloodDeductible;
        private string pid;
        private string siteFloodZone;
        private string siteMapPanel;
        private string siteMapPanelSuffix;
        private string siteCommunityNumber;
        private string effectiveDate;
        private string floodDeductible;
        private string contentsCoverage;
        private string grandfathering;
        /// <summary>
        /// Starts empty so Premium can tell whether the message area supplied any text; if it stays
        /// empty, a default message is used instead.
        /// </summary>
        private string quoteText = "";
        private string mortgageeControlId;
        private string mortgageeRequiresInsuranceId;
        private string priorFloodLoss;

        /// <summary>
        /// Each flag marks that its handler already filled its page. ScanForPage also checks
        /// HomeVisited, so Home is no longer chosen once the Flood System cell has been clicked.
        /// </summary>
        private bool HomeVisited = false;
        private bool MenuVisited = false;
        private bool StartQuoteVisited = false;
        private bool CoveragesVisited = false;
        private bool ElevationVisited = false;
        private string constructionType;

        public override string CarrierName { get => "American Strategic"; }
        /// <summary>
        /// A new Guid is parsed from the same constant string on each access, so every call returns
        /// an equal value.
        /// </summary>
        public override Guid Carrier_Id { get => new Guid("a0febe6a-33b1-11ea-b9f6-000d3a7ae61a"); }

        public Site_ASI_Flood(FormBelmeRo belmeRo, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, F, HandsFree, BrowserType)
        {

        }

        /// <summary>
        /// Decides which handler the next step runs. It first attaches to the site's window, then
        /// tests page markers in a fixed order, and returns null when no window or no known page is
        /// found.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // Reset at the start of every scan, so it is false unless one of the branches below
            // sets it.
            pageFound = false;
            // Tries the more specific address first and falls back to the broader one only when no
            // page attached.
            browser.AttachToPageByURL("flood.americanstrategic.com", 1, true);
            if (!browser.Exists)
                browser.AttachToPageByURL("americanstrategic.com", 1, true);

            if (!browser.Exists)
            {
                // No window on the very first scan returns CreateSite so the site gets opened. On
                // later scans a missing window reports no page and returns null.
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
                    // Errors from the window-state calls are swallowed, so a failed maximize does
                    // not stop page detection.
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }
                pageFound = true;
                firstRun = false;
                // The halt panel is tested before every other marker, so a suspended quote is
                // handled even if other page markers are also present.
                if (browser.DivByIdExists("cphQuoteProcess_pnlHaltPolicy", "UseRegEx"))
                    return QuoteSuspended;

                // Order matters here. Login markers are checked first. Both start-quote pages
                // carry the transaction select list and differ only by the insured first-name box:
                // select present without the box gives StartQuotePage, select present with the box
                // gives StartQuote2. The coverages, elevation and premium markers are only reached
                // when neither start-quote test matched.
                if (browser.SpanByTextExists("Login") || browser.TextBoxByIdExists("username"))
                    return LoginPage;
                else if (browser.TableCellByTextExists("Flood System") && !HomeVisited)
                    return Home;
                else if (browser.LinkByIdExists("cphQuoteProcess_lnkMenuCreate1"))
                    return Menu;
                else if (browser.SelectListByIdExists("cphQuoteProcess_Form_PLMaster_TransactionDescr") && !browser.TextBoxByIdExists("cphQuoteProcess_Form_PLInsured_FirstName", "UseRegEx"))
                    return StartQuotePage;
                else if (browser.SelectListByIdExists("cphQuoteProcess_Form_PLMaster_TransactionDescr") && browser.TextBoxByIdExists("cphQuoteProcess_Form_PLInsured_FirstName", "UseRegEx"))
                    return StartQuote2;
                else if (browser.SelectListByIdExists("cphQuoteProcess_Form_PLProperty_BldgUseCode"))
                    return Coverages;
                else if (browser.DivByTextExists("Elevation |", "UseRegEx"))
                    return Elevation;
                else if (browser.TableByIdExists("cphQuoteProcess_dgPremiums"))
                    return Premium;
                else if (browser.DivByIdExists("cphQuoteProcess_pnlHaltPolicy", "UseRegEx"))
                    return QuoteSuspended;
                else if (browser.ElementByTextExists("Error 403 - Forbidden", "UseRegEx"))
                    return ErrorPage;
                else
                { return null; }
            }
        }

        /// <summary>
        /// Types the credentials into the login form. LoginPage calls it on its first visit and
        /// again after the user changes credentials. The first comparison with "NoPage" that
        /// matches ends the method and leaves the later steps undone.
        /// </summary>
        protected override void FillLogin()
        {
            //Home
            if (browser.SpanByTextExists("Login"))
            {
                if (browser.SpanByTextClick("Login") == "NoPage")
                    return;
                if (browser.LinkByTextClick("Agents", "UseRegEx") == "NoPage")
                    return;
            }

            //Login Page
            infoBox.Update(browser.SafehWnd(), "Setting UserName", LogFileName);
            if (browser.TextBoxByIdSetValue("username", CLI.Username, "Highlight", "DispatchChange") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password ", LogFileName);
            // Only this call passes the extra "Password" option, alongside Highlight and
            // DispatchChange.
            if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "Password", "DispatchChange") == "NoPage")
                return;

            infoBox.Update(browser.SafehWnd(), "Clicking Login Button ", LogFileName);
            if (browser.ButtonByIdClick("btnLogin", "Highlight") == "NoPage")
                return;
        }

        /// <summary>
        /// Opens an existing policy by id. It clicks into the flood system, re-attaches by URL,
        /// follows the lookup link, types the id and clicks the lookup button. Fixed tick waits
        /// separate the steps. The final click uses "NoWait" and its result is not checked.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (browser.TableCellByTextClick("Flood System", "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(2);
            browser.AttachToPageByURL("flood.americanstrategic.com", 1, true);
            CF.WaitUsingTicks(1);
            if (browser.LinkByTextClick("Look up a quote or policy") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PolicyID", PolicyID, "Highlight", "NoRegEx") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            browser.ButtonByIdClick("btnLookupMenu", "Highlight", "NoRegEx", "NoWait");
        }

        #region Quoting

        /// <summary>
        /// Both overrides have empty bodies, so nothing is read from the site at those points.
        /// </summary>
        protected override void GetDefaults()
        { }

        protected override void GetCurrentCoverages()
        { }

        /// <summary>
        /// Fills the login once, then stays in a waiting loop while the password box is still on
        /// screen. The loop ends when the box goes away or QRGlobals signals next-site or cancel.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Login page complete.", LogFileName);

            // Limits the interactive credential prompt to one per call. After the first failed
            // retry, later failures just keep the loop waiting for the user.
            bool loginRetry = false;

            while (browser.TextBoxByIdExists("password") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string loginError = "";
                // The error span is read by XPath only when the browser is an AutomateChrome. A
                // missing span throws, the exception is ignored and loginError stays empty. The
                // text search on the next line covers the remaining cases.
                if (browser is AutomateChrome chrome)
                    try { loginError = chrome.FindElementByXPath("//span[@class=\"errorTxt\"]").Text; } catch { }
                if (loginError.Contains("Login failed.") || browser.ElementByTextExists("Login failed.", "UseRegEx"))
                {
                    // In hands-free mode a failed login records a zero quote with an explanatory
                    // message, sets result and valid, and closes the browser. The loop condition
                    // is then checked again.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else if (!loginRetry)
                    {
                        // Interactive first failure: the user is told, the credential check is
                        // rerun for this carrier and the state, and the logins are reloaded. The
                        // form is retyped only if the username or password differs from the copy
                        // kept in origLogin. For example, if only the password was edited, changed
                        // is true and FillLogin retypes both fields.
                        loginRetry = true;
                        infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, stopUpdate: true);
                        CarrierLoginInfo origLogin = CLI;
                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                        GetQuotingLogins();
                        bool changed = false;
                        if (origLogin.Username != CLI.Username || origLogin.Password != CLI.Password)
                            changed = true;
                        if (changed)
                            FillLogin();
                        CF.WaitUsingTicks(1);
                        continue;
                    }
                }
            }
            // An expired-password form blocks the flow. The method waits until the confirm box
            // disappears after the user saves, or until next-site or cancel is signalled.
            if (browser.TextBoxByIdExists("MiddleContent_PasswordConfirm", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Password Expired. Update Password and click Save or close site to continue with next quote.", LogFileName, stopUpdate: true);
                while (!QRGlobals.CancelQuoting && !QRGlobals.NextSite && browser.TextBoxByIdExists("MiddleContent_PasswordConfirm", "NoRegEx"))
                    CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Derives the site's control ids and values from the client, home and flood records. It
        /// always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Appended to addDesc on every call, so the description carries this marker into the
            // quote.
            addDesc += "(Private Market Flood)";
            waitingPeriod = GetWaitingPeriod(flood.WaitingPeriod);
            // grandfathering is set only when the flood record is not grandfathered. Otherwise it
            // stays null and StartQuote2 leaves the grandfather select alone.
            if (!flood.Grandfathering) { grandfathering = "No grandfathering"; }
            // Client Info
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);
            // phoneNumber comes from the first of home, cell and alternate numbers that has at
            // least 10 digits, cut to its first 10. For example, an 11-digit value keeps its first
            // 10. If none qualifies, the field stays null and StartQuote2 skips the phone box.
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            //Property Details
            usageType = GetUsageType(ho.UsageType, ho.FormType);
            foundation = GetFoundation(ho.FoundationType);
            structureType = GetStructureType(ho.StructureType);
            floors = GetStories(ho.Stories);
            constructionType = GetConstructionType(ho.ConstructionType);
            // For these yes/no radio pairs, the id ending _0 is chosen when the condition holds
            // and the one ending _1 otherwise. The condo and mobile-home pairs below follow the
            // same rule.
            if (flood.HaveFloodElevationCert) elevationCertControlId = "cphQuoteProcess_Form_PLProperty_ElCertificate_0"; else elevationCertControlId = "cphQuoteProcess_Form_PLProperty_ElCertificate_1";
            // Defaults to the _1 garage answer. The loop switches to _0 for the first garage whose
            // type contains "Attached" or "Built" and keeps that garage's square feet for the
            // elevation page. Any later garages are ignored.
            garageControlId = "cphQuoteProcess_Form_PLProperty_AttachedGarage_1";
            foreach (Garages g in ho.GarageList)
            {
                if (!string.IsNullOrEmpty(g.Type) && (g.Type.Contains("Attached") || g.Type.Contains("Built")))
                {
                    garageControlId = "cphQuoteProcess_Form_PLProperty_AttachedGarage_0";
                    garageSqFt = g.SquareFeet;
                    break;
                }
            }
            if (ho.StructureType == "Condo")
                condoControlId = "cphQuoteProcess_Form_PLProperty_Condo_0";
            else condoControlId = "cphQuoteProcess_Form_PLProperty_Condo_1";
            if (ho.StructureType == "Mobile Home")
                mobileControlId = "cphQuoteProcess_Form_PLProperty_MobileHome_0";
            else mobileControlId = "cphQuoteProcess_Form_PLProperty_MobileHome_1";
            // Only "Yes" or "No" sets the mortgagee ids. Any other value leaves both null, and
            // StartQuote2 then skips both radios. Both branches pick the _1 answer for the
            // mandatory-purchase question.
            if (ho.Mortgage == "No")
            {
                mortgageeControlId = "cphQuoteProcess_Form_PLMaster_HasMortgage_1";
                mortgageeRequiresInsuranceId = "cphQuoteProcess_Form_PLMaster_IsMandatoryPurchase_1";
            }
            else if (ho.Mortgage == "Yes")
            {
                mortgageeControlId = "cphQuoteProcess_Form_PLMaster_HasMortgage_0";
                mortgageeRequiresInsuranceId = "cphQuoteProcess_Form_PLMaster_IsMandatoryPurchase_1";
            }
            // The mailing and property addresses are compared after ToUpper, so a difference only
            // in letter case still counts as the same address and selects _1.
            if (client.Address.ToUpper() == ho.Address.ToUpper())
                mailingSameControlId = "cphQuoteProcess_Form_PLMaster_HasNotMailAddress_1";
            else mailingSameControlId = "cphQuoteProcess_Form_PLMaster_HasNotMailAddress_0";
            // The _0 additional-insured answer needs both the first and the last co-applicant
            // name. One name alone gives _1.
            if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                coapplicantControlId = "cphQuoteProcess_Form_PLMaster_HasAddlIns_0";
            else coapplicantControlId = "cphQuoteProcess_Form_PLMaster_HasAddlIns_1";
            // Florida branch. Building coverage comes from the flood record, or from CoverageA
            // when that is blank or "0", and is capped at 250000 with a message. Contents comes
            // from the flood record or CoverageC and is capped at 100000 without a message.
            // Example: flood building 300000 becomes 250000; CoverageA 320000 is above 250000, so
            // replacementCost is 320000.
            if (ho.State == "FL")
            {
                buildingCoverage = CF.GetNumbersOnly(flood.BuildingCoverage);
                if (string.IsNullOrWhiteSpace(buildingCoverage) || buildingCoverage == "0")
                    buildingCoverage = CF.GetNumbersOnly(ho.CoverageA);
                if (CF.ConvertStringToInteger(buildingCoverage) > 250000)
                {
                    buildingCoverage = "250000";
                    fqMessages += "Quoted with $250,000 building coverage maximum." + Environment.NewLine;
                }
                contentsCoverage = CF.GetNumbersOnly(flood.ContentsCoverage);
                if (string.IsNullOrWhiteSpace(contentsCoverage) || contentsCoverage == "0")
                    contentsCoverage = CF.GetNumbersOnly(ho.CoverageC);
                if (CF.ConvertStringToInteger(contentsCoverage) > 100000)
                    contentsCoverage = "100000";
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA)) > 250000)
                    replacementCost = CF.GetNumbersOnly(ho.CoverageA);
                else replacementCost = CF.GetNumbersOnly(buildingCoverage);
                // Replacement cost is never left below building coverage. Example: CoverageA
                // 200000 and building 240000 first give replacementCost 240000 from the else
                // branch, and this check keeps it there.
                if (CF.ConvertStringToInteger(replacementCost) < CF.ConvertStringToInteger(CF.GetNumbersOnly(buildingCoverage)))
                    replacementCost = CF.GetNumbersOnly(buildingCoverage);
            }
            else
            {
                // Other states. buildingCoverage becomes the "building / contents" pair text from
                // GetBuildingCoverage, which Coverages matches against the combined coverage list,
                // and contentsCoverage is not assigned here. Replacement cost is CoverageA when
                // the flood building amount is above 250000, otherwise the flood building amount.
                buildingCoverage = GetBuildingCoverage(flood.BuildingCoverage, flood.ContentsCoverage);
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(flood.BuildingCoverage)) > 250000)
                    replacementCost = CF.GetNumbersOnly(ho.CoverageA);
                else replacementCost = CF.GetNumbersOnly(flood.BuildingCoverage);
            }
            floodDeductible = GetFloodDeductible(flood.FloodDeductible);
            // A building amount of exactly 250000 forces the deductible to 1250 and adds a
            // message. In Florida a 300000 request is capped to 250000 above, so it also ends up
            // with 1250 here.
            if (CF.ConvertStringToInteger(buildingCoverage) == 250000)
            {
                floodDeductible = "1250";
                fqMessages += "Quoted with $1,250 flood deductible maximum." + Environment.NewLine;
            }
            // priorFloodLoss becomes "No" when the record says "No", or when it is blank and the
            // claims lookup for this lead finds no flood loss. Any other value leaves it null, and
            // StartQuote2 then leaves the loss-history questions unanswered.
            if (flood.PriorFloodLoss == "No") { priorFloodLoss = "No"; }
            else if (string.IsNullOrWhiteSpace(flood.PriorFloodLoss))
            {
                if (!CF.PriorFloodLoss(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id)))
                {
                    priorFloodLoss = "No";
                }
            }
            return true;
        }

        /// <summary>
        /// Clicks the Flood System cell once and returns straight away without a waiting loop. The
        /// next scan then identifies whatever page loaded. Because HomeVisited is now true,
        /// ScanForPage will not route back here.
        /// </summary>
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!HomeVisited)
            {
                HomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Flood System", LogFileName);
                if (browser.TableCellByTextClick("Flood System", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(2);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Clicks the new-quote link once, then waits while that link is still on the page, so the
        /// next scan sees the page it leads to.
        /// </summary>
        private string Menu()
        {
            infoBox.Update(browser.SafehWnd(), "Menu Page", LogFileName);
            if (!MenuVisited)
            {
                MenuVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Start a New Quote", LogFileName);
                if (browser.LinkByIdClick("cphQuoteProcess_lnkMenuCreate1", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Menu Page Complete.", LogFileName);
            while (browser.LinkByIdExists("cphQuoteProcess_lnkMenuCreate1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// First part of the start-quote form: reads the effective date and sets the waiting
        /// period. StartQuoteVisited is assigned only in StartQuote2, so every return to this page
        /// repeats these two steps. The wait ends when the first-name box appears, when the
        /// transaction list goes away, or when the user moves on.
        /// </summary>
        private string StartQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName);
            if (!StartQuoteVisited)
            {
                // Read before the waiting-period change. StartQuote2 reads it again after setting
                // the period, and Premium uses the last non-empty value it finds.
                effectiveDate = browser.TextBoxByIdGetValue("cphQuoteProcess_Form_PLMaster_EffectiveDate");
                infoBox.Update(browser.SafehWnd(), "Setting Waiting Period", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLMaster_WaitingPeriod", waitingPeriod, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
            }
            
            infoBox.Update(browser.SafehWnd(), "Answer required fields and click next when complete", LogFileName, stopUpdate: true);
            while (browser.SelectListByIdExists("cphQuoteProcess_Form_PLMaster_TransactionDescr") && !browser.TextBoxByIdExists("cphQuoteProcess_Form_PLInsured_FirstName", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the full insured and property form once. Each step stops at the first "NoPage"
        /// result. Some answers are fixed: authorized representative no, 100 percent residential,
        /// no addition, newly mapped discount no, and federal land no when that radio exists.
        /// </summary>
        private string StartQuote2()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName);
            if (!StartQuoteVisited)
            {
                StartQuoteVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_FirstName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_LastName", client.NameLast, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // The company name is typed only for a non-"Individual" entity that actually has
                // an entity name.
                if (client.EntityType != "Individual" && !string.IsNullOrEmpty(client.EntityName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Company Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_CompanyName", client.EntityName, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Authorized Represenative to no", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLInsured_AuthorizedRep_1", "Highlight") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_PropAddr1", ho.Address, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_PropAddr2", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_PropCity", ho.City, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetByValue("cphQuoteProcess_Form_PLProperty_PropSt", ho.State.ToUpper(), "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_PropZip", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_HomePhone", phoneNumber, "Highlight", "NoRegEx", "PressTab", "Blur") == "NoPage")
                        return "NoPage";
                }
                // The agent email-verification box is checked only when an email address was
                // derived. With no email, both steps are skipped.
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_EmailAddress", emailAddress, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    if (browser.CheckBoxByIdCheck("cphQuoteProcess_Form_PLMaster_AgentVerifyEmail", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLInsured_InsuredDoB", client.DateOfBirth, "Highlight") == "NoPage")
                    return "NoPage";
                // The under-construction box is only ever checked, never cleared. A false flag
                // leaves the box in whatever state the page already has.
                if (ho.UnderConstruction)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Under Construction", LogFileName);
                    if (browser.CheckBoxByIdCheck("cphQuoteProcess_Form_PLProperty_InCourseofConstruction", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Constuction", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_DateofConstruction", CF.FormatDate(ho.YearBuilt), "Highlight", "NoRegEx", "PressTab", "Blur") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_OccupancyType", structureType, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Percent Residential", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLProperty_BuildingResidentalPercent", "100", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Residency / Usage Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_Residency", usageType, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_BuildingFoundation", foundation, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // The number of floors uses one of two layouts. A text box whose id matches
                // NumberOfFloors gets a number from GetStoriesNumber; otherwise the BuildingType
                // list gets a phrase from GetStories. Example: Stories "1.5" gives "2" in the box
                // or "Two Floors" in the list.
                if (browser.TextBoxByIdExists("NumberOfFloors", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName);
                    if (browser.TextBoxByIdSetValue("NumberOfFloors", GetStoriesNumber(ho.Stories), "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_BuildingType", floors, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate", LogFileName);
                if (browser.RadioButtonByIdClick(elevationCertControlId, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Attached Garage", LogFileName);
                if (browser.RadioButtonByIdClick(garageControlId, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // The condo and manufactured-home radios are clicked only when visible on the
                // page. The yes or no choice is already built into the stored control id.
                if (browser.RadioButtonByIdIsVisible(condoControlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condominium", LogFileName);
                    if (browser.RadioButtonByIdClick(condoControlId, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (browser.RadioButtonByIdIsVisible(mobileControlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Manufactured Home", LogFileName);
                    if (browser.RadioButtonByIdClick(mobileControlId, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLProperty_FederalLand_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building on Leased Federal Property", LogFileName);
                    if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_FederalLand_1", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Building Have Addition or Extension", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_HasAddition_1", "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // The waiting period is set again on this part of the form. After one tick the
                // effective date is read again, so it reflects the period just chosen.
                infoBox.Update(browser.SafehWnd(), "Setting Waiting Period", LogFileName);
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLMaster_WaitingPeriod", waitingPeriod, "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
                effectiveDate = browser.TextBoxByIdGetValue("cphQuoteProcess_Form_PLMaster_EffectiveDate");
                if (!string.IsNullOrWhiteSpace(mortgageeControlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a Mortgagee", LogFileName);
                    if (browser.RadioButtonByIdClick(mortgageeControlId, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Different", LogFileName);
                if (browser.RadioButtonByIdClick(mailingSameControlId, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrWhiteSpace(mortgageeRequiresInsuranceId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is Insurance Required by Mortgagee", LogFileName);
                    if (browser.RadioButtonByIdClick(mortgageeRequiresInsuranceId, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrWhiteSpace(grandfathering))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Grandfather Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_GrandfatherType", grandfathering, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting prior NFIP policy", LogFileName);
                // The prior-coverage question gets _0 only when flood.CarrierType is exactly
                // "NFIP". Any other carrier type, including blank, gets _1.
                if (flood.CarrierType == "NFIP")
                {
                    if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_PriorCoverageHadSameProperty_0", "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_PriorCoverageHadSameProperty_1", "Highlight") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Newly Mapped discount to no", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_PriorCoverageIsEligible_1", "Highlight") == "NoPage")
                    return "NoPage";
                // The five loss-history radios are answered _1 only when priorFloodLoss is "No",
                // and each one only if it exists on the page.
                if (priorFloodLoss == "No")
                {
                    if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLMaster_TwoLoss_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 2 or more loss payments, each more than $1000", LogFileName);
                        if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLMaster_TwoLoss_1", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLMaster_ThreeLoss_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 3 or more loss payments, regardless of the amount", LogFileName);
                        if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLMaster_ThreeLoss_1", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLMaster_TwoFederalRelief_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 2 Federal Disaster Relief Payments each of more than $1000", LogFileName);
                        if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLMaster_TwoFederalRelief_1", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLMaster_ThreeFederalRelief_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 3 Federal Disaster Relief Payments, Regardless of Amount", LogFileName);
                        if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLMaster_ThreeFederalRelief_1", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.RadioButtonByIdExists("cphQuoteProcess_Form_PLMaster_OneClaimOneFederalRelief_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 1 Flood Insurance Claim payment and 1 Flood Disaster Relief Payment including grants and loans, each more than $1000", LogFileName);
                        if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLMaster_OneClaimOneFederalRelief_1", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
            }
            // Waits while the last-name box is present, that is, until the user submits this part
            // of the form.
            infoBox.Update(browser.SafehWnd(), "Answer required fields and click next when complete", LogFileName, stopUpdate: true);
            while (browser.TextBoxByIdExists("cphQuoteProcess_Form_PLInsured_LastName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the coverages page once, then answers the conditional crawlspace questions on
        /// every visit, then waits until the usage list goes away.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!CoveragesVisited)
            {
                CoveragesVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);
                // Building use is always set to "Main Dwelling", whatever the home record says.
                if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLProperty_BldgUseCode", "Main Dwelling", "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "NoPage";
                if (browser.TextBoxByIdExists("TotalSquareFootage", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("TotalSquareFootage", ho.SquareFeet, "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("Property_ConstructionType", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("Property_ConstructionType", constructionType, "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Additional Insured", LogFileName);
                if (browser.RadioButtonByIdClick(coapplicantControlId, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";
                // Two layouts are handled. If the combined coverage list exists, it is set by
                // partial match on buildingCoverage; outside Florida that is the "building /
                // contents" pair text. Otherwise building and contents amounts and their
                // deductibles are typed into separate fields.
                if (browser.SelectListByIdExists("cphQuoteProcess_Form_PLMaster_PRPCoverageID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building / Contents / Premium", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("cphQuoteProcess_Form_PLMaster_PRPCoverageID", buildingCoverage, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLMaster_BldgCovTotal", CF.GetNumbersOnly(buildingCoverage), "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Building Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLMaster_BldgDed", floodDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLMaster_CntsCovTotal", contentsCoverage, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    // The contents deductible list is given 1000 where the building side got 1250.
                    // This changes floodDeductible itself, so Premium later falls back to 1000
                    // when the premium grid shows no building deductible.
                    if (floodDeductible == "1250")
                        floodDeductible = "1000";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("cphQuoteProcess_Form_PLMaster_CntsDed", floodDeductible, "Highlight", "NoRegEx", "Change") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLMaster_ReplacementCost", replacementCost, "Highlight", "NoRegEx") == "NoPage")
                    return "NoPage";

                // Zone and map data are read from the page after coverages are entered, and only
                // on the first visit.
                GetFloodDetails();
            }
            // These follow-up radios depend on earlier answers. They are outside the Visited
            // guard, so each scan of this page clicks whichever of them are now visible.
            if (browser.RadioButtonByIdIsVisible("cphQuoteProcess_Form_PLProperty_CrawlspaceComplianceCert_1"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Is there a letter from Community Official certifying compliance", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_CrawlspaceComplianceCert_1", "Highlight") == "NoPage")
                    return "NoPage";
            }
            if (browser.RadioButtonByIdIsVisible("cphQuoteProcess_Form_PLProperty_FloorBelowGrade_0"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Are all 4 sides below grade", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_FloorBelowGrade_0", "Highlight") == "NoPage")
                    return "NoPage";
            }
            if (browser.RadioButtonByIdIsVisible("cphQuoteProcess_Form_PLProperty_CrawlspDrainageQualified_0"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Is there adequate drainage to remove flood waters", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_CrawlspDrainageQualified_0", "Highlight") == "NoPage")
                    return "NoPage";
            }
            if (browser.RadioButtonByIdIsVisible("cphQuoteProcess_Form_PLProperty_CrawlspVelocityQualified_0"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Is the velocity of flood waters less than 5ft per second", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_CrawlspVelocityQualified_0", "Highlight") == "NoPage")
                    return "NoPage";
            }
            if (browser.RadioButtonByIdIsVisible("cphQuoteProcess_Form_PLProperty_ContainEquipment_1"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Does it contain machinery and/or equipment", LogFileName);
                if (browser.RadioButtonByIdClick("cphQuoteProcess_Form_PLProperty_ContainEquipment_1", "Highlight") == "NoPage")
                    return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Coverages Page Complete.  Verify Entries and Click Next", LogFileName, stopUpdate: true);
            // Waits while the building-use list is present, until the user clicks Next or moves
            // on.
            while (browser.SelectListByIdExists("cphQuoteProcess_Form_PLProperty_BldgUseCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Only the garage square feet are filled, once, when that box exists. garageSqFt is null
        /// when no attached or built-in garage was found. The user completes the rest of the page
        /// while the method waits.
        /// </summary>
        private string Elevation()
        {
            infoBox.Update(browser.SafehWnd(), "Elevation Page", LogFileName);
            if (!ElevationVisited)
            {
                ElevationVisited = true;
                if (browser.TextBoxByIdExists("cphQuoteProcess_Form_PLGarage_SquareFt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("cphQuoteProcess_Form_PLGarage_SquareFt", garageSqFt, "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Elevation Page Complete.  Fill required fields and Click Next", LogFileName, stopUpdate: true);
            while (browser.DivByTextExists("Elevation |", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Compares four values the site calculated (community number, map panel, suffix, zone)
        /// with the flood record and updates the BelmeRo form. Empty site values are ignored, and
        /// site values are trimmed. If the record's value is empty, the site value is copied in
        /// directly. If it differs, a topmost Yes/No dialog asks before copying. Example: record
        /// zone "AE", site zone "X" shows the dialog; "Yes" writes "X".
        /// </summary>
        private void GetFloodDetails()
        {
            siteCommunityNumber = browser.TextBoxByIdGetValue("cphQuoteProcess_Form_PLProperty_CommunityNum");
            siteMapPanel = browser.TextBoxByIdGetValue("cphQuoteProcess_Form_PLProperty_MapPanelNum");
            siteMapPanelSuffix = browser.TextBoxByIdGetValue("cphQuoteProcess_Form_PLProperty_MapPanelSuffix");
            siteFloodZone = browser.SelectListByIdGetSelection("cphQuoteProcess_Form_PLProperty_FloodZone");

            if (!string.IsNullOrEmpty(siteCommunityNumber))
            {
                siteCommunityNumber = siteCommunityNumber.Trim();
                // The record value is compared untrimmed against the trimmed site value, so
                // trailing spaces in the record are enough to trigger the dialog.
                if (string.IsNullOrEmpty(flood.CommunityNumber)) { belmeRo.txtCommunityNumber.Text = siteCommunityNumber; }
                else if (!string.IsNullOrEmpty(flood.CommunityNumber) && flood.CommunityNumber != siteCommunityNumber)
                {
                    DialogResult dialogResult = MessageBox.Show(new Form { TopMost = true }, "Community Number entered in BelmeRo (" + flood.CommunityNumber + ") is different than the Community Number calculated by ASI Flood (" + siteCommunityNumber + ").  Would you like to save the ASI Community Number in BelmeRo?", "Community Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes) { belmeRo.txtCommunityNumber.Text = siteCommunityNumber; }
                }
            }
            if (!string.IsNullOrEmpty(siteMapPanel))
            {
                siteMapPanel = siteMapPanel.Trim();
                if (string.IsNullOrEmpty(flood.MapPanel)) { belmeRo.txtMapPanel.Text = siteMapPanel; }
                else if (!string.IsNullOrEmpty(flood.MapPanel) && flood.MapPanel != siteMapPanel)
                {
                    DialogResult dialogResult = MessageBox.Show(new Form { TopMost = true }, "Map Panel entered in BelmeRo (" + flood.MapPanel + ") is different than the Map Panel calculated by ASI Flood (" + siteMapPanel + ").  Would you like to save the ASI Map Panel in BelmeRo?", "Map Panel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes) { belmeRo.txtMapPanel.Text = siteMapPanel; }
                }
            }
            if (!string.IsNullOrEmpty(siteMapPanelSuffix))
            {
                siteMapPanelSuffix = siteMapPanelSuffix.Trim();
                if (string.IsNullOrEmpty(flood.MapPanelSuffix)) { belmeRo.cboMapPanelSuffix.Text = siteMapPanelSuffix; }
                else if (!string.IsNullOrEmpty(flood.MapPanelSuffix) && flood.MapPanelSuffix != siteMapPanelSuffix)
                {
                    DialogResult dialogResult = MessageBox.Show(new Form { TopMost = true }, "Map Panel Suffix entered in BelmeRo (" + flood.MapPanelSuffix + ") is different than the Map Panel Suffix calculated by ASI Flood (" + siteMapPanelSuffix + ").  Would you like to save the ASI Map Panel Suffix in BelmeRo?", "Map Panel Suffix", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes) { belmeRo.cboMapPanelSuffix.Text = siteMapPanelSuffix; }
                }
            }
            if (!string.IsNullOrEmpty(siteFloodZone))
            {
                siteFloodZone = siteFloodZone.Trim();
                // The flood zone is written to both zone combo boxes, both when it is filled
                // automatically and after a "Yes".
                if (string.IsNullOrEmpty(flood.FloodZone)) { belmeRo.cboFloodZoneFlood.Text = siteFloodZone; belmeRo.cboFloodZone.Text = siteFloodZone; }
                else if (!string.IsNullOrEmpty(flood.FloodZone) && flood.FloodZone != siteFloodZone)
                {
                    DialogResult dialogResult = MessageBox.Show(new Form { TopMost = true }, "Flood Zone entered in BelmeRo (" + flood.FloodZone + ") is different than the Flood Zone calculated by ASI Flood (" + siteFloodZone + ").  Would you like to save the ASI Flood Zone in BelmeRo?", "Flood Zone", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes) { belmeRo.cboFloodZoneFlood.Text = siteFloodZone; belmeRo.cboFloodZone.Text = siteFloodZone; }
                }
            }
        }

        /// <summary>
        /// Reads the premium grid and builds the quote record. If no premium is found, it builds a
        /// zero-premium record from the page's message or error text instead. In both cases it then
        /// waits while the grid stays on screen.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // Cleared first, so values left from an earlier visit cannot leak into this result.
            theQuote = ""; coverage = ""; limit = "";
            try
            {
                if (browser is AutomateChrome dr)
                {
                    // Grid rows are read from index 1, which skips the first row. Column 1 is the
                    // label and column 2 the amount: "Building" maps to coverageA, "Deductible -
                    // Building" to siteFloodDeductible, "Contents" to coverageC. The footer row
                    // with class dgFooter supplies the premium from column 3. An exception on one
                    // row is swallowed and the loop moves to the next.
                    ReadOnlyCollection<IWebElement> af = dr.FindElementsById("table", "cphQuoteProcess_dgPremiums");
                    if (af.Count > 0)
                    {
                        IWebElement table = af[0];
                        ReadOnlyCollection<IWebElement> trs = table.FindElements(By.XPath(".//tr"));
                        for (int ir = 1; ir <= trs.Count; ir++)
                        {
                            try
                            {
                                ReadOnlyCollection<IWebElement> tds = trs[ir].FindElements(By.XPath(".//td"));
                                if (tds.Count >= 3)
                                {
                                    coverage = tds[1].Text.Trim();
                                    limit = tds[2].Text.Trim();
                                    if (coverage == "Building")
                                        coverageA = CF.GetNumbersOnly(limit);
                                    else if (coverage == "Deductible - Building")
                                        siteFloodDeductible = CF.GetNumbersOnly(limit);
                                    else if (coverage == "Contents")
                                        coverageC = CF.GetNumbersOnly(limit);
                                    else if (trs[ir].GetAttribute("class") == "dgFooter") { theQuote = tds[3].Text.Trim(); }
                                }
                            }
                            catch { }
                        }
                    }
                    // The policy or quote id is taken from the text of the header link, when that
                    // link exists.
                    ReadOnlyCollection<IWebElement> psAnchors = dr.FindElementsById("a", "cphHeader_ucDataHeader_btnPolicyID");
                    if (psAnchors.Count > 0)
                    {
                        pid = psAnchors[0].Text;
                    }
                }

            }
            catch { }
            // A premium counts only when it is non-empty and not "$0.00". Example: "$1,234.00" has
            // ".00" removed, giving "$1,234", before it is passed to CF.GetNumbersAndDecimalOnly.
            // The effective date, deductible and zone each fall back to local values when the site
            // gave none.
            if (!string.IsNullOrEmpty(theQuote) && theQuote != "$0.00")
            {
                FQ.PolicyId = pid;
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote.Replace(".00", ""));
                FQ.CoverageA = coverageA;
                FQ.CoverageC = coverageC;
                if (!string.IsNullOrEmpty(effectiveDate))
                    FQ.EffectiveDate = effectiveDate;
                else FQ.EffectiveDate = ho.PolicyEffectiveDate;
                if (!string.IsNullOrEmpty(siteFloodDeductible))
                    FQ.FloodDeductible = siteFloodDeductible;
                else FQ.FloodDeductible = floodDeductible;
                if (!string.IsNullOrEmpty(siteFloodZone))
                    FQ.FloodZone = siteFloodZone;
                else FQ.FloodZone = flood.FloodZone;
                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, stopUpdate: true);
                CreateQuote();
            }
            else
            {
                // No usable premium. When the message image exists, the text is taken from the
                // second sibling after the image's parent. A submit-for-rate message is replaced
                // with a fixed instruction; any other text is used as it stands.
                if (browser.ImageByIdExists("cphHeader_ucMessage_Image1"))
                {
                    try
                    {
                        if (browser is AutomateChrome dr)
                        {
                            IWebElement iw = dr.FindElementById("img", "cphHeader_ucMessage_Image1");
                            IWebElement ew = dr.NextSibling(dr.Parent(iw, 1), 2);
                            string rt = ew.Text;
                            if (!string.IsNullOrEmpty(rt))
                            {
                                if (rt.Contains("THIS IS A SUBMIT FOR RATE QUOTE"))
                                    quoteText = "THIS IS A SUBMIT FOR RATE QUOTE.  Please email the elevation certificate and clear photos to SubmitForRate@e-ins.net";
                                else quoteText = rt;
                            }
                        }
                    }
                    catch { }
                }
                else if (browser.DivByClassExists("error", "NoRegEx"))
                {
                    string te = browser.DivByClassGetText("error", "UseRegEx");
                    infoBox.Update(browser.SafehWnd(), "There are errors on the page.", LogFileName);
                    // The traffic case gets a fixed explanatory message. Any other error text is
                    // used for the zero quote and also stored in result.
                    if (te.Contains("high volume of traffic"))
                    { CreateZeroQuote("FEMA's rating engine is experiencing a high volume of traffic and is currently unavailable. Please contact Flood Customer Service for additional questions at 866-511-0793."); }
                    else
                    { CreateZeroQuote(te); result = te; }
                    valid = false;
                    infoBox.Update(browser.SafehWnd(), "LOGOUT and Close ASI Flood site", LogFileName, stopUpdate: true);

                    while (browser.TableByIdExists("cphQuoteProcess_dgPremiums") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);

                    return "";
                }
                // Falls back to a generic message, which is appended to addDesc. The record then
                // gets premium "0", empty coverages and deductible, and the same effective-date
                // fallback as the success branch.
                if (string.IsNullOrEmpty(quoteText)) quoteText = "Unable to determine Premium.  Check entries.";
                addDesc += quoteText;
                FQ.PolicyId = "";
                FQ.PremiumText = "0";
                FQ.CoverageA = "";
                FQ.CoverageC = "";
                if (!string.IsNullOrEmpty(effectiveDate))
                    FQ.EffectiveDate = effectiveDate;
                else FQ.EffectiveDate = ho.PolicyEffectiveDate;
                FQ.FloodDeductible = "";
                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, stopUpdate: true);
                CreateQuote();
            }
            // Waits while the premium grid stays on screen, until the user logs out, closes the
            // site or moves on.
            infoBox.Update(browser.SafehWnd(), "LOGOUT and Close ASI Flood site", LogFileName, stopUpdate: true);

            while (browser.TableByIdExists("cphQuoteProcess_dgPremiums") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Builds a zero-premium record from the halt message. The policy id and description come
        /// from the quoted parts of that message, with the alert title and subtitle as a fallback
        /// description.
        /// </summary>
        private string QuoteSuspended()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Suspended Page", LogFileName);
            string susText = browser.SpanByIdGetText("cphQuoteProcess_lblHaltMessage");
            pid = "";
            if (!string.IsNullOrEmpty(susText))
            {
                // Line breaks are removed and the text is split on double quotes, so odd-numbered
                // pieces are the quoted parts. Example: Quote "123" halted "needs review" gives
                // pieces "Quote ", "123", " halted ", "needs review". pid becomes "Q123", and
                // addDesc becomes the four pieces joined without their quotes.
                string[] sus = susText.Replace("\r\n","").Split('"');
                if (sus.Length >= 2)
                {
                    string pidtest = CF.GetNumbersOnly(sus[1]);
                    // If the digits from the first quoted part come out as "0", pid is left empty.
                    if (pidtest != "0") pid = "Q" + pidtest;
                    if (sus.Length >= 4)
                        addDesc = sus[0] + sus[1] + sus[2] + sus[3];
                }
            }
            // The alert title and subtitle are used only when addDesc is still empty at this
            // point.
            if (string.IsNullOrEmpty(addDesc))
            {
                string alertTitle = browser.DivByClassGetText("alertTitle");
                string alertSubTitle = browser.DivByClassGetText("alertSubtitle");
                addDesc = alertTitle + ": " + alertSubTitle;
            }

            FQ.PolicyId = pid;
            FQ.PremiumText = "0";
            infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, stopUpdate: true);
            CreateQuote();
            infoBox.Update(browser.SafehWnd(), "Close ASI Flood site", LogFileName, stopUpdate: true);

            // Waits while the halt panel is shown, until the user closes the site or moves on.
            while (browser.DivByIdExists("cphQuoteProcess_pnlHaltPolicy", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            return "";
        }
        /// <summary>
        /// Only tells the user to restart and waits while the 403 text is present. It records
        /// nothing.
        /// </summary>
        private string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Issue with site, try restarting the quote", LogFileName, stopUpdate: true);
            while (browser.ElementByTextExists("Error 403 - Forbidden", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Rounds a building amount down to the site's fixed building/contents pairs and returns
        /// "building / contents". Example: 180000 gives "150000 / 60000". Below 20000 the building
        /// part is "0" and the contents amount is rounded up to the next tier instead. Example:
        /// building 0 with contents 35000 gives "0 / 40000".
        /// </summary>
        private string GetBuildingCoverage(string buildingCoverage, string contentsCoverage)
        {
            int bldgCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(buildingCoverage));
            int contCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(contentsCoverage));

            string bc;
            string cc;
            if (bldgCoverage >= 250000)
            {
                bc = "250000";
                cc = "100000";
            }
            else if (bldgCoverage >= 200000)
            {
                bc = "200000";
                cc = "80000";
            }
            else if (bldgCoverage >= 150000)
            {
                bc = "150000";
                cc = "60000";
            }
            else if (bldgCoverage >= 125000)
            {
                bc = "125000";
                cc = "50000";
            }
            else if (bldgCoverage >= 100000)
            {
                bc = "100000";
                cc = "40000";
            }
            else if (bldgCoverage >= 75000)
            {
                bc = "75000";
                cc = "30000";
            }
            else if (bldgCoverage >= 50000)
            {
                bc = "50000";
                cc = "20000";
            }
            else if (bldgCoverage >= 30000)
            {
                bc = "30000";
                cc = "12000";
            }
            else if (bldgCoverage >= 20000)
            {
                bc = "20000";
                cc = "8000";
            }
            else
            {
                // A contents amount above 80000 goes to 100000. A zero or missing contents amount
                // gets the lowest tier, 8000.
                bc = "0";
                if (contCoverage <= 8000) cc = "8000";
                else if (contCoverage <= 12000) cc = "12000";
                else if (contCoverage <= 20000) cc = "20000";
                else if (contCoverage <= 30000) cc = "30000";
                else if (contCoverage <= 40000) cc = "40000";
                else if (contCoverage <= 50000) cc = "50000";
                else if (contCoverage <= 60000) cc = "60000";
                else if (contCoverage <= 80000) cc = "80000";
                else cc = "100000";
            }
            return bc + " / " + cc;
        }

        /// <summary>
        /// Maps the form's waiting-period labels to the site's option text. Note the case change
        /// from "wait" to "Wait" for the standard option. Unknown or empty input gives the standard
        /// 30-day option.
        /// </summary>
        private string GetWaitingPeriod(string Submitted)
        {
            switch (Submitted)
            {
                case "Standard 30 Day wait":
                    return "Standard 30 Day Wait";

                case "Loan Closing - No Wait":
                    return "Loan Closing - No Wait";

                case "Map Revision":
                    return "Map Revision - 1 Day";

                case "Rollover/Transfer":
                    return "Rollover/Transfer";

                default:
                    return "Standard 30 Day Wait";
            }
        }

        /// <summary>
        /// Rounds an amount up to the next building tier and returns it with a trailing " /".
        /// Example: 60000 gives "75000 /", and anything above 200000 gives "250000 /".
        /// </summary>
        private string GetCoverageAmount(string Coverage)
        {
            int amt = CF.ConvertStringToInteger(Coverage);
            if (amt <= 20000) return "20000 /";
            else if (amt <= 30000) return "30000 /";
            else if (amt <= 50000) return "50000 /";
            else if (amt <= 75000) return "75000 /";
            else if (amt <= 100000) return "100000 /";
            else if (amt <= 125000) return "125000 /";
            else if (amt <= 150000) return "150000 /";
            else if (amt <= 200000) return "200000 /";
            else return "250000 /";
        }

        /// <summary>
        /// Maps the story count to the site's floor phrases. Half stories round up, so "1.5" gives
        /// "Two Floors". Bi-level and tri-level both map to "Split-Level", and unknown values give
        /// "One Floor".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "One Floor";
                case "1.5":
                case "2":
                    return "Two Floors";
                case "2.5":
                case "3":
                    return "Three Floors";
                case "4":
                    return "Four or More Floors";
                case "Bi-Level":
                    return "Split-Level";
                case "Tri-Level":
                    return "Split-Level";
                default:
                    return "One Floor";
            }
        }
        /// <summary>
        /// Only "Masonry" and "Frame" pass through unchanged. Mixed construction maps to "Other",
        /// and anything else defaults to "Frame". Coverages applies the result by partial match.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    return "Masonry";

                case "Frame":
                    return "Frame";

                case "Mixed Masonry-Frame":
                    return "Other";

                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// Same rounding as GetStories, but as a number for the floor text box. Bi-level gives 2
        /// and tri-level gives 3. Unlisted values are passed to CF.GetNumbersOnly as they are.
        /// </summary>
        private string GetStoriesNumber(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                case "2":
                    return "2";
                case "2.5":
                case "3":
                    return "3";
                case "4":
                    return "4";
                case "Bi-Level":
                    return "2";
                case "Tri-Level":
                    return "3";
                default:
                    return CF.GetNumbersOnly(Submitted);
            }
        }

        /// <summary>
        /// Townhouses and rowhouses map to the other-residential option, duplex and triplex to the
        /// 2-4 family option, and condo and mobile home to their own options. Everything else,
        /// including blank, maps to single family.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Other Residential (Non-Condo)";

                case "Duplex":
                case "Triplex":
                    return "2-4 Family (Non-Condo)";

                case "Condo":
                    return "Residential Condominium Building";

                case "Mobile Home":
                    return "Residential Manufactured/Mobile Home";

                default:
                    return "Single Family Home";
            }
        }

        /// <summary>
        /// Maps the home record's foundation to the site's foundation option. All three crawl-space
        /// percentages map to the same option. Unknown values get the slab option.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Built on Slab at Ground Level";

                case "Open Foundation":
                    return "";

                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Subgrade Crawlspace";

                case "Piers (elevated)":
                    return "Elevated - With Enclosure";

                case "Basement":
                    return "Finished Basement";

                default:
                    return "Built on Slab at Ground Level";
            }
        }

        /// <summary>
        /// Maps occupancy to the residency option. Secondary and seasonal both give the seasonal
        /// owner option. A rental on an HO-4 form becomes a tenant option; any other rental gives
        /// "Rental".
        /// </summary>
        private string GetUsageType(string Submitted, string FormType)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Owner Occupied (Primary)";

                case "Secondary":
                    return "Owner Occupied (Seasonal)";

                case "Seasonal":
                    return "Owner Occupied (Seasonal)";

                case "Rental":
                    if (FormType.Contains("HO-4"))
                    {
                        // The tenant is primary when months occupied is the phrase "9 months or
                        // more", or a value shorter than 3 characters that is at least 9, such as
                        // "10". Example: "6" gives seasonal, and so does "12 months", because it
                        // fails the length test.
                        if (ho.MonthsOwnerOccupied == "9 months or more")
                        {
                            return "Tenant (Primary)";
                        }
                        else if (ho.MonthsOwnerOccupied.Length < 3 && (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9))
                        {
                            return "Tenant (Primary)";
                        }
                        else
                        {
                            return "Tenant (Seasonal)";
                        }
                    }
                    return "Rental";

                default:
                    return "Owner Occupied (Primary)";
            }
        }

        /// <summary>
        /// Rounds the requested deductible to the site's options. $500 and $1,000 give 1000, $1,250
        /// gives 1250, $1,500 and $2,000 give 2000, and $2,500 up to $5,000 give 5000. Any unlisted
        /// or blank value gives 2500.
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return "1000";

                case "$1,000":
                    return "1000";

                case "$1,250":
                    return "1250";

                case "$1,500":
                    return "2000";

                case "$2,000":
                    return "2000";

                case "$2,500":
                    return "5000";

                case "$3,000":
                    return "5000";

                case "$3,500":
                    return "5000";

                case "$4,000":
                    return "5000";

                case "$4,500":
                    return "5000";

                case "$5,000":
                    return "5000";

                default:
                    return "2500";
            }
        }
        #endregion Quoting
    }
}
