/*
 * Drives one carrier's web portal through a homeowners-style quote. CarrierSpecificTranslator
 * first turns the client and home data into the portal's option wording and stores it in the
 * fields below. The page methods read those fields, so the translator has to run before any of
 * them. ScanForPage attaches to the browser, works out which page is showing from its headers or
 * controls, and returns the matching handler. Each handler fills its page only on the first visit,
 * guarded by a visited flag. It then clicks Next in hands-free mode, or asks the user to do so,
 * and waits until the page's marker disappears or quoting is cancelled or skipped. Shared helpers
 * find inputs by their label text through XPath and briefly give an element the id "setValue" so
 * the id-based browser calls can reach it; PremiumPage finally reads the premium back and saves
 * the quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using CyviRix.EllaNia;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Subclass of WebSitePropertyCarrier that supplies this carrier's login, translation and page
    /// handlers. The handlers pass nothing to each other directly; they share state only through
    /// the fields declared here.
    /// </summary>
    class Site_TexasFairPlan_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// One flag per page handler. A handler fills its fields only while its flag is false and
        /// sets it at once. When ScanForPage detects the same page again, for example while it is
        /// still loading or after the user navigates back, the handler goes straight to the Next or
        /// wait step and does not overwrite what is already entered.
        /// </summary>
        private bool homePageVisited;
        private bool searchPageVisited;
        private bool qualificationsPageVisited;
        private bool newAccountPageVisited;
        private bool existingAccountPageVisited;
        private bool quotePageVisited;
        private bool policyDetailsPageVisited;
        private bool propertyDetailsPageVisited;
        private bool constructionPageVisited;
        private bool discountSurchargePageVisited;
        /// <summary>
        /// Set the first time ScanForPage finds a live browser, so maximizing and bringing the
        /// window to front happen once per run, not on every scan.
        /// </summary>
        private bool siteMaxed;

        /// <summary>
        /// Filled by NewAccountPage from CF.GetValidEMail in CarrierSpecificTranslator and typed
        /// into the Email Address box unchanged.
        /// </summary>
        private string emailAddress;
        /// <summary>
        /// Producer option text. GetDefaults loads it from a saved default; when it is still blank
        /// on NewAccountPage it is chosen from the portal's list and may be saved as a new default.
        /// </summary>
        private string producer;
        /// <summary>
        /// Effective date string used on the Policy Details and Existing Account pages, and the
        /// basis for occupiedWithin60Days and the tenant Year Occupied value.
        /// </summary>
        private string policyEffectiveDate;
        /// <summary>
        /// One of "Homeowners", "Tenant", "Condominium" or "Dwelling/Fire" as returned by
        /// GetFormType. Almost every page branches on it, and it is also picked as the Policy Type
        /// option and used to find the quote heading on PremiumPage.
        /// </summary>
        private string formType;
        /// <summary>
        /// The fields from here down hold "Yes"/"No" answers or the carrier's option text, computed
        /// once by CarrierSpecificTranslator so each page can pass them straight to the radio,
        /// select and text helpers.
        /// </summary>
        private string businessOrDaycare;
        private string vacantOrUnoccupied;
        private string newPurchase;
        private string occupiedWithin60Days;
        private string moreThan2Families;
        private string isMobileHome;
        private string isMobileHomeTiedDown;
        private string pool;
        private string poolFenced;
        private string trampolineOrRamp;
        private string residenceType;
        private string usageType;
        private string occupancy;
        private string abandonedCars;
        private string forSale;
        private string renovationOrConstruction;
        private string fireplace;
        private string woodStove;
        private string exoticPets;
        private string dwellingCondition;
        private string constructionType;
        private string stories;
        private string garage;
        private string foundationType;
        private string roofType;
        private string plumbing;
        private string primaryHeating;
        private string wiring;
        private string electricalSystem;
        private string numberOfAmps;
        /// <summary>
        /// Always one of "50%", "60%" or "75%", because GetCoverageCPct only returns those.
        /// </summary>
        private string coverageCPercent;
        private string coverageE;
        private string aopDeductible;

        /// <summary>
        /// Mobile home details, loaded in CarrierSpecificTranslator only when the form type
        /// mentions a mobile home and otherwise left null. ConstructionPage reads its Length,
        /// Width, Make, Model and SerialNumber only when constructionType is "Mobile Home", which
        /// GetConstruction returns only in that same case.
        /// </summary>
        private MobileHome mh;

        public override string CarrierName => "Texas Fair Plan";
        /// <summary>
        /// Fixed identifier written into the Carrier_Id of each CarrierDefault saved from
        /// ConstructionPage and NewAccountPage.
        /// </summary>
        public override Guid Carrier_Id => new Guid("b02b56d1-9394-4a65-addd-58df3e6c3179");

        /// <summary>
        /// All construction work is done by the base class; this class keeps no state of its own
        /// beyond the fields above, which start as false or null.
        /// </summary>
        public Site_TexasFairPlan_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Opens a saved quote. It polls for the "Open Quotes" div until it appears or
        /// CF.ElapsedTime passes 30. Whether it appeared or not, it then clicks that div, waits,
        /// and clicks the link whose text equals PolicyID.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            DateTime Start = DateTime.Now;
            while (!browser.DivByTextExists("Open Quotes") && CF.ElapsedTime(Start) < 30)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Open Quotes", LogFileName);
            browser.DivByTextClick("Open Quotes", "Highlight");
            CF.WaitUsingTicks(5);
            infoBox.Update(browser.SafehWnd(), "Clicked Policy " + PolicyID, LogFileName);
            browser.LinkByTextAndIndexClick(PolicyID, 1, "Highlight");
        }

        /// <summary>
        /// Loads the two values this carrier lets the user save as defaults. When no matching
        /// CarrierDefault exists, the null-conditional leaves the field null, and NewAccountPage
        /// and ConstructionPage then ask the user or assume a value.
        /// </summary>
        protected override void GetDefaults()
        {
            producer = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TexasFairPlanProducer")?.DefaultValue;
            dwellingCondition = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TexasFairPlanDwellingCondition")?.DefaultValue;
        }

        /// <summary>
        /// Translates the client and home records into this carrier's answers and stores them in
        /// fields for the page handlers. It never stops the quote; it always returns true. Where it
        /// replaces or assumes a value, it appends a sentence to pqMessages so the assumption is
        /// reported with the quote.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The effective date is capped at 30 days ahead. A requested date that
            // CF.GetDaysDifferenceFromDate puts 45 days out is replaced with today plus 30 in
            // MM/dd/yyyy form, and a note is added.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
            {
                policyEffectiveDate = DateTime.Now.AddDays(30).ToString("MM/dd/yyyy");
                pqMessages += "Effective Date changed to " + policyEffectiveDate + " because effective date cannot be more than 30 days from today.\r\n";
            }
            formType = GetFormType(ho.FormType);
            // Any non-blank BusinessOnPremises value other than "No" counts as business use. "Home
            // Office" gives "Yes", while blank or "No" gives "No".
            businessOrDaycare = ((!string.IsNullOrWhiteSpace(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No") ? "Yes" : "No");
            vacantOrUnoccupied = ho.UsageType == "Vacant" ? "Yes" : "No";
            newPurchase = ho.NewPurchase == "Yes" ? "Yes" : "No";
            // Derived only from how far off the (possibly capped) effective date is. At 60 days or
            // less it is "Yes". QualificationsPage uses it only for a vacant new purchase.
            occupiedWithin60Days = CF.GetDaysDifferenceFromDate(policyEffectiveDate) <= 60 ? "Yes" : "No";
            // "Yes" when the family count is above 2 or when roommates or boarders are flagged.
            // Families "3" gives "Yes", and Families "2" without boarders gives "No".
            moreThan2Families = ((CF.ConvertStringToInteger(ho.Families) > 2 || ho.underwriting.RoommatesBoarders) ? "Yes" : "No");
            // Detected from the form type text, so "MHO: Mobile Home Owners Policy" and "MDP:
            // Mobile Home Dwelling Fire/Renters" both count as mobile homes even though
            // GetFormType sorts them into different types.
            isMobileHome = ho.FormType.Contains("Mobile Home") ? "Yes" : "No";
            if (isMobileHome == "Yes")
            {
                // Looked up by the globally current agency and client. If it returns null,
                // isMobileHomeTiedDown stays null and the tie-down radio later receives null,
                // which SetRadioButtonValueByLabelText treats as anything other than "Yes".
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                if (mh != null)
                {
                    isMobileHomeTiedDown = mh.TieDownCompliant ? "Yes" : "No";
                }
            }
            // A pool counts when the Pool field holds anything other than blank or "None". The
            // fence answer is taken separately from the PoolFence flag whether or not a pool
            // exists.
            pool = !string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" ? "Yes" : "No";
            poolFenced = ho.PoolFence ? "Yes" : "No";
            trampolineOrRamp = (ho.underwriting.Trampoline || ho.underwriting.SkateboardRamp) ? "Yes" : "No";
            // Tenants are described by building style through GetStructureType. Other forms use
            // the family count, so Families "2" becomes "2 Family Residence" and "1" or a blank
            // becomes "1 Family Residence".
            if (formType == "Tenant")
            {
                residenceType = GetStructureType(ho.StructureType);
            }
            else
            {
                residenceType = CF.ConvertStringToInteger(ho.Families) > 1 ? "2 Family Residence" : "1 Family Residence";
            }
            // GetUsageType maps "Rental" and unknown values to "Primary", so those become "Owner
            // Occupied". Only "Secondary" and "Seasonal" yield "Non-owner Occupancy".
            usageType = GetUsageType(ho.UsageType);
            occupancy = usageType == "Primary" ? "Owner Occupied" : "Non-owner Occupancy";
            abandonedCars = ho.underwriting.AbandonedVehicle ? "Yes" : "No";
            forSale = ho.underwriting.ForSale ? "Yes" : "No";
            renovationOrConstruction = ho.UnderConstruction || ho.UnderRenovation ? "Yes" : "No";
            fireplace = (CF.ConvertStringToInteger(ho.Fireplaces) > 0) ? "Yes" : "No";
            woodStove = ho.WoodBurningStove ? "Yes" : "No";
            exoticPets = ho.underwriting.ExoticAnimals ? "Yes" : "No";

            constructionType = GetConstruction(ho.Construction);
            stories = GetStories(ho.Stories);
            garage = GetGarage(ho.GarageList);
            foundationType = GetFoundation(ho.FoundationType);
            roofType = GetRoofMaterial(ho.RoofMaterial);
            plumbing = GetPlumbingType(ho.PlumbingType);
            primaryHeating = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            // Wiring and electrical system both come from the single ElectricalType field. "Knob
            // and Tube" gives Knob & Tube wiring with Circuit Breaker, "Fuses" gives Copper wiring
            // with Fuses, and anything else gives Copper with Circuit Breaker.
            wiring = ho.ElectricalType == "Knob and Tube" ? "Knob & Tube" : "Copper";
            electricalSystem = ho.ElectricalType == "Fuses" ? "Fuses" : "Circuit Breaker";
            // A given amperage is split at 60: "100" becomes "60 or greater" and "40" becomes
            // "Less Than 60". A blank value is assumed to be 60 or more and noted in pqMessages,
            // so numberOfAmps always leaves this method non-blank.
            if (!string.IsNullOrWhiteSpace(ho.underwriting.ElectricAmps))
            {
                numberOfAmps = CF.ConvertStringToInteger(ho.underwriting.ElectricAmps) >= 60 ? "60 or greater" : "Less Than 60";
            }
            else
            {
                numberOfAmps = "60 or greater";
                pqMessages += "Number of Amps assumed to be greater than 60 for this quote.\r\n";
            }
            
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            // For a custom Coverage C, the percentage is worked out from the Coverage A and C
            // amounts by CF.GetCoverageCPercent and then bucketed by GetCoverageCPct. If that
            // yields "55%", the field becomes "60%".
            if (ho.CoverageCPercent == "Custom")
            {
                string s = CF.GetCoverageCPercent(ho.CoverageA, ho.CoverageC);
                coverageCPercent = GetCoverageCPct(s);
            }
            else
            {
                coverageCPercent = GetCoverageCPct(ho.CoverageCPercent);
            }
            coverageE = GetCoverageE(ho.CoverageE);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // Hands-free mode writes defaults back into the home record itself, so later pages see
            // them. QualificationsPage reads CurrentlyInsured and CurrentCarrier. Because plumbing
            // was already mapped above, a blank PlumbingType still becomes "Other", and "Unknown"
            // is what ConstructionPage types into its Specify other box.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(ho.CurrentlyInsured)) ho.CurrentlyInsured = "No";
                if (string.IsNullOrWhiteSpace(ho.CurrentCarrier)) ho.CurrentCarrier = "None";
                if (string.IsNullOrWhiteSpace(ho.PlumbingType)) ho.PlumbingType = "Unknown";
            }
            return true;
        }

        /// <summary>
        /// Decides the next handler. It attaches to the portal window (trying a second host if the
        /// first is absent), settles what to do with a session left open from before, and then
        /// matches the page by its controls and headers. It returns CreateSite when nothing is open
        /// on the first run, and null when the browser is gone later or no known page is
        /// recognised.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // Scan for Known Pages
            pageFound = false;
            browser.AttachToPageByURL("portal.texasfairplan.org", AttachToPageTimeoutLength);
            if (!browser.Exists) browser.AttachToPageByURL("user.twia.org", AttachToPageTimeoutLength);
            // first time execution - use an already opened instance of the browser
            if (firstRun && browser.Exists)
            {
                // Hands-free runs never reuse an existing session. They log out and close the
                // window, so the check below falls into the first-run CreateSite path and starts a
                // fresh login.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Log out");
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The user chooses: Yes keeps the open window and fills it as it stands, No
                    // logs out and closes it so a new session is created below.
                    if (MessageBox.Show(new Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Log out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }
            // Without a window, only the first scan returns CreateSite. firstRun is cleared at the
            // same time, so a window closed later ends the run with null instead of reopening the
            // site.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return new PageCallback(CreateSite);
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
                // Failures while maximizing are swallowed so a window-state problem cannot stop
                // the scan; siteMaxed is already set, so it is not retried.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }
            pageFound = true;
            firstRun = false;
            // Order matters: a DNS error page and the login form are tested before any content
            // page. The login check finds the form by its username box id.
            if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                return new PageCallback(DNSErrorPage);
            else if (browser.TextBoxByIdExists("frmLogin_UserName"))
            {
                return new PageCallback(LoginPage);
            }
            else
            {
                // In hands-free mode, a portal that is already past login without LoginPage having
                // run this session is logged out first. If no login box appears after that, the
                // quote is recorded as a zero quote with a reason and the window closed, and null
                // ends the scan.
                if (!LoginVisited && handsFree)
                {
                    browser.LinkByTextClick("Log out", LogFileName);
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("frmLogin_UserName", LogFileName))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
                // The first match wins, so order is significant. HeaderByTextExists matches with
                // contains(), which means "Policy Details for Existing Account" also contains
                // "Policy Details"; the existing-account test must stay above the Policy Details
                // test. The Calculate Premium button marks the quote page and is tested before
                // Coverage Summary.
                if (browser.ElementByTextExists("Login Attempt Failed")) return new PageCallback(LoginAttemptFailedPage);
                else if (browser.SpanByTextExists("Dashboard")) return new PageCallback(HomePage);
                else if (HeaderByTextExists("h1", "Search for Existing Account")) return new PageCallback(SearchPage);
                else if (HeaderByTextExists("h1", "New Account Details")) return new PageCallback(NewAccountPage);
                else if (HeaderByTextExists("h1", "Policy Details for Existing Account")) return new PageCallback(ExistingAccountPage);
                else if (HeaderByTextExists("h2", "Qualification")) return new PageCallback(QualificationsPage);
                else if (HeaderByTextExists("h1", "Policy Details")) return new PageCallback(PolicyDetailsPage);
                else if (HeaderByTextExists("h2", "Property Details")) return new PageCallback(PropertyDetailsPage);
                else if (HeaderByTextExists("h2", "Construction")) return new PageCallback(ConstructionPage);
                else if (HeaderByTextExists("h2", "Discount/Surcharge/Loss Info")) return new PageCallback(DiscountSurchargePage);
                else if (browser.ButtonByTextExists("Calculate Premium")) return new PageCallback(QuotePage);
                else if (HeaderByTextExists("h1", "Coverage Summary")) return new PageCallback(PremiumPage);
                else return null;
            }
        }

        /// <summary>
        /// Sets up coverages on the quote page and then calculates the premium. The first visit
        /// runs the valuation tool for Homeowners and Dwelling/Fire, sets limits and deductibles by
        /// form type, and adds the HO-400 coverage. Every visit re-reads the coverages into the
        /// quote and then waits for the Calculate Premium button to go away.
        /// </summary>
        private string QuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Page", LogFileName);
            if (!quotePageVisited)
            {
                quotePageVisited = true;
                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Review/Update MSB", LogFileName);
                    // Clicking Review/Update MSB opens the valuation tool in the same browser; a
                    // "NoPage" result means the window closed, and the handler returns "Closed
                    // Unexpectedly".
                    if (browser.ButtonByTextClick("Review/Update MSB", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(3);
                    // Site_MSB_RCE shares this class's browser, client and home. Any exception
                    // from StartRCE is logged to both the main log and the tool's own log and not
                    // rethrown, so quoting goes on with whatever valuation was reached. The using
                    // block disposes the tool afterwards.
                    using (Site_MSB_RCE RCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false))
                    {
                        try
                        {
                            RCE.StartRCE();
                        }
                        catch (System.Exception e)
                        {
                            Logging.writeLog("Error occurred in " + RCE.CarrierName + " and recorded to the " + RCE.LogFileName + " Log File", "BelmeRo");
                            Logging.writeLog("ERROR - " + e.Message + Environment.NewLine + e.StackTrace, RCE.LogFileName);
                        }
                    }
                    CF.WaitUsingTicks(5);
                    // The valuation tool can leave the portal on the Discount/Surcharge page. Next
                    // is clicked and the loop waits until that header is gone before Refresh
                    // Valuation is looked for.
                    if (HeaderByTextExists("h2", "Discount/Surcharge/Loss Info"))
                    {
                        browser.ButtonByTextClick("Next", "Highlight", "Highlight");
                        while (HeaderByTextExists("h2", "Discount/Surcharge/Loss Info")) CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Clicking Refresh Valuation", LogFileName);
                    if (browser.ButtonByTextClick("Refresh Valuation", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(3);
                    // The valuation select differs by type. Homeowners sets Replacement Cost.
                    // Dwelling/Fire instead sets Fire and Lightning coverage with a 0% deductible
                    // and skips the limit block below.
                    if (formType == "Homeowners")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Valuation Method", LogFileName);
                        SetSelectListSelectionByLabelText("Valuation Method", "Replacement Cost");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage Type", LogFileName);
                        SetSelectListSelectionByLabelText("Coverage Type", "Fire and Lightning");
                        infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                        SetSelectListSelectionByLabelText("Deductible", "0%");
                    }
                }
                // Homeowners selects the Coverage C percent in the second "Limit - % of Dwelling
                // Coverage" select, index 1. The first holds the Coverage B percent that
                // GetCurrentCoverages reads back. The second "Valuation Method" likewise belongs
                // to personal property.
                if (formType != "Dwelling/Fire")
                {
                    if (formType == "Homeowners")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limit - % of Dwelling Coverage", LogFileName);
                        SetSelectListSelectionByLabelText("Limit - % of Dwelling Coverage", coverageCPercent, 1);
                        SetSelectListSelectionByLabelText("Valuation Method", "Replacement Cost", 1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Limit - % of Dwelling Coverage", LogFileName);
                        // Condominium and Tenant enter Coverage C as an amount: Coverage A at
                        // coverageCPercent from CF.GetCoverageCByPercent, passed through
                        // CF.RoundDown with 100.
                        SetTextBoxByLabelText("Limit", CF.RoundDown(CF.GetCoverageCByPercent(ho.CoverageA, coverageCPercent), 100));
                        SetSelectListSelectionByLabelText("Valuation Method", "Replacement Cost");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Other Perils", LogFileName);
                    SetSelectListSelectionByLabelText("Other Perils", aopDeductible);
                    infoBox.Update(browser.SafehWnd(), "Setting Liability Limit", LogFileName);
                    SetSelectListSelectionByLabelText("Liability Limit", coverageE);
                }
                // When the carrier has applied personal property replacement cost that the client
                // did not ask for, a note is added to addDesc so the saved quote mentions it.
                if (browser.SpanByTextExists("Replacement Cost for Personal Property", "UseRegEx"))
                {
                    if (!ho.OptionalPersonalPropertyReplacementCost)
                    {
                        addDesc += " PPRC added by carrier. ";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Adding Sudden and Accidental Discharge, Eruption, Overflow or Release of Water or Steam", LogFileName);
                // The span containing "HO-400" is clicked; the infoBox text names this as the
                // water discharge coverage.
                if (browser.SpanByTextClick("HO-400", "UseRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // Runs on every visit, so the quote picks up any limit the user changed before
            // pressing Calculate Premium.
            GetCurrentCoverages();
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Calculate Premium", LogFileName);
                // Hands-free mode clicks Calculate Premium and, after a short wait, Continue.
                // Manual mode only prompts, and the user clicks both.
                browser.ButtonByTextClick("Calculate Premium", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate Premium", LogFileName, true);
            }
            CF.WaitUsingTicks(3);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                browser.ButtonByTextClick("Continue", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue for Coverage Summary", LogFileName, true);
            }
            // The Calculate Premium button is this page's marker. Waiting until it disappears, or
            // until the run is skipped or cancelled, keeps ScanForPage from sending the same page
            // back to this handler.
            while (browser.ButtonByTextExists("Calculate Premium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Answers the home security device credit question, except for Dwelling/Fire, which skips
        /// it. Hands-free mode always answers "No". Manual mode asks with no preselected answer, so
        /// a blank choice reaches SetRadioButtonValueByLabelText, which clicks the second radio for
        /// any value other than "Yes".
        /// </summary>
        private string DiscountSurchargePage()
        {
            infoBox.Update(browser.SafehWnd(), "Discount/Surcharge/Loss Info Page", LogFileName);
            if (!discountSurchargePageVisited)
            {
                discountSurchargePageVisited = true;
                if (formType != "Dwelling/Fire")
                {
                    string answer;
                    if (handsFree)
                    {
                        answer = "No";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select Home Security Device Credit?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Per Texas FAIR Plan Association Requirements, does the home qualify for the home security device credit?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Home Security Device Credit";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Home Security Device Credit?", LogFileName);
                    SetRadioButtonValueByLabelText("Home security device credit?", answer);
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            // Waits on the h2 header rather than a control because the page has no unique id; the
            // header going hidden also satisfies the check, since HeaderByTextExists tests
            // Displayed.
            while (HeaderByTextExists("h2", "Discount/Surcharge/Loss Info") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the construction section in a fixed order: year built, condition, construction
        /// type with mobile home details, stories and area. Non-tenant forms go on to garage,
        /// foundation and basement areas, then the expandable roof, plumbing, heating and
        /// electrical groups. Each field is located by its label, and a label that is not found is
        /// skipped rather than treated as an error.
        /// </summary>
        private string ConstructionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Construction Page", LogFileName);
            string id = "";
            if (!constructionPageVisited)
            {
                constructionPageVisited = true;
                // GetIdByLabelFor returns "" when no label matches or a lookup fails, so each
                // block below is skipped quietly when its field is absent for this form type.
                id = GetIdByLabelFor("Year Built");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.YearBuilt, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Condition of Dwelling");
                if (!string.IsNullOrEmpty(id))
                {
                    // Condition comes from the saved default when one exists. Otherwise hands-free
                    // mode assumes "Average" and notes it, while manual mode asks with "Average"
                    // preselected.
                    if (string.IsNullOrWhiteSpace(dwellingCondition))
                    {
                        if (handsFree)
                        {
                            dwellingCondition = "Average";
                            pqMessages += "To complete quote, dwelling condition was assumed to be average. A default value can be set by running in Execute.\r\n";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Condition of Dwelling", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Select Condition of Dwelling";
                            CB.cboComboBox.DataSource = new List<string> { "", "Excellent", "Very Good", "Good", "Average", "Fair", "Poor" };
                            CB.lblEntry.Text = "Condition of Dwelling";
                            CB.cboComboBox.SelectedItem = "Average";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            dwellingCondition = CB.cboComboBox.Text;
                            // When the user ticks the always-use box, the choice is saved as this
                            // carrier's dwelling-condition default for the current agency user.
                            // The Id of an existing saved default is reused, or 0 when there is
                            // none, so the next run's GetDefaults finds it.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> CDList = new List<CarrierDefault>();
                                CarrierDefault CD = new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TexasFairPlanDwellingCondition", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TexasFairPlanDwellingCondition")?.Id ?? 0 };
                                CDList.Add(CD);
                                QRFrontDoorClient.SaveCarrierDefaults(CDList);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Condition of Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, dwellingCondition, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                SetSelectListSelectionByLabelText("Construction Type", constructionType);
                // Only reached for mobile homes, because GetConstruction returns "Mobile Home"
                // only when isMobileHome is "Yes". The five boxes are filled from mh.
                if (constructionType == "Mobile Home")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the unit blocked and tied down?", LogFileName);
                    SetRadioButtonValueByLabelText("Is the unit blocked and tied down?", isMobileHomeTiedDown);
                    id = GetIdByLabelFor("Length");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, mh.Length, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Width");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, mh.Width, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Make");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, mh.Make, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Model");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, mh.Model, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Serial Number");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Serial Number", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, mh.SerialNumber, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }

                id = GetIdByLabelFor("Number of Stories");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, stories, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Living Area Square Footage");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Living Area Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.SquareFeet, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // Tenant quotes stop after stories and square footage: Next is clicked or
                // prompted, the wait runs, and the handler returns before garage, foundation and
                // the system groups.
                if (formType == "Tenant")
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                        browser.ButtonByTextClick("Next", "Highlight");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
                    }
                    while (HeaderByTextExists("h2", "Construction") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                    return "";
                }
                id = GetIdByLabelFor("Garage");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, garage, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Foundation Type");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, foundationType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // Splits the living area over the stories plus the basement. Finished and
                // unfinished portions are computed in turn, each dividing the previous per-story
                // area again. With 2000 sq ft, stories "2" and "50%" finished: 2000 / 2.5 = 800,
                // and finished area is 800 * 0.5 = 400. Stories becomes 3.0, 800 / 3 = 266.67, and
                // unfinished area is 266.67 * 0.5 = 133.33, which CF.RoundUpToNextWholeNumber
                // raises.
                if (foundationType == "Basement")
                {
                    double dwellingSquareFootage = CF.ConvertStringToInteger(ho.SquareFeet);
                    double numberOfStories = CF.ConvertStringToInteger(CF.GetNumbersOnly(stories));
                    double finishedBasementPercentage = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.BasementPercentFinished));
                    double unfinishedBasementPercentage = 100 - finishedBasementPercentage;
                    finishedBasementPercentage = finishedBasementPercentage / 100;
                    numberOfStories += finishedBasementPercentage;
                    dwellingSquareFootage = dwellingSquareFootage / numberOfStories;
                    double tmpValue;
                    // After dividing by 100 the fraction exceeds 1 only when more than 100 was
                    // entered as the finished percentage; then the area is divided by that
                    // fraction instead of multiplied.
                    if (finishedBasementPercentage > 1) tmpValue = dwellingSquareFootage / finishedBasementPercentage; else tmpValue = dwellingSquareFootage * finishedBasementPercentage;
                    string finishedBasementArea = CF.RoundUpToNextWholeNumber(Convert.ToString(tmpValue));
                    unfinishedBasementPercentage = unfinishedBasementPercentage / 100;
                    numberOfStories += unfinishedBasementPercentage;
                    dwellingSquareFootage = dwellingSquareFootage / numberOfStories;
                    if (unfinishedBasementPercentage > 1) tmpValue = dwellingSquareFootage / unfinishedBasementPercentage; else tmpValue = dwellingSquareFootage * unfinishedBasementPercentage;
                    string unfinishedBasementArea = CF.RoundUpToNextWholeNumber(Convert.ToString(tmpValue));
                    id = GetIdByLabelFor("Basement Area Finished (Square Feet)");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Basement Area Finished (Square Feet)", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, finishedBasementArea, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Basement Area Unfinished (Square Feet)");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Basement Area Unfinished (Square Feet)", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, unfinishedBasementArea, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                // Roof details are set only for Homeowners and Dwelling/Fire. The Roof header is
                // clicked first so its fields are shown before they are looked up.
                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Expanding Roof", LogFileName);
                    HeaderByTextClick("h2", "Roof");
                    id = GetIdByLabelFor("Roof Type");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, roofType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    // An update year ticks the matching update checkbox (HoUpgradeCtrl0 for roof,
                    // 1 for plumbing, 2 for heating, 3 for electrical), and the year goes into the
                    // first displayed input bound to "model.value" through
                    // TextBoxByNgModelSetValue.
                    if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Roof Updated", LogFileName);
                        if (browser.CheckBoxByIdCheck("HoUpgradeCtrl0") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Update Year", LogFileName);
                        TextBoxByNgModelSetValue("model.value", ho.UpdateRoofYear);
                    }
                }
                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Expanding Plumbing", LogFileName);

                    HeaderByTextClick("h2", "Plumbing");
                    if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update", LogFileName);
                        if (browser.CheckBoxByIdCheck("HoUpgradeCtrl1") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update Year", LogFileName);
                        TextBoxByNgModelSetValue("model.value", ho.UpdatePlumbingYear);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Type", LogFileName);
                    SetSelectListSelectionByLabelText("Plumbing", plumbing);
                    // GetPlumbingType returns "Other" for PEX, Polybutylene and anything unmapped;
                    // the raw PlumbingType text is then typed into the Specify other box.
                    if (plumbing == "Other")
                    {
                        id = GetIdByLabelFor("Specify other:");
                        if (!string.IsNullOrEmpty(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Specify other", LogFileName);
                            if (browser.TextBoxByIdSetValue(id, ho.PlumbingType, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Expanding Heating", LogFileName);
                HeaderByTextClick("h2", "Heating");
                infoBox.Update(browser.SafehWnd(), "Setting Primary Heating", LogFileName);
                SetSelectListSelectionByLabelText("Primary Heating", primaryHeating);
                // Condominiums have no heating update here. When their heating maps to "Other",
                // "Unknown" goes into the first visible model.value input, which is taken to be
                // the heating-type text box.
                if (formType == "Condominium")
                {
                    if (primaryHeating == "Other")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Type", LogFileName);
                        TextBoxByNgModelSetValue("model.value", "Unknown");
                    }
                }
                else if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Update", LogFileName);
                    if (browser.CheckBoxByIdCheck("HoUpgradeCtrl2") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Update Year", LogFileName);
                    TextBoxByNgModelSetValue("model.value", ho.UpdateHeatingYear);
                }

                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Expanding Electrical", LogFileName);
                    HeaderByTextClick("h2", "Electrical");
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring", LogFileName);
                    SetSelectListSelectionByLabelText("Wiring", wiring);
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical System", LogFileName);
                    SetSelectListSelectionByLabelText("Electrical System", electricalSystem);
                    // Asks only in manual mode and only when numberOfAmps is blank. The value is
                    // then matched as option text by the select helper.
                    if (!handsFree && string.IsNullOrWhiteSpace(numberOfAmps))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Number of Amps", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Enter Number of Amps";
                        CB.cboComboBox.DataSource = new List<string> { "", "60 or Greater", "Less than 60" };
                        CB.lblEntry.Text = "Number of Amps";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        numberOfAmps = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Amps", LogFileName);
                    SetSelectListSelectionByLabelText("Number of Amps", numberOfAmps);
                    if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wiring Update", LogFileName);
                        if (browser.CheckBoxByIdCheck("HoUpgradeCtrl3") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Update Year", LogFileName);
                        TextBoxByNgModelSetValue("model.value", ho.UpdateElectricalYear);
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (HeaderByTextExists("h2", "Construction") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the property details page. It covers dwelling details by form type, occupancy,
        /// fire protection and liability questions, sale and renovation status, construction and
        /// heating features, dogs and exotic animals, and the fire hydrant and fire station
        /// distances. It finishes by applying the public protection class.
        /// </summary>
        private string PropertyDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Details Page", LogFileName);
            string id = "";
            string answer = "";
            if (!propertyDetailsPageVisited)
            {
                propertyDetailsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Expanding Dwelling Details", LogFileName);
                HeaderByTextClick("h2", "Dwelling Details");
                CF.WaitUsingTicks(2);
                // Tenants give the year they moved in, taken from the effective date's year,
                // because they have no purchase date.
                if (formType == "Tenant")
                {
                    id = GetIdByLabelFor("Year Occupied");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Occupied", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, CF.GetYearFromDate(policyEffectiveDate).ToString(), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Residence Type");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, residenceType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                else
                {
                    id = GetIdByLabelFor("Year Purchased");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Purchased", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, CF.GetYearFromDate(ho.PurchaseDate).ToString(), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Residence Type");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, residenceType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    // The usage select is labelled differently for Dwelling/Fire. The true
                    // argument makes the label match with contains(), and the selection uses a
                    // partial match, so "Primary" can pick a longer option text that contains it.
                    id = formType == "Dwelling/Fire" ? GetIdByLabelFor("Dwelling Used As", true) : GetIdByLabelFor("Home Used As", true);
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Home Used As", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch(id, usageType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    // A secondary home asks whether the primary residence is also insured with
                    // this carrier. Hands-free mode answers "Yes"; manual mode asks and passes the
                    // choice on without storing it.
                    if (usageType == "Secondary")
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Primary Residence coverage in effect or being applied for with this carrier ", LogFileName);
                            SetRadioButtonValueByLabelText("Primary Residence coverage in effect or being applied for with this carrier", "Yes");
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is Primary Residence coverage in effect or being applied for with this carrier?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Primary Residence coverage in effect or being applied for with this carrier?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "Primary Residence Coverage for Secondary Dwelling";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            SetRadioButtonValueByLabelText("Primary Residence coverage in effect or being applied for with this carrier", CB.cboComboBox.Text);
                            CB = null;
                        }
                    }
                    // Dwelling/Fire asks for occupancy only when the home is not the primary
                    // residence, using the "Non-owner Occupancy" text worked out from usageType.
                    if (formType == "Dwelling/Fire" && usageType != "Primary")
                    {
                        id = GetIdByLabelFor("Dwelling Occupancy");
                        if (!string.IsNullOrEmpty(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Dwelling Occupancy", LogFileName);
                            if (browser.SelectListByIdSetBySelection(id, occupancy, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // These condominium labels are tried for every non-tenant form; on pages
                    // without them GetIdByLabelFor returns "" and the blocks are skipped.
                    id = GetIdByLabelFor("Condominium Used As", true);
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Home Used As", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, usageType, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Home is");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Home is", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, occupancy, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Condominium Occupancy");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Condominium Occupancy", LogFileName);
                        if (browser.SelectListByIdSetBySelection(id, occupancy, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                // Fire protection access is always answered "Yes". The excessive-liability
                // question is answered from the abandoned-vehicle flag.
                infoBox.Update(browser.SafehWnd(), "Setting Accessible Fire Protection", LogFileName);
                SetRadioButtonValueByLabelText("Is the property accessible to fire protection services?", "Yes");
                infoBox.Update(browser.SafehWnd(), "Setting Excessive Liability Exposures", LogFileName);
                SetRadioButtonValueByLabelText("Are there excessive liability exposures such as inoperable cars or other dangerous debris on premises?", abandonedCars);

                // Homeowners and Dwelling/Fire share one branch and Condominium has its own.
                // Tenants get neither and go straight to the pet question.
                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling for Sale", LogFileName);
                    SetRadioButtonValueByLabelText("Is the dwelling for sale?", forSale);
                    SetRadioButtonValueByLabelText("Is the dwelling undergoing renovation or reconstruction?", renovationOrConstruction);
                    // Renovation details are typed only when renovation or construction was
                    // flagged. Hands-free mode enters "Unknown"; manual mode asks for free text.
                    if (renovationOrConstruction == "Yes")
                    {
                        if (handsFree)
                        {
                            answer = "Unknown";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Renovation/Reconstruction Details", LogFileName, true);
                            TB = new FormTextBox(xCoordinate, yCoordinate);
                            TB.txtMessage.Text = "Renovation/Reconstruction Details";
                            TB.txtEntry.Text = "";
                            TB.TopMost = true;
                            TB.ShowDialog();
                            answer = TB.txtEntry.Text;
                            TB = null;
                        }
                        id = GetIdByLabelFor("Renovation/Reconstruction Details");
                        if (!string.IsNullOrEmpty(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Renovation/Reconstruction Details", LogFileName);
                            if (browser.TextBoxByIdSetValue(id, answer, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // Hands-free mode answers unconventional construction from the
                    // PropertyConverted flag. Manual mode asks with "No" preselected.
                    if (handsFree)
                    {
                        answer = ho.underwriting.PropertyConverted ? "Yes" : "No";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Was dwelling built using unconventional type construction?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Was dwelling built using unconventional type construction?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Unconventional Construction";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Unconventional Construction", LogFileName);
                    SetRadioButtonValueByLabelText("Was dwelling built using unconventional type construction?", answer);
                    SetRadioButtonValueByLabelText("Fireplace", fireplace);
                    if (fireplace == "Yes")
                    {
                        id = GetIdByLabelFor("Number of Fireplaces");
                        if (!string.IsNullOrEmpty(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Number of Fireplaces", LogFileName);
                            if (browser.TextBoxByIdSetValue(id, ho.Fireplaces, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Stove", LogFileName);
                    SetRadioButtonValueByLabelText("Wood Stove", woodStove);
                }
                else if (formType == "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condominium for Sale", LogFileName);
                    SetRadioButtonValueByLabelText("Is the condominium for sale?", forSale);
                    infoBox.Update(browser.SafehWnd(), "Setting Condominium renovation or reconstruction", LogFileName);
                    SetRadioButtonValueByLabelText("Is the dwelling undergoing renovation or reconstruction?", renovationOrConstruction);
                    if (renovationOrConstruction == "Yes")
                    {
                        if (handsFree)
                        {
                            answer = "Unknown";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Renovation/Reconstruction Details", LogFileName, true);
                            TB = new FormTextBox(xCoordinate, yCoordinate);
                            TB.txtMessage.Text = "Renovation/Reconstruction Details";
                            TB.txtEntry.Text = "";
                            TB.TopMost = true;
                            TB.ShowDialog();
                            answer = TB.txtEntry.Text;
                            TB = null;
                        }
                        id = GetIdByLabelFor("Renovation/Reconstruction Details");
                        if (!string.IsNullOrEmpty(id))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Renovation/Reconstruction Details", LogFileName);
                            if (browser.TextBoxByIdSetValue(id, answer, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // Hands-free mode answers loss assessment coverage "Yes" whenever
                    // LossAssessment holds any non-blank text.
                    if (handsFree)
                    {
                        answer = !string.IsNullOrWhiteSpace(ho.LossAssessment) ? "Yes" : "No";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Does the applicant require condominium loss assessment coverage (HO-382)?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Does the applicant require condominium loss assessment coverage (HO-382)?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Condominium Loss Assessment Coverage";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("Does the applicant require condominium loss assessment coverage (HO-382)?", answer);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Dogs or Exotic Pets", LogFileName);
                SetRadioButtonValueByLabelText("Are there any dogs or exotic pets on premises?", exoticPets);
                // The pet answer comes from the exotic-animal flag, and dog rows are added only
                // when it is "Yes". DogBreeds holds entries separated by '*', and each one adds a
                // row. animalCount picks the nth Type, Breed and Bite History controls so each row
                // is filled in turn.
                if (exoticPets == "Yes")
                {
                    int animalCount = 0;
                    if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds))
                    {
                        string[] breedBitesJoin = ho.underwriting.DogBreeds.Split('*');
                        foreach(string breedBites in breedBitesJoin)
                        {
                            if (browser.ButtonByTextClick("+ Add", "UseRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            id = GetIdByLabelFor("Type", false, animalCount);
                            if (!string.IsNullOrEmpty(id))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                                // An entry containing "Wolf" is entered as an exotic wolf hybrid.
                                // Other entries drop "(BITE HISTORY)", trim the end and go through
                                // GetDogBreed, so "Pit Bull (BITE HISTORY)" selects "Pit Bull"
                                // with Bite History answered "Yes".
                                if (breedBites.Contains("Wolf"))
                                {
                                    if (browser.SelectListByIdSetBySelection(id, "Exotic", "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";
                                    CF.WaitUsingTicks(1);
                                    id = GetIdByLabelFor("Breed", false, animalCount);
                                    if (browser.SelectListByIdSetBySelection(id, "Wolf hybrid", "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                else
                                {
                                    if (browser.SelectListByIdSetBySelection(id, "Dog", "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";
                                    CF.WaitUsingTicks(1);
                                    id = GetIdByLabelFor("Breed", false, animalCount);
                                    if (browser.SelectListByIdSetBySelection(id, GetDogBreed(breedBites.Replace("(BITE HISTORY)", "").TrimEnd()), "Highlight") == "NoPage")
                                        return "Closed Unexpectedly";
                                }
                                CF.WaitUsingTicks(1);
                            }
                            SetRadioButtonValueByLabelText("Bite History", breedBites.Contains("BITE HISTORY") ? "Yes" : "No", animalCount);
                            SetRadioButtonValueByLabelText("Trained as a Guard or attack dog(s)?", "No", animalCount);
                            animalCount++;
                        }
                    }
                    // The exotic description is searched for "Reptile", "Monkey" and "Wild Cat",
                    // and each one found is entered with Type Exotic and no bite history. When
                    // none of them match, Type and Breed are both set to "Other".
                    if (!string.IsNullOrWhiteSpace(ho.underwriting.ExoticAnimalDesc))
                    {
                        bool foundOne = false;
                        if (ho.underwriting.ExoticAnimalDesc.Contains("Reptile"))
                        {
                            if (browser.SelectListByIdSetBySelection(id, "Exotic", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            id = GetIdByLabelFor("Breed", false, animalCount);
                            if (browser.SelectListByIdSetBySelection(id, "Reptile", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            SetRadioButtonValueByLabelText("Bite History", "No", animalCount);
                            animalCount++;
                            foundOne = true;
                        }
                        if (ho.underwriting.ExoticAnimalDesc.Contains("Monkey"))
                        {
                            if (browser.SelectListByIdSetBySelection(id, "Exotic", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            id = GetIdByLabelFor("Breed", false, animalCount);
                            if (browser.SelectListByIdSetBySelection(id, "Monkey", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            SetRadioButtonValueByLabelText("Bite History", "No", animalCount);
                            animalCount++;
                            foundOne = true;
                        }
                        if (ho.underwriting.ExoticAnimalDesc.Contains("Wild Cat"))
                        {
                            if (browser.SelectListByIdSetBySelection(id, "Exotic", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            id = GetIdByLabelFor("Breed", false, animalCount);
                            if (browser.SelectListByIdSetBySelection(id, "Wild Cat", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            SetRadioButtonValueByLabelText("Bite History", "No", animalCount);
                            animalCount++;
                            foundOne = true;
                        }
                        if (!foundOne)
                        {
                            if (browser.SelectListByIdSetBySelection(id, "Other", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            id = GetIdByLabelFor("Breed", false, animalCount);
                            if (browser.SelectListByIdSetBySelection(id, "Other", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            SetRadioButtonValueByLabelText("Bite History", "No", animalCount);
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Expanding Location Details", LogFileName);
                HeaderByTextClick("h2", "Location Details");
                CF.WaitUsingTicks(2);
                // Fire hydrant and fire station distances have no source in the home record.
                // Hands-free mode assumes 1000 and 5 and appends notes to pqMessages, while manual
                // mode asks for each as free text.
                if (handsFree)
                {
                    answer = "1000";
                    pqMessages += "To complete quote, fire hydrant distance is assumed to be 1000 ft.";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Set Distance to Fire Hydrant(Feet)", LogFileName, true);
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Distance to Fire Hydrant(Feet)";
                    TB.txtEntry.Text = "";
                    TB.TopMost = true;
                    TB.ShowDialog();
                    answer = TB.txtEntry.Text;
                    TB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting distance to Fire Hydrant", LogFileName);
                TextBoxByNgModelSetValue("view.distanceToFireHydrant.value", answer);
                if (handsFree)
                {
                    answer = "5";
                    pqMessages += "To complete quote, fire hydrant distance is assumed to be 5 miles.";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Set Distance to Fire Station(Miles)", LogFileName, true);
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Distance to Fire Station(Miles)";
                    TB.txtEntry.Text = "";
                    TB.TopMost = true;
                    TB.ShowDialog();
                    answer = TB.txtEntry.Text;
                    TB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting distance to Fire Station", LogFileName);
                TextBoxByNgModelSetValue("view.distanceToFireStation.value", answer);
                infoBox.Update(browser.SafehWnd(), "Clicking Apply Public Protection Class", LogFileName);
                // Applying the public protection class uses the distances just entered; the 5-tick
                // wait gives the portal time before Next is pressed.
                if (browser.ButtonByTextClick("Apply Public Protection Class", "UseRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(5);

            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight", "UseRegEx");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (HeaderByTextExists("h2", "Property Details") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Enters the effective date and applicant birth date and, when a co-applicant first name
        /// exists, adds the co-applicant through the Individual link. The page is recognised and
        /// awaited through the QuoteEffectiveDate_Ext box.
        /// </summary>
        private string PolicyDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Details Page", LogFileName);
            if (!policyDetailsPageVisited)
            {
                policyDetailsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("QuoteEffectiveDate_Ext", policyEffectiveDate, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Birth Date", LogFileName);
                if (browser.TextBoxByIdSetValue("localDateChooser", client.DateOfBirth, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    string CoApText = "";
                    infoBox.Update(browser.SafehWnd(), "Adding CoApplicant", LogFileName);
                    if (browser.LinkByTextClick("Individual", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    CoApText = GetIdByLabelFor("First Name");
                    if (!string.IsNullOrWhiteSpace(CoApText))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(CoApText, client.CoApplicantNameFirst, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    CoApText = GetIdByLabelFor("Last Name");
                    if (!string.IsNullOrWhiteSpace(CoApText))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(CoApText, client.CoApplicantNameLast, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Date of Birth", LogFileName);
                    // The co-applicant's birth date goes into the second localDateChooser, index
                    // 1, because the first holds the applicant's own date set above.
                    if (browser.TextBoxByIdAndIndexSetValue("localDateChooser", 1, client.CoApplicantDateOfBirth, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    CoApText = GetIdByLabelFor("Relationship to Primary Named Insured");
                    if (!string.IsNullOrWhiteSpace(CoApText))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Relationship", LogFileName);
                        if (browser.TextBoxByIdSetValue(CoApText, client.CoApplicantRelationship, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (browser.ButtonByTextClick("Add", "UseRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "UseRegEx", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("QuoteEffectiveDate_Ext") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Answers the eligibility questions. The form type is chosen first, since the questions
        /// shown depend on it. The order then runs through voluntary-market coverage, declines,
        /// history and debts, conviction and business use, taxes and violations, then occupancy,
        /// family and mobile home, then condemnation, roof, pool and trampoline. Hands-free mode
        /// fills fixed or derived answers, and manual mode asks each unanswerable question in a
        /// dialog with a likely answer preselected.
        /// </summary>
        private string QualificationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Qualifications Page", LogFileName);
            string id = "";
            string answer = "";
            if (!qualificationsPageVisited)
            {
                qualificationsPageVisited = true;
                id = GetIdByLabelFor("Policy Type");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(id, formType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(3);
                }
                infoBox.Update(browser.SafehWnd(), "Setting applicant have an existing policy from an insurance company in the voluntary market?", LogFileName);
                SetRadioButtonValueByLabelText("Does the applicant have an existing policy from an insurance company in the voluntary market?", ho.CurrentlyInsured);
                // The current carrier goes into a different text box by answer: "Answer2" when
                // currently insured, otherwise "Answer1". A blank carrier is written as "None".
                if (browser.TextBoxByNameSetValue((ho.CurrentlyInsured == "Yes" ? "Answer2" : "Answer1"), (string.IsNullOrWhiteSpace(ho.CurrentCarrier) ? "None" : ho.CurrentCarrier), "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // The cancellation or non-renewal question exists only for currently insured
                // applicants; hands-free mode answers "Yes".
                if (ho.CurrentlyInsured == "Yes")
                {
                    if (handsFree)
                    {
                        answer = "Yes";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Has this policy been the subject of a company-issued cancellation or non-renewal?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Has this policy been the subject of a company-issued cancellation or non-renewal?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Company-Issued Cancellation";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("Has this policy been the subject of a company-issued cancellation or non-renewal?", answer);
                }
                if (handsFree)
                {
                    answer = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Does the applicant have an existing policy from an insurance company in the voluntary market?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Does the applicant have an existing policy from an insurance company in the voluntary market?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Offer Of Renewal";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Does the applicant have a renewal offer or quote with comparable coverages from an insurance company in the voluntary market?", answer);

                if (handsFree)
                {
                    answer = "Yes";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Does the applicant have at least two admitted/standard companies that have declined to provide coverage (Current or prior carrier listed above may be used)?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Does the applicant have at least two admitted/standard companies that have declined to provide coverage (Current or prior carrier listed above may be used)?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Have Two Declines";
                    CB.cboComboBox.SelectedItem = "Yes";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Does the applicant have at least two admitted/standard companies that have declined to provide coverage (Current or prior carrier listed above may be used)?", answer);
                // With two declines answered "Yes", two companies are entered. Each gets a name
                // (Answer6 or Answer10), how it ended (Answer7 or Answer11), a within-90-days
                // answer, and a reason (Answer9 or Answer13). Hands-free mode uses "Unknown",
                // "Declined", "Yes" and "Other" for each.
                if (answer == "Yes")
                {
                    if (handsFree)
                    {
                        answer = "Unknown";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Insurance Company #1", LogFileName, true);
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Enter Insurance Company #1";
                        TB.txtEntry.Text = "";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        answer = TB.txtEntry.Text;
                        TB = null;
                    }
                    if (browser.TextBoxByNameSetValue("Answer6", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        answer = "Declined";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "1a: Cancelled, Declined, or Non-renewed?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "1a: Cancelled, Declined, or Non-renewed?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Cancelled", "Declined", "Non-Renewed" };
                        CB.lblEntry.Text = "Cancelled, Declined, or Non-renewed";
                        CB.cboComboBox.SelectedItem = "Declined";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    if (browser.SelectListByNameSetBySelection("Answer7", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        answer = "Yes";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "1b: Did the declination, cancellation or non-renewal occur within the last 90 days?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "1b: Did the declination, cancellation or non-renewal occur within the last 90 days?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Declination, cancellation or non-renewal occur within the last 90 days?";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("1b: Did the declination, cancellation or non-renewal occur within the last 90 days?", answer);
                    if (handsFree)
                    {
                        answer = "Other";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "1c: Reason", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "1c: Reason";
                        CB.cboComboBox.DataSource = new List<string> { "", "Location", "Condition of Dwelling", "Loss History", "No Prior Coverage", "Other" };
                        CB.lblEntry.Text = "Reason:";
                        CB.cboComboBox.SelectedItem = "Other";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    if (browser.SelectListByNameSetBySelection("Answer9", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        answer = "Unknown";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Insurance Company #2", LogFileName, true);
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Enter Insurance Company #2";
                        TB.txtEntry.Text = "";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        answer = TB.txtEntry.Text;
                        TB = null;
                    }
                    if (browser.TextBoxByNameSetValue("Answer10", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        answer = "Declined";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "2a: Cancelled, Declined, or Non-renewed?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "1a: Cancelled, Declined, or Non-renewed?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Cancelled", "Declined", "Non-Renewed" };
                        CB.lblEntry.Text = "Cancelled, Declined, or Non-renewed";
                        CB.cboComboBox.SelectedItem = "Declined";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    if (browser.SelectListByNameSetBySelection("Answer11", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (handsFree)
                    {
                        answer = "Yes";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "2b: Did the declination, cancellation or non-renewal occur within the last 90 days?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "2b: Did the declination, cancellation or non-renewal occur within the last 90 days?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Declination, cancellation or non-renewal occur within the last 90 days?";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("2b: Did the declination, cancellation or non-renewal occur within the last 90 days?", answer);
                    if (handsFree)
                    {
                        answer = "Other";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "2c: Reason", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "2c: Reason";
                        CB.cboComboBox.DataSource = new List<string> { "", "Location", "Condition of Dwelling", "Loss History", "No Prior Coverage", "Other" };
                        CB.lblEntry.Text = "Reason:";
                        CB.cboComboBox.SelectedItem = "Other";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    if (browser.SelectListByNameSetBySelection("Answer13", answer, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (handsFree)
                {
                    answer = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Has the applicant been cancelled or non-renewed for material misrepresentation in the past three years?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Has the applicant been cancelled or non-renewed for material misrepresentation in the past three years?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Cancelled or Non-renewed";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Has the applicant been cancelled or non-renewed for material misrepresentation in the past three years?", answer);
                if (handsFree)
                {
                    answer = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Is the applicant or any proposed named insured indebted to TFPA on a prior TFPA policy?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Is the applicant or any proposed named insured indebted to TFPA on a prior TFPA policy?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Indebted to TFPA";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Is the applicant or any proposed named insured indebted to TFPA on a prior TFPA policy?", answer);
                infoBox.Update(browser.SafehWnd(), "Setting any applicant been convicted of arson, fraud, or any other insurance related offense within the last 5 years?", LogFileName);
                SetRadioButtonValueByLabelText("Has any applicant been convicted of arson, fraud, or any other insurance related offense within the last 5 years?", ho.underwriting.Conviction ? "Yes" : "No");
                infoBox.Update(browser.SafehWnd(), "Setting business or childcare conducted on the premises?", LogFileName);
                SetRadioButtonValueByLabelText("Any business or childcare conducted on the premises?", businessOrDaycare);
                // Tenants are not asked about outstanding taxes. The payment-plan follow-up
                // appears only after a "Yes", which hands-free mode never gives.
                if (formType != "Tenant")
                {
                    if (handsFree)
                    {
                        answer = "No";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Are there any outstanding taxes, assessments, penalties or charges with respect to the property to be insured?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Are there any outstanding taxes, assessments, penalties or charges with respect to the property to be insured?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Outstanding Taxes, Assessments, Penalties, or Charges";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("Are there any outstanding taxes, assessments, penalties or charges with respect to the property to be insured?", answer);
                    if (answer == "Yes")
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Has an agreeable payment plan been worked out with the taxing entity?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Has an agreeable payment plan been worked out with the taxing entity?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Agreed to Payment Plan";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                        SetRadioButtonValueByLabelText("Has an agreeable payment plan been worked out with the taxing entity?", answer);
                    }
                }

                if (handsFree)
                {
                    answer = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Is the property in violation of any building, housing, air pollution, sanitation, health, fire or safety ordinance or rule?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Is the property in violation of any building, housing, air pollution, sanitation, health, fire or safety ordinance or rule?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Any Property Violations";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Is the property in violation of any building, housing, air pollution, sanitation, health, fire or safety ordinance or rule?", answer);
                // Homeowners, Tenant and Dwelling/Fire share the farm, vacancy and occupancy
                // questions, and Condominium has its own version. Only Homeowners is asked about
                // rental status up front.
                if (formType == "Homeowners" || formType == "Tenant" || formType == "Dwelling/Fire")
                {
                    if (formType == "Homeowners")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting the dwelling a rental property", LogFileName);
                        SetRadioButtonValueByLabelText("Is the dwelling a rental property?", ho.underwriting.Rented ? "Yes" : "No");
                        if (handsFree)
                        {
                            answer = "No";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is the dwelling a farm or ranch property?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Is the dwelling a farm or ranch property?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "Farm or Ranch";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            answer = CB.cboComboBox.Text;
                            CB = null;
                        }
                        SetRadioButtonValueByLabelText("Is the dwelling a farm or ranch property?", answer);
                    }
                    else if (formType == "Tenant") 
                    {
                        if (handsFree)
                        {
                            answer = "No";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is the property a farm or ranch property?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Is the property a farm or ranch property?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "Farm or Ranch";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            answer = CB.cboComboBox.Text;
                            CB = null;
                        }
                        SetRadioButtonValueByLabelText("Is the property a farm or ranch property?", answer);
                    }
                    // The revenue question is asked only in manual mode, and only when the answer
                    // still held in answer is "Yes".
                    if (answer == "Yes" && !handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Does the operation generate revenue?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Does the operation generate revenue?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Farm or Ranch";
                        CB.cboComboBox.SelectedItem = "Yes";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                        SetRadioButtonValueByLabelText("Does the operation generate revenue?", answer);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting the dwelling vacant or unoccupied?", LogFileName);
                    SetRadioButtonValueByLabelText("Is the dwelling vacant or unoccupied?", vacantOrUnoccupied);
                    // For a vacant Dwelling/Fire, rental status is asked first and the
                    // new-purchase questions only when it is not rented. Other forms go straight
                    // to new purchase, and the occupied-within-60-days question follows only for a
                    // new purchase.
                    if (vacantOrUnoccupied == "Yes")
                    {
                        if (formType == "Dwelling/Fire")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting the dwelling a rental property", LogFileName);
                            SetRadioButtonValueByLabelText("Is the dwelling a rental property?", ho.underwriting.Rented ? "Yes" : "No");
                            if (ho.underwriting.Rented == false)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting the dwelling a new purchase?", LogFileName);
                                SetRadioButtonValueByLabelText("Is the dwelling a new purchase?", newPurchase);
                                if (newPurchase == "Yes")
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting the dwelling expected to be occupied within 60 days?", LogFileName);
                                    SetRadioButtonValueByLabelText("Is the dwelling expected to be occupied within 60 days?", occupiedWithin60Days);
                                }
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting the dwelling a new purchase?", LogFileName);
                            SetRadioButtonValueByLabelText("Is the dwelling a new purchase?", newPurchase);
                            if (newPurchase == "Yes")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting the dwelling expected to be occupied within 60 days?", LogFileName);
                                SetRadioButtonValueByLabelText("Is the dwelling expected to be occupied within 60 days?", occupiedWithin60Days);
                            }
                        }
                    }
                }
                else if (formType == "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting the condominium vacant or unoccupied?", LogFileName);
                    SetRadioButtonValueByLabelText("Is the condominium vacant or unoccupied?", vacantOrUnoccupied);
                    if (vacantOrUnoccupied == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting the condominium a rental property?", LogFileName);
                        SetRadioButtonValueByLabelText("Is the condominium a rental property?", ho.underwriting.Rented ? "Yes" : "No");
                    }
                }
                // The family question is answered only when its text is shown for Homeowners and
                // Dwelling/Fire. Condominium answers it unconditionally further down.
                if (formType == "Dwelling/Fire" || formType == "Homeowners")
                {
                    if (browser.SpanByTextExists("Will there be more than 2 families or 2 boarders or roomers per family?"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting there be more than 2 families or 2 boarders or roomers per family?", LogFileName);
                        SetRadioButtonValueByLabelText("Will there be more than 2 families or 2 boarders or roomers per family?", moreThan2Families);
                    }
                }
                if (browser.SpanByTextExists("Is the dwelling a mobile home?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting the dwelling a mobile home?", LogFileName);
                    SetRadioButtonValueByLabelText("Is the dwelling a mobile home?", isMobileHome);
                    if (isMobileHome == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting the unit blocked and tied down?", LogFileName);
                        SetRadioButtonValueByLabelText("Is the unit blocked and tied down?", isMobileHomeTiedDown);
                    }
                }
                if (formType == "Condominium")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting there be more than 2 families or 2 boarders or roomers per family?", LogFileName);
                    SetRadioButtonValueByLabelText("Will there be more than 2 families or 2 boarders or roomers per family?", moreThan2Families);
                }
                if (handsFree)
                {
                    answer = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Is the property to be insured condemned?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Is the property to be insured condemned?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Condemned";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    answer = CB.cboComboBox.Text;
                    CB = null;
                }
                SetRadioButtonValueByLabelText("Is the property to be insured condemned?", answer);
                // In hands-free mode answer is not reassigned here, so the roof question gets the
                // "No" set just above for the condemned question.
                if (formType == "Homeowners" || formType == "Dwelling/Fire")
                {
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Does the roof have 3 or more layers?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Does the roof have 3 or more layers?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "Roof Have 3 or More Layers";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        answer = CB.cboComboBox.Text;
                        CB = null;
                    }
                    SetRadioButtonValueByLabelText("Does the roof have 3 or more layers?", answer);
                }
                if (browser.SpanByTextExists("Is there a swimming pool?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting is there a swimming pool?", LogFileName);
                    SetRadioButtonValueByLabelText("Is there a swimming pool?", pool);
                    // When there is a pool, hands-free mode answers "full and maintained" with
                    // "Yes", while manual mode asks with "No" preselected. The fence answer comes
                    // from the PoolFence flag either way.
                    if (pool == "Yes")
                    {
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is the pool full and maintained for use?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Is the pool full and maintained for use?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "Pool Maintained";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            answer = CB.cboComboBox.Text;
                            CB = null;
                            SetRadioButtonValueByLabelText("Is the pool full and maintained for use?", answer);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting the pool full and maintained for use?", LogFileName);
                            SetRadioButtonValueByLabelText("Is the pool full and maintained for use?", "Yes");
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting is the property or pool fenced?", LogFileName);
                        SetRadioButtonValueByLabelText("Is the property or pool fenced?", poolFenced);
                    }
                }
                if (browser.SpanByTextExists("Is there a trampoline or skateboard ramp on the premises?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting is it in a fenced yard?", LogFileName);
                    SetRadioButtonValueByLabelText("Is there a trampoline or skateboard ramp on the premises?", trampolineOrRamp);
                    if (trampolineOrRamp == "Yes")
                    {
                        // In hands-free mode answer is not reassigned, so the fenced-yard question
                        // receives "No" left from the condemned question. The roof and pool steps
                        // do not change it in that mode.
                        if (!handsFree)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is it in a fenced yard?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate);
                            CB.txtMessage.Text = "Is it in a fenced yard?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "Fenced Yard";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            answer = CB.cboComboBox.Text;
                            CB = null;
                        }
                        SetRadioButtonValueByLabelText("Is it in a fenced yard?", answer);
                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight", "UseRegEx");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (HeaderByTextExists("h2", "Qualification") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Changes the effective date and product code only when they differ from what the page
        /// already shows, so a prefilled matching value is not retyped.
        /// </summary>
        private string ExistingAccountPage()
        {
            infoBox.Update(browser.SafehWnd(), "Existing Account Page", LogFileName);
            if (!existingAccountPageVisited)
            {
                existingAccountPageVisited = true;
                if (browser.TextBoxByIdGetValue("EffectiveDate") != policyEffectiveDate)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                if (browser.SelectListByIdGetSelection("ProductCode") != "Residential")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product Code", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProductCode", "Residential", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                CF.WaitUsingTicks(1);
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight", "UseRegEx");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("EffectiveDate") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Creates the customer account. It fills names and birth date for individuals, then
        /// address, city, zip and email. The producer comes from the saved default, from the second
        /// entry of the producer list in hands-free mode, or from a dialog that can save the choice
        /// as a default.
        /// </summary>
        private string NewAccountPage()
        {
            infoBox.Update(browser.SafehWnd(), "New Account Page", LogFileName);
            string id = "";
            if (!newAccountPageVisited)
            {
                newAccountPageVisited = true;
                if (client.EntityType == "Individual")
                {
                    id = GetIdByLabelFor("First Name");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, client.NameFirst, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    id = GetIdByLabelFor("Last Name");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, client.NameLast, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("localDateChooser", client.DateOfBirth, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Address Line 1");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.Address, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    id = GetIdByLabelFor("Address Line 2");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, ho.Address2, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                id = GetIdByLabelFor("City");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.City, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Zip Code");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, ho.Zip, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                id = GetIdByLabelFor("Email Address");
                if (!string.IsNullOrEmpty(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue(id, emailAddress, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                
                if (string.IsNullOrWhiteSpace(producer))
                {
                    List<string> Producers = browser.SelectListByIdGetAllSelectionsReturnList("ProducerCode");
                    if (handsFree)
                    {
                        // Hands-free mode takes the entry at index 1 of the producer list,
                        // skipping the first option, and reports the choice in pqMessages.
                        producer = Producers[1];
                        pqMessages += "Producer selected to complete quote was " + producer + ". A default can be selected by running a quote in Execute.\r\n";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Please select producer:", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select producer:";
                        CB.cboComboBox.DataSource = Producers;
                        CB.lblEntry.Text = "Producer";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        producer = CB.cboComboBox.Text;
                        // Ticking always-use stores the producer as this carrier's default. The Id
                        // of an existing producer default is reused, or 0 when there is none.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            List<CarrierDefault> CDList = new List<CarrierDefault>();
                            CarrierDefault CD = new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "TexasFairPlanProducer", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TexasFairPlanProducer")?.Id ?? 0 };
                            CDList.Add(CD);
                            QRFrontDoorClient.SaveCarrierDefaults(CDList);
                        }
                        CB = null;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName);
                if (browser.SelectListByNameSetBySelection("ProducerCode", producer, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Create Account", LogFileName);
                if (browser.ButtonByTextClick("Create Account", "Highlight", "UseRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Create Account.", LogFileName, true);
            }
            while (HeaderByTextExists("h1", "New Account Details") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // While waiting, a required-field warning with the producer still on "Choose
                // Producer Code" means no producer was accepted. Hands-free mode records a zero
                // quote, marks the run invalid and closes the browser. Manual mode asks the user
                // to choose.
                if (browser.SpanByTextExists("This is a required field") && browser.SelectListByNameGetSelection("ProducerCode").Contains("Choose Producer Code"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Producer Code is Required", LogFileName);
                        CreateZeroQuote("Producer Code is required. Please run in Execute and save a producer as a default.");
                        result = "Missing Required Field";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Producer Code is required. Please make selection, and save selection as a default if desired.", LogFileName, true);
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Searches for an existing account by last name for individuals, or by estate or trust
        /// name after switching the account type. Hands-free mode always goes on as a new customer,
        /// and manual mode lets the user pick an existing account.
        /// </summary>
        private string SearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Search Page", LogFileName);
            string id = "";
            if (!searchPageVisited)
            {
                searchPageVisited = true;
                if (client.EntityType == "Individual")
                {
                    id = GetIdByLabelFor("Last Name");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, client.NameLast, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                else
                {
                    SetRadioButtonValueByLabelText("Account Type", "Estate/Trust");
                    id = GetIdByLabelFor("Estate/Trust Name");
                    if (!string.IsNullOrEmpty(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Estate/Trust Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(id, client.EntityName, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                if (browser.ButtonByValueClick("Search", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue as a New Customer", LogFileName);
                browser.ButtonByTextClick("Continue as a New Customer","UseRegEx");
            }
            else
            {
                // The prompt text depends on whether the portal reported no results under its
                // five-letter minimum for last names.
                if (HeaderByTextExists("h4", "No results found. At least five letters are required for last name."))
                {
                    infoBox.Update(browser.SafehWnd(), "Click Continue as a New Customer to continue.", LogFileName, true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Use existing account or click Continue as a New Customer to continue.", LogFileName, true);
                }
            }
            // The Continue as a New Customer button is the marker; it disappears whether the user
            // continues as new or opens an existing account.
            while (browser.ButtonByTextExists("Continue as a New Customer", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Reads coverages back from the quote page into the quote by form type. Homeowners takes
        /// the dwelling limit, derives B and D from the first and third "% of Dwelling Coverage"
        /// texts, and derives C from the selected percent in the second select. Dwelling/Fire reads
        /// only A and B. Condominium and Tenant keep the requested Coverage A, read C from the
        /// Limit box and derive D from its personal property percentage.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (formType == "Homeowners")
            {
                PQ.CoverageA = GetDivTextByLabelText("Limit");
                PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, GetDivTextByLabelText("Limit - % of Dwelling Coverage"));
                PQ.CoverageC = CF.GetCoverageCByPercent(PQ.CoverageA, GetSelectListSelectionByLabelText("Limit - % of Dwelling Coverage", 1));
                PQ.CoverageD = CF.GetCoverageDFromPercent(PQ.CoverageA, GetDivTextByLabelText("Limit - % of Dwelling Coverage", 2));
                PQ.CoverageE = CF.GetNumbersOnly(GetSelectListSelectionByLabelText("Liability Limit"));
                PQ.CoverageF = CF.GetNumbersOnly(GetDivTextByLabelText("Limit - Per Person"));
                PQ.AllOtherPerils = GetSelectListSelectionByLabelText("Other Perils");
                PQ.WindHailDeductible = PQ.WindHailDeductible;
            }
            else if (formType == "Dwelling/Fire") 
            {
                PQ.CoverageA = GetDivTextByLabelText("Limit");
                PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, GetDivTextByLabelText("Limit - % of Dwelling Coverage"));
            }
            else if (formType == "Condominium" || formType == "Tenant")
            {
                PQ.CoverageA = ho.CoverageA;
                PQ.CoverageB = "";
                PQ.CoverageC = GetTextBoxValueByLabelText("Limit");
                PQ.CoverageD = CF.GetCoverageDFromPercent(PQ.CoverageC, GetDivTextByLabelText("Limit - % of Personal Property Coverage"));
                PQ.CoverageE = CF.GetNumbersOnly(GetSelectListSelectionByLabelText("Liability Limit"));
                PQ.CoverageF = CF.GetNumbersOnly(GetDivTextByLabelText("Limit - Per Person"));
                PQ.AllOtherPerils = GetDivTextByLabelText("Deductible");
                PQ.WindHailDeductible = PQ.WindHailDeductible;
            }
            // Whatever the form type, both deductibles are passed through DeductibleFormatter as
            // the final step, so values read from the page and values left from before end in the
            // same format.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }
        /// <summary>
        /// Fills the login form once and then waits while the username box is present. It watches
        /// for invalid credentials, an expired password, a locked account or an unauthorized
        /// account. In hands-free mode any of these records a zero quote, marks the run invalid and
        /// closes the browser.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);
            bool falseLogin = false;
            while (browser.TextBoxByIdExists("frmLogin_UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByTextExists("Invalid username provided") || browser.ElementByTextExists("The information you entered does not match our system records. Please enter your information again."))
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
                        // falseLogin is shared by all four errors, so manual mode reacts only to
                        // the first one seen in this call. Credentials are checked and reloaded,
                        // and the form is refilled only when the username or password differs from
                        // what was there before.
                        if (!falseLogin)
                        {
                            falseLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            var err = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool doordiffer = false;
                            if (err.Username != CLI.Username || err.Password != CLI.Password) doordiffer = true;
                            if (doordiffer) FillLogin();
                        }
                    }
                }
                if (browser.DivByTextExists("Password Expired"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Password is Expired", LogFileName);
                        CreateZeroQuote("Password is Expired. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!falseLogin)
                        {
                            falseLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Password is Expired", LogFileName, true);
                            var err = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool doordiffer = false;
                            if (err.Username != CLI.Username || err.Password != CLI.Password) doordiffer = true;
                            if (doordiffer) FillLogin();
                        }
                    }
                }
                if (browser.DivByTextExists("Account Locked For Your Protection"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Account is Locked", LogFileName);
                        CreateZeroQuote("Account is Locked. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!falseLogin)
                        {
                            falseLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Account is locked due to too many failed logins, please wait and try quoting again.", LogFileName, true);
                            var err = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool doordiffer = false;
                            if (err.Username != CLI.Username || err.Password != CLI.Password) doordiffer = true;
                            if (doordiffer) FillLogin();
                        }
                    }
                }
                if (browser.SpanByTextExists("not authorized to access this application", "UseRegEx"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Account is not authorized", LogFileName);
                        CreateZeroQuote("Account is not authorized. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!falseLogin)
                        {
                            falseLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Account is not authorized. Enter authorized credentials or clsoe page to continue to next quote.", LogFileName, true);
                            var err = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            bool doordiffer = false;
                            if (err.Username != CLI.Username || err.Password != CLI.Password) doordiffer = true;
                            if (doordiffer) FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Enters username and password, accepts the terms checkbox and clicks Login. It stops at
        /// the first step that reports "NoPage", leaving the remaining steps undone.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByIdSetValue("frmLogin_UserName", CLI.Username, "Highlight") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("frmLogin_Password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Checking Agreement", LogFileName);
            if (browser.CheckBoxByIdCheck("termsAndConditions", "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            if (browser.ButtonByIdClick("btnLogin", "Highlight", "NoRegEx") == "NoPage")
                return;
        }

        /// <summary>
        /// The portal's failed-attempt page ends a hands-free run as invalid logins. Manual mode
        /// waits until the user closes the site or the page changes.
        /// </summary>
        private string LoginAttemptFailedPage()
        {
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Login Attempt Failed", LogFileName);
                CreateZeroQuote("Site reports 'Login Attempt Failed'. Unable to quote at this time.");
                result = "Invalid Logins";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Login Attempt Failed. Close Site to Continue with Next Quote", LogFileName, true);
            }
            while (browser.ElementByTextExists("Login Attempt Failed") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Starts a new quote from the dashboard. With a Chrome browser, the first anchor whose
        /// ui-sref is "newQuoteSearch" is clicked, and the "Quote" div is clicked after that in all
        /// cases. The Dashboard span is the marker that is waited on.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!homePageVisited)
            {
                homePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking QUOTE", LogFileName);
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    var button = browserChrome.FindElementsByXPath("//a[@ui-sref=\"newQuoteSearch\"]");
                    if (button.Count > 0) button[0].Click();
                }
                if (browser.DivByTextClick("Quote", "UseRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.SpanByTextExists("Dashboard") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) 
            { 
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Saves a quote whenever the premium shown is a new non-zero amount. The premium text is
        /// cut to digits and decimal points and compared with wo. Only a value different from the
        /// one last stored there is saved, so repeated scans of the same page do not add the same
        /// quote twice.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            string premiumText = HeaderByTextGetPremium("h2", "Total Policy Premium");
            premiumText = CF.GetNumbersAndDecimalOnly(premiumText);
            if (premiumText != "0" && premiumText != wo)
            {
                wo = premiumText;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The policy id is every digit in the div whose text contains the form type plus "
                // - Quote", so "Homeowners - Quote 1234567" gives "1234567".
                PQ.PolicyId = CF.GetNumbersOnly(browser.DivByTextGetFullText(formType + " - Quote"));
                PQ.PremiumText = wo;
                // Hands-free mode saves, logs out without waiting, closes any page dialog and
                // closes the browser. Manual mode saves and then asks the user to log out and
                // close.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("Log out", "HighLight", "NoRegEx", "NoWait");
                    if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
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
            // The loop leaves early when the user recalculates to a different non-zero premium, so
            // the next scan returns here and saves that premium as well.
            while (HeaderByTextExists("h1", "Coverage Summary") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string newPremiumText = HeaderByTextGetPremium("h2", "Total Policy Premium");
                newPremiumText = CF.GetNumbersAndDecimalOnly(newPremiumText);
                if (newPremiumText != wo && newPremiumText != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Exact-match mapping of the client's breed to the carrier's list; "Mixed Breed" becomes
        /// "A mix of any of these breeds" and unlisted breeds become "Other".
        /// </summary>
        private string GetDogBreed(string Submitted)
        {
            switch (Submitted)
            {
                case "Akita":
                    return "Akita";
                case "Miniature Bull Terrier":
                    return "Bull Terrier";
                case "Chow Chow":
                    return "Chow";
                case "Doberman Pinscher":
                    return "Doberman Pinscher";
                case "German Shepherd":
                    return "German Shepherd";
                case "Pit Bull":
                    return "Pit Bull";
                case "Rottweiler":
                    return "Rottweiler";
                case "Staffordshire Bull Terrier":
                    return "Staffordshire Bull Terrier";
                case "Mixed Breed":
                    return "A mix of any of these breeds";
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Maps policy form names to the carrier's four policy types. HO-8 and the DP and MDP forms
        /// become "Dwelling/Fire", mobile home owners counts as "Homeowners", and any unlisted form
        /// also defaults to "Homeowners".
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-5: Comprehensive Home Owners Policy":
                case "MHO: Mobile Home Owners Policy":
                    return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Tenant";
                case "HO-6: Condo Owners Policy":
                    return "Condominium";
                case "HO-8: Actual Cash Value":
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "Dwelling/Fire";
                default:
                    return "Homeowners";
            }
        }
        /// <summary>
        /// Only "Secondary" and "Seasonal" keep their own value; "Rental", "Primary" and anything
        /// else become "Primary".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    return "Primary";
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    return "Primary";
                default:
                    return "Primary";
            }
        }
        /// <summary>
        /// Used only for tenants. Single family and multi-family buildings are "Dwelling", town and
        /// row houses share one option, condos and apartments share another, and unknown values
        /// fall back to "Dwelling".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse or Rowhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Dwelling";
                case "Condo":
                case "Apartment":
                    return "Apartment/Condo";
                case "Mobile Home":
                    return "Mobile Home or Other Building";
                default:
                    return "Dwelling";
            }
        }
        /// <summary>
        /// Rounds story counts to the carrier's choices. "1.5" becomes "1 1/2", "Bi-Level" becomes
        /// "2", "4" and "Tri-Level" become "3", and unknown values become "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1 1/2";
                case "2":
                case "Bi-Level":
                    return "2";
                case "2.5":
                    return "2 1/2";
                case "3":
                case "4":
                case "Tri-Level":
                    return "3";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// A mobile home overrides the construction field. Mixed masonry values recurse with the
        /// home's FrameConstruction (50/50 and 67/33) or MasonryConstruction (75/25) field.
        /// Unmatched values return "", and the select helper is then asked for an empty option.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            if (isMobileHome == "Yes") return "Mobile Home";
            switch (Submitted)
            {
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Brick or Stone Veneer";
                case "Frame":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                    return "Frame";
                case "Concrete Block - Stucco":
                case "Frame - Stucco":
                case "Asbestos":
                    return "Asbestos/Stucco/Cement Fiber";
                case "Concrete Block":
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                case "Logs":
                    return "Solid Masonry";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);
                default:
                    return "";
            }
        }
        /// <summary>
        /// Crawl spaces of any percentage become "Crawl Space", open or pier foundations become
        /// "Raised Piers", and unknown values become "Slab". "Basement" turns on the basement area
        /// step in ConstructionPage.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                case "Piers (elevated)":
                    return "Raised Piers";
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab";
            }
        }
        /// <summary>
        /// Only copper, galvanized and PVC have their own options; everything else, including
        /// blank, returns "Other", which makes ConstructionPage type the raw value into Specify
        /// other.
        /// </summary>
        private string GetPlumbingType(string Submitted)
        {
            switch (Submitted)
            {
                case "Copper":
                    return "Copper";
                case "Galvanized":
                    return "Galvanized";
                case "PVC":
                    return "PVC";
                case "PEX":
                case "Polybutylene":
                default:
                    return "Other";
            }
        }
        /// <summary>
        /// Shingle types and "Other" become composite shingle, tile variants share one option,
        /// poured concrete becomes fiber cement/concrete, rubber becomes "Plastic", and unknown
        /// values become composite shingle.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Composite Shingle":
                case "Asphalt Shingle":
                case "Architectural Shingles":
                case "Other":
                    return "Composite Shingle";
                case "Tar and Gravel":
                    return "Tar and Gravel (Built-Up)";
                case "Barrel Tile":
                case "Flat Tile":
                case "Tile":
                case "Tile-Concrete":
                    return "Tile (Concrete or Clay)";
                case "Wood Shingle":
                    return "Wood (Shingle, Shake, Hardboard etc.)";
                case "Metal":
                    return "Metal";
                case "Superior Construction w/Poured Concrete":
                case "Poured Concrete":
                    return "Fiber Cement/Concrete";
                case "Rubber":
                    return "Plastic";
                default:
                    return "Composite Shingle";
            }
        }
        /// <summary>
        /// Buckets the percentage up to the carrier's 50%, 60% or 75%. "35%" becomes "50%", "55%"
        /// becomes "60%", "70%" becomes "75%". Values above 75% or not listed fall back to "50%".
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "20%":
                case "25%":
                case "30%":
                case "35%":
                case "40%":
                case "45%":
                case "50%":
                    return "50%";
                case "55%":
                case "60%":
                    return "60%";
                case "65%":
                case "70%":
                case "75%":
                    return "75%";
                default:
                    return "50%";
            }
        }
        /// <summary>
        /// Liability limits of $200,000 or more become "300,000"; $0, $100,000 and unlisted values
        /// become "100,000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "100,000";
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "300,000";
                default:
                    return "100,000";
            }
        }
        /// <summary>
        /// A percentage deductible is passed through as it is. A dollar amount becomes a share of
        /// Coverage A: $1,000 on $250,000 is 0.4, giving "1%", while $5,000 on $200,000 is 2.5,
        /// giving "2%". Blank or other text gives "1%".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("%"))
                return Submitted;
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                double Check = ((Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(ho.CoverageA))) * 100);
                if (Check <= 1)
                    return "1%";
                else
                    return "2%";
            }
            return "1%";
        }
        /// <summary>
        /// Blank, "None", electric and unknown sources map to "Electricity"; propane and all oil
        /// tanks map to "Other", which matters for condominiums in ConstructionPage.
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "Electricity";
                case "Gas":
                    return "Gas";
                case "Electric":
                    return "Electricity";
                case "Propane":
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    return "Other";
                default:
                    return "Electricity";
            }
        }
        /// <summary>
        /// Only the first garage in the list is used. Capacity rounds to 1, 2 or 3 cars, and the
        /// type text picks attached, built-in, detached or carport, so capacity "2.5" with type
        /// "Detached Garage" yields "Detached Garage - 2 Car". An empty list gives "No Garage".
        /// </summary>
        private string GetGarage(List<Garages> garages)
        {
            if (!garages.Any())
            {
                return "No Garage";
            }
            else
            {
                Garages garage = garages.First();
                string capacity;
                switch (garage.Capacity)
                {
                    case "1":
                    case "1.5":
                        capacity = "1 Car";
                        break;
                    case "2":
                    case "2.5":
                        capacity = "2 Car";
                        break;
                    case "3":
                    case "3.5":
                    case "4":
                    case "4.5":
                    case "5":
                        capacity = "3 Car";
                        break;
                    default:
                        capacity = "1 Car";
                        break;
                }
                string type;
                if (garage.Type == "Attached")
                {
                    type = "Attached Garage";
                }
                else if (garage.Type == "Built in")
                {
                    type = "Built-In";
                }
                else if (garage.Type.Contains("Detached"))
                {
                    type = "Detached Garage";
                }
                else if (garage.Type.Contains("Carport"))
                {
                    type = "Attached Carport";
                }
                else
                {
                    type = "Attached Garage";
                }
                return type + " - " + capacity;
            }
        }
        /// <summary>
        /// Finds the id of the input a label points to through its "for" attribute, with '*'
        /// removed from the text first. Matching is exact, or contains() when useRegEx is set. With
        /// exactly one match num is ignored; otherwise the match at index num is used. If no label
        /// matches, a span is searched and the "for" of its parent is used. Any exception, such as
        /// num beyond the matches, and any missing id give "".
        /// </summary>
        private string GetIdByLabelFor(string text, bool useRegEx = false, int num = 0)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    var elem = (useRegEx) ? browserChrome._driver.FindElements(By.XPath("//label[contains(text(), \"" + text.Replace("*","") + "\")]")) : browserChrome._driver.FindElements(By.XPath("//label[text()=\"" + text.Replace("*", "") + "\"]"));
                    if (elem.Count > 0)
                    {
                        string ID = (elem.Count == 1) ? elem[0].GetAttribute("for") : elem[num].GetAttribute("for");
                        if (!string.IsNullOrWhiteSpace(ID)) return ID;
                    }
                    else
                    {
                        elem = (useRegEx) ? browserChrome._driver.FindElements(By.XPath("//span[contains(text(), \"" + text.Replace("*", "") + "\")]")) : browserChrome._driver.FindElements(By.XPath("//span[text()=\"" + text.Replace("*", "") + "\"]"));
                        if (elem.Count > 0)
                        {
                            string ID = (elem.Count == 1) ? browserChrome.Parent(elem[0], 1).GetAttribute("for") : browserChrome.Parent(elem[num], 1).GetAttribute("for");
                            if (!string.IsNullOrWhiteSpace(ID)) return ID;
                        }
                    }
                }
            }
            catch (Exception) { }
            return "";
        }
        /// <summary>
        /// Clicks a Yes/No radio pair. The first span containing the label text at position index
        /// is found, then its parent's next sibling holds the inputs. "Yes" clicks the first input;
        /// any other value, including "No", blank or null, clicks the second. There is no exception
        /// handling, so a missing sibling or fewer than two inputs raises to the caller.
        /// </summary>
        private void SetRadioButtonValueByLabelText(string labelText, string value, int index = 0)
        {
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var labelList = browserChrome.FindElementsByXPath("//span[contains(text(), \"" + labelText + "\")]");
                if (labelList.Count > 0)
                {
                    IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                    parent = browserChrome.NextSibling(parent, 1);
                    var radios = parent.FindElements(By.TagName("input"));
                    string radioId = value == "Yes" ? radios[0].GetAttribute("id") : radios[1].GetAttribute("id");
                    browser.RadioButtonByIdClick(radioId, "Highlight");
                    CF.WaitUsingTicks(1);
                }
            }
        }
        /// <summary>
        /// Sets a select located by a span whose text equals labelText, using the index-th such
        /// span. The select is given the id "setValue" through JavaScript so the id-based browser
        /// call can reach it, and the id is set to "" afterwards so the next helper's "setValue"
        /// lookup cannot find this element. Exceptions are swallowed, so a label that is not found
        /// does nothing.
        /// </summary>
        private void SetSelectListSelectionByLabelText(string labelText, string value, int index = 0)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    var labelList = browserChrome.FindElementsByXPath("//span[text()=\"" + labelText + "\"]");
                    if (labelList.Count > 0)
                    {
                        IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                        parent = browserChrome.NextSibling(parent, 1);
                        var selects = parent.FindElements(By.TagName("select"));
                        if (selects.Count > 0)
                        {
                            browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", selects[0], "setValue");
                            browser.SelectListByIdSetBySelection("setValue", value);
                            browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", selects[0], "");
                        }
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Same id-swap approach as the select helper, applied to the first input next to the
        /// exactly matching span. Errors are swallowed.
        /// </summary>
        private void SetTextBoxByLabelText(string labelText, string value, int index = 0)
        {
            try
            {
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    var labelList = browserChrome.FindElementsByXPath("//span[text()=\"" + labelText + "\"]");
                    if (labelList.Count > 0)
                    {
                        IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                        parent = browserChrome.NextSibling(parent, 1);
                        var textBoxes = parent.FindElements(By.TagName("input"));
                        if (textBoxes.Count > 0)
                        {
                            browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", textBoxes[0], "setValue");
                            browser.TextBoxByIdSetValue("setValue", value);
                            browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", textBoxes[0], "");
                        }
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads the first input beside the exactly matching span through the same temporary
        /// "setValue" id, returning "" when the label or input is not found.
        /// </summary>
        private string GetTextBoxValueByLabelText(string labelText, int index = 0)
        {
            string value = "";
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var labelList = browserChrome.FindElementsByXPath("//span[text()=\"" + labelText + "\"]");
                if (labelList.Count > 0)
                {
                    IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                    parent = browserChrome.NextSibling(parent, 1);
                    var textBoxes = parent.FindElements(By.TagName("input"));
                    if (textBoxes.Count > 0)
                    {
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", textBoxes[0], "setValue");
                        value = browser.TextBoxByIdGetValue("setValue");
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", textBoxes[0], "");
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Reads the chosen option of the select beside the exactly matching span, through the
        /// temporary "setValue" id; returns "" when it is not found.
        /// </summary>
        private string GetSelectListSelectionByLabelText(string labelText, int index = 0)
        {
            string selection = "";
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var labelList = browserChrome.FindElementsByXPath("//span[text()=\"" + labelText + "\"]");
                if (labelList.Count > 0)
                {
                    IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                    parent = browserChrome.NextSibling(parent, 1);
                    var selects = parent.FindElements(By.TagName("select"));
                    if (selects.Count > 0)
                    {
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", selects[0], "setValue");
                        selection = browser.SelectListByIdGetSelection("setValue");
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", selects[0], "");
                    }
                }
            }
            return selection;
        }
        /// <summary>
        /// Returns the text of the first span inside the container next to the label, which is how
        /// read-only values such as limits are shown. The span is highlighted, and "" is returned
        /// when nothing matches.
        /// </summary>
        private string GetDivTextByLabelText(string labelText, int index = 0)
        {
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var labelList = browserChrome.FindElementsByXPath("//span[text()=\"" + labelText + "\"]");
                if (labelList.Count > 0)
                {
                    IWebElement parent = browserChrome.Parent(labelList[index], 1, "*");
                    parent = browserChrome.NextSibling(parent, 1);
                    var spans = parent.FindElements(By.TagName("span"));
                    if (spans.Count > 0)
                    {
                        browserChrome.HighlightElement(spans[0]);
                        return spans[0].Text;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Clicks the index-th element of the given tag whose text contains the given text; used to
        /// expand collapsible groups such as Roof or Heating before their fields are looked up.
        /// </summary>
        private void HeaderByTextClick(string headerTag, string text, int index = 0)
        {
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var elementList = browserChrome.FindElementsByXPath("//" + headerTag + "[contains(text(), \"" + text + "\")]");
                if (elementList.Count > 0)
                {
                    browserChrome.HighlightElement(elementList[index]);
                    browserChrome.ClickElement(elementList[index]);
                }
            }
        }
        /// <summary>
        /// Returns true only when the index-th matching header is displayed, so a header that is
        /// present but hidden counts as absent. This lets the page wait loops end when a page is
        /// hidden rather than removed. Errors give false.
        /// </summary>
        private bool HeaderByTextExists(string headerTag, string text, int index = 0)
        {
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                try
                {
                    var elementList = browserChrome.FindElementsByXPath("//" + headerTag + "[contains(text(), \"" + text + "\")]");
                    if (elementList.Count > 0)
                    {
                        return elementList[index].Displayed;
                    }
                } catch { }
            }
            return false;
        }
        /// <summary>
        /// Returns the full text of the first matching header, label included; PremiumPage strips
        /// it to digits and decimal points itself.
        /// </summary>
        private string HeaderByTextGetPremium(string headerTag, string text)
        {
            string premium = "";
            AutomateChrome browserChrome = browser as AutomateChrome;
            if (browserChrome != null)
            {
                var elementList = browserChrome.FindElementsByXPath("//" + headerTag + "[contains(text(), \"" + text + "\")]");
                if (elementList.Count > 0)
                {
                    premium = elementList[0].Text;
                }
            }
            return premium;
        }
        /// <summary>
        /// Writes into the first displayed input bound to the given ng-model, using the temporary
        /// "setValue" id. When no input is displayed, elem is null and the resulting exception is
        /// caught and written to the log instead of being raised.
        /// </summary>
        private void TextBoxByNgModelSetValue(string ngModel, string value)
        {
            try
            {
                Logging.writeLog("Attempting to set the VALUE of a TEXTFIELD with an ngModel text of " + ngModel + " to " + value, LogFileName);
                AutomateChrome browserChrome = browser as AutomateChrome;
                if (browserChrome != null)
                {
                    var elems = browserChrome.FindElementsByXPath("//input[@ng-model=\"" + ngModel + "\"]");
                    if (elems.Count > 0)
                    {
                        var elem = elems.FirstOrDefault(t => t.Displayed);
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", elem, "setValue");
                        browser.TextBoxByIdSetValue("setValue", value, "Highlight");
                        browserChrome.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", elem, "");
                    }
                }
                CF.WaitUsingTicks(1);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error setting SELECTLIST selection - " + e.Message, LogFileName);
            }
        }
    }
}
