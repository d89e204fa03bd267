/*
 * Automates a flood quote on a carrier web site. CarrierSpecificTranslator first turns the lead
 * into the site's option texts and radio ids and stores them in fields that the page handlers read
 * later. The base loop calls ScanForPage over and over; it probes element ids in a fixed order and
 * returns the handler for the page now shown. Each handler fills its page once, guarded by a
 * Visited flag, asks the user through modal dialogs for missing answers, then polls until the page
 * changes. The zone page copies the site's zone, panel and community back into the host form, and
 * the premium page records the rate through FQ and CreateQuote.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Css.Parser;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using static CyviRix.Automation.StringAction;
using CyviRix.EllaNia;
using SeleniumExtras.WaitHelpers;

namespace CyviRix
{
    internal class Site_Mirabex_Flood : WebSiteFloodCarrier
    {
        /// <summary>
        /// The user's entry for the total net area of permanent openings, typed into the tsqins
        /// box. It is asked only when the foundation text is a crawlspace or an elevated enclosure.
        /// </summary>
        string totCrwlSpArea;
        /// <summary>
        /// One-time guards. Each handler or fill routine sets its flag on first entry, because
        /// ScanForPage returns the same handler on every scan while a page stays up. Without them
        /// fields would be refilled and dialogs shown again each pass. PolicyTypePage clears
        /// BuildingInfoVisited on purpose to force a full refill of the building section.
        /// </summary>
        bool EmailVisited;
        bool InsuredInfoVisited;
        bool PropertyVisited;
        bool PolicyTypeVisited;
        bool UnderwritingVisited;
        bool BuildingInfoVisited;
        /// <summary>
        /// Set on the first scan that finds an open browser, so the window is maximized and raised
        /// only once per run.
        /// </summary>
        bool siteMaxed;
        /// <summary>
        /// Parsed from a per-user carrier default. When true, FillLogin ticks the company-code box
        /// and also enters the username as the agency number. TryParse leaves it false for a
        /// missing or non-boolean value.
        /// </summary>
        bool choiceFloodAgent;

        /// <summary>
        /// Radio-button id for the "is the insured a business" question, chosen in
        /// CarrierSpecificTranslator from the client's entity type.
        /// </summary>
        string isBusinessRB;
        /// <summary>
        /// The first name, with the middle name appended after a space when one is present.
        /// </summary>
        string nameFirst;
        /// <summary>
        /// A ten-digit phone number with formatting removed. It stays null when no phone on the
        /// lead has exactly ten digits, and PropertyPage then leaves the site's phone box as it is.
        /// </summary>
        string phoneNumber;

        /// <summary>
        /// The user's Yes/No answer to requesting a flood zone determination. FloodZonePage reads
        /// it later, so it must be set before the zone results page is handled.
        /// </summary>
        string floodZoneRequest;
        /// <summary>
        /// Choices offered when no delivery-method default is saved. The chosen text selects radio
        /// emailfaxE, emailfaxF or emailfaxB.
        /// </summary>
        internal List<string> deliveryMethodList = new List<string>() { "Email", "Fax", "Both" };
        internal List<string> estimateTypeList = new List<string>() { "Quote", "Indication" };
        /// <summary>
        /// Scratch holder for whichever radio or input id is about to be clicked. Several methods
        /// share it, so its value is only meaningful right after it is assigned.
        /// </summary>
        string controlID;
        /// <summary>
        /// Delivery method for the zone determination, loaded from a saved default. Null or empty
        /// makes PropertyPage prompt for it.
        /// </summary>
        string deliveryMethod;
        string faxNumber;
        string attention;

        /// <summary>
        /// Community number from the lead. When it is empty, PropertyPage asks the user to pick one
        /// from the site's tcomno list.
        /// </summary>
        string community;
        /// <summary>
        /// Zone code normalized by GetFloodZone, e.g. "a5" becomes "A05". PropertyPage may cut it
        /// to its first letter, or replace it with the user's choice, when the site's list does not
        /// contain it.
        /// </summary>
        string floodZone;
        /// <summary>
        /// Site text for the waiting-period list. Empty means the user is asked to pick from the
        /// site's own options.
        /// </summary>
        string waitingPeriod;
        /// <summary>
        /// Site option texts mapped from the home record by GetStructureType, GetFoundation and
        /// GetConstructionType. constructionDate is January 1 of the year built, or null when the
        /// year is missing.
        /// </summary>
        string structureType;
        string foundationType;
        string constructionType;
        string constructionDate;

        /// <summary>
        /// "Preferred" or "Regular", derived in FillPropertyInfo from siteFloodZone or picked by
        /// the user.
        /// </summary>
        string policyType;
        /// <summary>
        /// tenant, rental, underConstruction, entireBuilding and elevated hold radio ids ending in
        /// Yes or No. The fill methods click them directly, and tenant is tested with
        /// Contains("Yes") to decide on follow-up questions.
        /// </summary>
        string tenant;
        /// <summary>
        /// Radio id set from the user's Yes/No answer to the tenant's insurable-interest question
        /// in FillPropertyInfo.
        /// </summary>
        string insuredInterest;
        string rental;
        string occupancy;
        string buildingPurpose;
        string buildingDescription;
        string underConstruction;
        string overWater;
        string additions;
        /// <summary>
        /// Starts as a radio id (tprncpA, B or C). When the site shows the tprncp select list
        /// instead, FillBuildingInformation recomputes it as option text.
        /// </summary>
        string ownerOccupiedPercent;
        string floors;
        /// <summary>
        /// Building coverage as a digits-only string, capped at 250000. coverageC is contents
        /// coverage, capped at 100000 and defaulting to 100000.
        /// </summary>
        string coverageA;
        string coverageC;
        /// <summary>
        /// Map panel and suffix joined by '|', with a leading "0" added to a three-character panel.
        /// If the user picks from the mapPanelSuffix list, the chosen text replaces it.
        /// </summary>
        string mapPanel;
        /// <summary>
        /// Zone read back from the site, either the tcurzon selection or the zone information page.
        /// It is preferred over floodZone when the quote is recorded and decides the policy type.
        /// </summary>
        string siteFloodZone;
        /// <summary>
        /// Community number and description, panel and suffix scraped from the site. The
        /// flood-details update compares them with the lead and offers to save them.
        /// </summary>
        string siteCommunityNumber;
        string siteCommunityDesc;
        string siteMapPanel;
        string siteMapPanelSuffix;
        /// <summary>
        /// The garage radio id, plus the square feet, finish and use of the first attached or
        /// built-in garage. The last three stay unset when no such garage exists.
        /// </summary>
        string garage;
        string garageSqFt;
        string garageFinished;
        string garageUse;
        string elevated;
        /// <summary>
        /// Requested deductible in dollars, 1250 when the lead has none. PremiumPage picks the
        /// first rating row whose deductible is at least this amount.
        /// </summary>
        int floodDeductible;
        string replacementCost;
        /// <summary>
        /// Deductible read from the chosen rating row, digits only. It takes precedence over
        /// floodDeductible in the recorded quote.
        /// </summary>
        string siteFloodDeductible;
        string effectiveDate;
        /// <summary>
        /// Integer building coverage, used to match rating rows when the table has a deductible
        /// column. It stays 0 if coverageA could not be parsed.
        /// </summary>
        int covAInt;
        /// <summary>
        /// Last text read from the content div. It is used to detect the pending-determination page
        /// and to wait until that page goes away.
        /// </summary>
        string content;
        string elevationCert;
        /// <summary>
        /// Set once CheckForErrors has found the certificate-required error and created a zero
        /// quote. This keeps the underwriting wait loop from creating another quote on each pass.
        /// </summary>
        bool closed;
        /// <summary>
        /// Saved default answer for what the construction date is based on. When it is empty,
        /// FillPropertyInfo prompts and can save the answer.
        /// </summary>
        string constructionDateBasedOn;
        string grandfatherMap;
        string mandatory;
        string entireBuilding;
        string zoneDocumentType;
        string emailAddress;
        string agentEmailAddress;
        /// <summary>
        /// Cleared at the start of FillBuildingInformation and set by FillElevationCert. This keeps
        /// the certificate step at the end of FillBuildingInformation from running again when the
        /// building section already ran it.
        /// </summary>
        bool elevationFilled;
        /// <summary>
        /// User entries for the enclosure's square footage and for its number of permanent
        /// openings. The prompt's MaxLength of 6 limits each to six characters.
        /// </summary>
        string enclCrwlSpSqFt;
        string enclCrwlSpPermOp;
        // Entry checks for FormFixEntry.
        const string Numeric = "Numeric";
        const string Positive = "Positive";

        /// <summary>
        /// Display name used in status messages and when looking up stored login credentials for
        /// this carrier.
        /// </summary>
        public override string CarrierName
        {
            get { return "Mirabex Flood"; }
        }

        /// <summary>
        /// Fixed carrier identifier, built from the same literal on each get, so every value
        /// compares equal. It keys saved defaults, the defaults request in FillLogin and the MFA
        /// pass-through.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return new Guid("a0fedfa6-33b1-11ea-b9f6-000d3a7ae61a"); }
        }

        /// <summary>
        /// Hands the lead records, the host form and the browser choice to the base class. All
        /// per-site preparation happens later, in GetDefaults and CarrierSpecificTranslator.
        /// </summary>
        public Site_Mirabex_Flood(FormQuoteRush quoteRush, Client C, HO H, Flood F, bool HandsFree = false, BrowserType BrowserType = BrowserType.Chrome) :
            base(quoteRush, C, H, F, HandsFree, BrowserType)
        {
        }

        /// <summary>
        /// One specific test username switches the run to the carrier's test site. Every other
        /// login uses the base class URL.
        /// </summary>
        protected override string GetCreateSiteURL()
        {
            if (CLI.Username == "QATESTUSER")
                return @"https://sqa.wrightflood.net/";
            else
                return base.GetCreateSiteURL();
        }

        /// <summary>
        /// Loads saved per-user answers. A missing default leaves its field null, which later makes
        /// the matching page prompt the user.
        /// </summary>
        protected override void GetDefaults()
        {
            constructionDateBasedOn = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexConstructionDateBasedOn")?.DefaultValue;
            deliveryMethod = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexZoneDeliveryMethod")?.DefaultValue;
            // TryParse writes false when the value is null or not a boolean, so the agency-number
            // login stays off unless it was saved as true.
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexFloodChoiceFloodAgent")?.DefaultValue, out choiceFloodAgent);
        }

        protected override void GetCurrentCoverages()
        {
        }
        /// <summary>
        /// Builds every site-ready value from the lead before any page is filled; the page handlers
        /// only read these fields. Lookups are tried in order with fallbacks, and two coverage caps
        /// are applied. It always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Needed for Mirabex Flood
            addDesc += "(NFIP Insurance)";

            // Any entity type other than exactly "Individual" is treated as a business, and the
            // business name box is filled later instead of the person names.
            if (client.EntityType == "Individual")
                isBusinessRB = "tbusnmNo";
            else
                isBusinessRB = "tbusnmYes";

            // Example: first name "Ann" with middle name "Lee" gives "Ann Lee". Without a middle
            // name, the first name is used alone.
            if (String.IsNullOrEmpty(client.NameMiddle))
                nameFirst = client.NameFirst;
            else
                nameFirst = client.NameFirst + " " + client.NameMiddle;

            // Both addresses go through CF.GetValidEMail. EmailPage treats an empty agent result
            // as invalid and waits for the user to type a valid address.
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            agentEmailAddress = CF.GetValidEMail(QRGlobals.User.EmailAddress);

            // Takes the first of the home, cell and alternate numbers that has exactly ten digits
            // after non-digits are removed. For example, "(555) 010-2000" gives "5550102000". An
            // eleven-digit number with a leading 1 is skipped.
            if (!String.IsNullOrEmpty(client.PhoneNumber) && CF.GetNumbersOnly(client.PhoneNumber).Length == 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
            else if (!String.IsNullOrEmpty(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell);
            else if (!String.IsNullOrEmpty(client.PhoneNumberAlt) && CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);

            structureType = GetStructureType(ho.StructureType);
            foundationType = GetFoundation(ho.FoundationType);
            constructionType = GetConstructionType(ho.ConstructionType);
            // Example: year built 1978 gives "01/01/1978". With no year, constructionDate stays
            // null and FillPropertyInfo skips the date box.
            if (!String.IsNullOrEmpty(ho.YearBuilt))
            {
                constructionDate = "01/01/" + ho.YearBuilt;
            }

            // Two answers are decided by substring of the form type. A form containing "HO-4"
            // marks a tenant, and one containing "DP" marks a rental, so "DP-3" gives not a tenant
            // but a rental. With no form type, both are No.
            if (!String.IsNullOrEmpty(ho.FormType))
            {
                if (ho.FormType.Contains("HO-4"))
                    tenant = "ttntinYes";
                else
                    tenant = "ttntinNo";

                if (ho.FormType.Contains("DP"))
                    rental = "trntliYes";
                else
                    rental = "trntliNo";
            }
            else
            {
                tenant = "ttntinNo";
                rental = "trntliNo";
            }

            // Computed with the older option texts. PolicyTypePage retries with useNewValues when
            // the site leaves this text unselected.
            waitingPeriod = GetWaitingPeriod(flood.WaitingPeriod, flood.CarrierType, false);
            buildingPurpose = "Residential";
            // GetOccupancy and GetBuildingDescription read ho.FormType directly, unlike the
            // null-checked branch above. The occupancy text depends on the number of families.
            occupancy = GetOccupancy(ho.Families);
            buildingDescription = GetBuildingDescription();
            if (ho.UnderConstruction)
                underConstruction = "tblgcsYes";
            else
                underConstruction = "tblgcsNo";
            // Only two over-water answers are ever produced: "Partially" when the underwriting
            // flag is set, and "Not Over Water" otherwise.
            if (ho.underwriting.OverWater)
            {
                overWater = "Partially";
            }
            else
            {
                overWater = "Not Over Water";
            }
            additions = "None";
            // The false flag yields a radio id from tprncpA to tprncpC. FillBuildingInformation
            // swaps in option text if the site shows a list instead.
            ownerOccupiedPercent = GetOwnerOccupiedPercent(ho.MonthsOwnerOccupied, false);

            // Only the exact structure types Condo and Apartment answer No to covering the entire
            // building.
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment")
                entireBuilding = "teblciNo";
            else
                entireBuilding = "teblciYes";

            // Only the exact "Piers (elevated)" foundation is answered as elevated.
            if (ho.FoundationType == "Piers (elevated)")
                elevated = "televtYes";
            else
                elevated = "televtNo";
            floors = GetStories(ho.Stories);
            // The flood record's building coverage wins over the home policy's Coverage A. Both
            // are passed through CF.RoundUp with 100.
            if (!String.IsNullOrEmpty(flood.BuildingCoverage))
            {
                coverageA = CF. RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage), 100);
            }
            else
            {
                coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 100);
            }

            // Replacement cost is copied before the cap below. A rounded building figure of 300000
            // leaves replacementCost at "300000" while coverageA becomes "250000".
            replacementCost = coverageA;

            // Cap the building coverage at the carrier's maximum here, since the carrier's own
            // rounding can push a value at the limit over it and cause an error on the site.
            try
            {
                // Example: "275000" parses to 275000, above the limit, so coverageA and covAInt
                // become 250000 and a notice is added to fqMessages. A value the converter rejects
                // is left unchanged by the empty catch, and covAInt keeps its previous value.
                covAInt = CF.ConvertStringToInteger(coverageA);
                if (covAInt > 250000)
                {
                    coverageA = "250000";
                    fqMessages += "Building Coverage set to $250,000, the maximum available.\r\n";
                    covAInt = 250000;
                }
            }
            catch { }

            // Contents coverage falls back from the flood record to the home's Coverage C, then to
            // a flat 100000 when neither is set.
            if (!String.IsNullOrEmpty(flood.ContentsCoverage))
            {
                coverageC = CF.RoundUp(CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage), 100);
            }
            else if (!String.IsNullOrEmpty(ho.CoverageC))
            {
                coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 100);
            }
            else
                {
                coverageC = "100000";
            }

            // Cap the contents coverage at the carrier's maximum for the same reason.
            try
            {
                // Same cap pattern at 100000. Only the string changes, since no integer contents
                // value is kept.
                int t = CF.ConvertStringToInteger(coverageC);
                if (t > 100000)
                {
                    coverageC = "100000";
                    fqMessages += "Contents Coverage set to $100,000, the maximum available.\r\n";
                }
            }
            catch { }

            // Defaults to no attached garage. The loop stops at the first garage whose type
            // contains "Attached" or "Built", so later garages are ignored. Finish and use are
            // always answered "Finished" and "Parking".
            garage = "tgatchNo";
            garageSqFt = "";
            foreach (Garages g in ho.GarageList)
            {
                if (!String.IsNullOrEmpty(g.Type) && (g.Type.Contains("Attached") || g.Type.Contains("Built")))
                {
                    garage = "tgatchYes";
                    garageSqFt = g.SquareFeet;
                    garageFinished = "Finished";
                    garageUse = "Parking";
                    break;
                }
            }

            // Digits are extracted before conversion, so "$2,000" becomes 2000. This conversion is
            // not inside a try block, unlike the coverage caps.
            if (!String.IsNullOrEmpty(flood.FloodDeductible))
            {
                floodDeductible = CF.ConvertStringToInteger(CF.GetNumbersOnly(flood.FloodDeductible));
            }
            else
            {
                floodDeductible = 1250;
            }

            // Zone from the home record. GetFloodZone uppercases it and pads single-digit A and V
            // zones.
            floodZone = GetFloodZone(ho.FloodZone);
            community = flood.CommunityNumber;

            // A three-character panel gets a leading zero. mapPanel starts null, and C# string
            // concatenation treats null as empty. So panel "123" with suffix "E" gives "0123|E",
            // and panel "0456" with suffix "F" gives "0456|F".
            if (!String.IsNullOrEmpty(flood.MapPanel) && flood.MapPanel.Length == 3)
            {
                mapPanel = "0";
            }

            mapPanel = mapPanel + flood.MapPanel + "|" + flood.MapPanelSuffix;

            // Preselects the zone document answer when the lead has an elevation certificate.
            // Otherwise PropertyPage prompts for it.
            if (flood.HaveFloodElevationCert)
            {
                zoneDocumentType = "An Elevation Certificate";
            }
            return true;
        }

        /// <summary>
        /// Before opening a stored quote URL, it waits for the user to finish MFA. It then opens
        /// the URL, logs in again if the login box came back, and clears the email popup.
        /// </summary>
        protected override void OpenPolicyURL(Uri uri)
        {
            // Wrightflood requires mfa now
            if (!browser.LinkByIdExists("Search"))
            {
                infoBox.Update(browser.SafehWnd(), "Complete MFA to continue policy search.", LogFileName, true);

                // Try for two and a half minutes.
                DateTime start = DateTime.Now;
                // Polls once per tick for the Search link text for up to 150 seconds, then
                // continues whether or not the link appeared.
                while (!browser.LinkByTextExists("Search") && CF.ElapsedTime(start) < 150)
                    CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Opening Policy URL...", LogFileName);
            // The base class performs the navigation itself; the status updates around it only
            // report progress.
            base.OpenPolicyURL(uri);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // Waits for the load plus two ticks, so the login box, if any, has rendered before it
            // is tested.
            browser.WaitForComplete();
            CF.WaitUsingTicks(2);
            // A username box on the opened page means the session ended, so the credentials are
            // entered again.
            if (browser.TextBoxByIdExists("username"))
                FillLogin();

            // Called every time. HandleEmailPopup stops at the first step that reports NoPage.
            HandleEmailPopup();
        }

        /// <summary>
        /// Finds a saved quote by number. It waits out MFA, clears the email popup, then goes
        /// through Search and Quote Search, chooses search by quote number, types the id and
        /// submits. Any step that reports NoPage ends the method without error.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // Wrightflood requires mfa now
            if (!browser.LinkByIdExists("Search"))
            {
                infoBox.Update(browser.SafehWnd(), "Complete MFA to continue policy search.", LogFileName, true);

                // Try for two and a half minutes.
                DateTime start = DateTime.Now;
                while (!browser.LinkByTextExists("Search") && CF.ElapsedTime(start) < 150)
                    CF.WaitUsingTicks(1);
            }

            HandleEmailPopup();

            infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
            if (browser.LinkByTextClick("Search", Highlight, NoRegEx) == NoPage)
                return;
            if (browser.LinkByTextClick("Quote Search", Highlight, NoRegEx) == NoPage)
                return;

            infoBox.Update(browser.SafehWnd(), @"Searching for Quote Number (" + PolicyID + ")", LogFileName);
            // The search type is chosen by its visible text before the id is typed. A one-tick
            // pause lets the box settle before the search button is clicked.
            if (browser.SelectListByIdSetBySelection("searchBy", @"Quote Number", Highlight, NoRegEx) == NoPage)
                return;
            if (browser.TextBoxByIdSetValue("quoteNumber", PolicyID) == NoPage)
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Search for quote", LogFileName);
            if (browser.ButtonByIdClick("searchButton", Highlight, NoRegEx) == NoPage)
            {
                return;
            }
        }

        /// <summary>
        /// Fills the site's email prompt with the logged-in user's address and confirms with Ok,
        /// pausing a tick after each step. A NoPage result at either step ends it early.
        /// </summary>
        void HandleEmailPopup()
        {
            infoBox.Update(browser.SafehWnd(), "Entering Email", LogFileName);
            if (browser.TextBoxByIdSetValue("ZEMAIL", QRGlobals.User.EmailAddress, Highlight+ NoRegEx) == NoPage)
                return;
            CF.WaitUsingTicks(1);
            if (browser.SpanByTextClick("Ok", Highlight, NoRegEx) == NoPage)
                return;
            CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Called repeatedly by the base loop. It returns the handler for the page now shown,
        /// CreateSite on the first pass when no browser is open, or null when nothing is
        /// recognized. Checks run in a fixed order and the first match wins, so a page whose
        /// controls also appear on other pages must be tested earlier.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            // Attaches to any existing window on the carrier's domain, so a session left open can
            // be reused or closed.
            browser.AttachToPageByURL("wrightflood.net", 60);

            // Runs only on the first scan. Hands-free runs always start a fresh session.
            // Interactive users choose between reusing the open page and logging out and closing
            // it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // No clicks Logout before closing, so the site session ends first. Yes keeps
                    // the window, and the scan goes on with the open page.
                    if (MessageBox.Show(new Form() { TopMost = true }, "QuoteRush has detected that you already have the Mirabex Flood site open.\r\n\r\nIf this is the same lead you are running now, would you like to fill the existing page?  \r\n(No will close window and start a new session)", "Template Site Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing Mirabex Flood ", LogFileName);
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }

            // With no browser, the first pass reports CreateSite so the site is opened. On later
            // passes a missing browser means it was closed, and null is returned.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    // firstRun is cleared in both branches, so the reuse prompt and CreateSite can
                    // each happen only on the first scan.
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
                // Maximizing can fail for some window states; the empty catch keeps that from
                // stopping the scan.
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
                
                // A browser DNS error URL is routed to DNSErrorPage before any element checks.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;
                else if (browser.TextBoxByIdExists("username")) // Changed to new login with idp.wrightflood.net
                {
                    return LoginPage;
                }
                else
                {
                    //Verify that the site is logged out before continuing.
                    if (handsFree && !LoginVisited)
                    {
                        // In hands-free mode, reaching a non-login page before any login means an
                        // existing session was picked up. After one tick, if there is still no
                        // login box, a zero quote is created and the browser closed, because that
                        // session cannot be logged out or verified.
                        CF.WaitUsingTicks(1);
                        if (!browser.TextBoxByIdExists("username"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    if (browser.TextBoxByIdExists("username") && !LoginVisited) // Changed to new login with idp.wrightflood.net
                        return LoginPage;

                    // An element with data-testid "Email" marks the MFA method choice page.
                    if (browser.ElementByTagAndAttributeValueExists("*", "data-testid", "Email", NoRegEx)) // MFA
                        return MFAPage;

                    // EmailVisited keeps the email popup from being routed here a second time.
                    if (browser.SelectListByNameExists("ZEMAIL2") && !EmailVisited) // Email Popup
                        return EmailPage;

                    // The product tab marks the home page. The phone box marks the insured-info
                    // half of the property page, and the same handler goes on to the address half.
                    if (browser.DivByIdExists("productSelectionTab", UseRegEx)) // Product - Home Page - Let's get quotin'
                        return ProductSelectionPage;

                    if (browser.TextBoxByIdExists("thphon")) // Property
                        return PropertyPage;

                    if (browser.ElementByIdExists("currentZoneInfo")) // Flood Zone Information Results
                        return FloodZonePage;

                    // The pending-determination page has no distinctive id, so it is recognized by
                    // text inside the content div. The text is kept in the content field.
                    content = browser.DivByIdGetText("content");
                    if (!String.IsNullOrEmpty(content) && content.Contains("Flood Zone Determination Request Pending")) // Flood Zone Information Results Pending
                        return FloodZonePendingPage;

                    // twait marks the policy type page and tblprp the underwriting page. tblprp
                    // can also appear on the policy type page, which is why twait is tested first.
                    if (browser.SelectListByIdExists("twait")) // Policy Type
                        return PolicyTypePage;

                    if (browser.SelectListByIdExists("tblprp")) // Underwriting
                        return UnderwritingPage;

                    // The first rating radio marks the premium table.
                    if (browser.RadioButtonByIdExists("ratingOption0")) // Premium
                        return PremiumPage;

                    // Unrecognized pages return null, and the base loop scans again.
                    return null;
                }
            }
        }

        /// <summary>
        /// Enters credentials once, then polls each tick while the login box stays up, until the
        /// user moves to the next site or cancels. After 30 seconds it reports an error. A
        /// wrong-password message either closes the run (hands-free) or offers a single credential
        /// update.
        /// </summary>
        protected sealed override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName);

            // Makes sure the credential prompt is shown only once per visit, even though the
            // wrong-password text stays on screen across loop passes.
            bool NotifiedOfBadLogins = false;

            //Wait for login screen to clear
            DateTime st = DateTime.Now;
            while (browser.TextBoxByIdExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // After 30 seconds, hands-free runs record a zero quote and close the browser.
                // That ends the loop, because the login box no longer exists. Interactive runs
                // tell the user and wait instead.
                if (CF.ElapsedTime(st) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Error logging in.", LogFileName);
                    if (handsFree)
                    {
                        // result and valid carry the failure back to the base class.
                        CreateZeroQuote("Credentials not able to login. Verify logins are not expired.");
                        result = "Error";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Error logging in, verify logins are not expired and continue quote manually.", LogFileName, true);

                        while (browser.TextBoxByIdExists("j_username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                CF.WaitUsingTicks(1);

                // Element lookups can throw while the page is being replaced. The empty catch lets
                // the next pass retry.
                try
                {
                    if (browser.ElementByTextExists("Username or password is incorrect.", UseRegEx))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Invalid Logins";
                            valid = false;
                            browser.Close();
                        }
                        else
                        {
                            if (!NotifiedOfBadLogins)
                            {
                                NotifiedOfBadLogins = true;
                                infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                                // Keeps the old credential object to detect whether the user
                                // actually entered new values. The form is refilled only if the
                                // username or password changed.
                                CarrierLoginInfo originalLogin = CLI;

                                // Lets the user update the stored credentials for this carrier and
                                // the home's state. GetQuotingLogins then reloads CLI from that
                                // store.
                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());

                                GetQuotingLogins();

                                if ((originalLogin.Username != CLI.Username) ||
                                    (originalLogin.Password != CLI.Password))
                                    FillLogin();

                                CF.WaitUsingTicks(1);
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
        /// Chooses email as the MFA channel, then gets the code in one of two ways. Hands-free runs
        /// fetch it through the pass-through service; interactive runs wait up to five minutes for
        /// the user to type it. Both then answer the stay-signed-in prompt. Hands-free failures
        /// create a zero quote and close the browser.
        /// </summary>
        protected string MFAPage()
        {
            infoBox.Update(browser.SafehWnd(), "MultiFactor Authentication Page", LogFileName);
            string textboxMFA;
            // Name attribute of the one-time-code input, used for every lookup and entry below.
            textboxMFA = "otc";

            // Clicks the first element whose data-testid is Email, so the code is sent by email.
            if (browser.ElementByTagAndAttributeValueClick("*", "data-testid", "Email", 0, NoRegEx) == NoPage)
                return NoPage;

          
                CF.WaitUsingTicks(2);
                browser.WaitForComplete();

                if (handsFree)
                {
                    // Hands-free MFA needs a phone or email on the quoting user's account to relay
                    // the code; without one the quote is abandoned.
                    if (!CF.GetQuotingAgencyUser().IsMfaReady())
                    {
                        infoBox.Update(browser.SafehWnd(), @"Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.", LogFileName);
                        CreateZeroQuote(@"Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // Waits for a code relayed for this carrier and client. An empty result
                    // abandons the quote.
                    string mfaCode = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (!string.IsNullOrWhiteSpace(mfaCode))
                    {
                        // If the code box is gone, the code is not typed, but Verify is still
                        // clicked.
                        if (browser.TextBoxByNameExists(textboxMFA, NoRegEx))
                        {
                            infoBox.Update(browser.SafehWnd(), "Entering Authorization Code", LogFileName);
                            if (browser.TextBoxByNameSetValue(textboxMFA, mfaCode, NoRegEx) == NoPage)
                                return "Closed Unexpectedly";
                        }
                        CF.WaitUsingTicks(2);
                        browser.WaitForComplete();

                        infoBox.Update(browser.SafehWnd(), "Clicking Verify", LogFileName);
                        if (browser.ButtonByIdClick("oneTimeCodePrimaryButton", NoRegEx, Highlight) == NoPage)
                            return NoPage;

                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        result = "No MFA Code from User";
                        // Close the session so that the user is prompted to log in again
                        valid = false;
                        browser.Close();
                        return "";

                    }
                }
                else
                {
                    // Interactive mode takes the box disappearing as a successful entry. The loop
                    // also ends on timeout, cancel or next site.
                    if (browser.TextBoxByNameExists(textboxMFA))
                    {
                        infoBox.Update(browser.SafehWnd(), "Please enter your MFA code and click Verify to continue", LogFileName, true);

                        // Try for five minutes, checking every second for the textbox to go away.
                        // When it does, MFA has been input correctly.
                        DateTime mfaStart = DateTime.Now;
                        while (browser.TextBoxByNameExists(textboxMFA) && CF.ElapsedTime(mfaStart) < 300
                               && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                    }
                }

                // Stay Signed In? No	Yes
                CF.WaitUsingTicks(2);
                // The stay-signed-in prompt follows verification in both modes. If its button is
                // not there, NoPage is returned.
                browser.WaitForComplete();

                infoBox.Update(browser.SafehWnd(), "Clicking Stay Signed In", LogFileName);
                if (browser.ButtonByIdClick("idSIButton9", NoRegEx, Highlight) == NoPage)
                    return NoPage;

                infoBox.Update(browser.SafehWnd(), "Page loading...", LogFileName);
                CF.WaitUsingTicks(2);
                browser.WaitForComplete();
                return "";
            }

        /// <summary>
        /// Reloads the carrier defaults from the server first, so a changed agency-number
        /// preference applies even when login repeats. It then waits up to 20 seconds for the
        /// username box, submits the sign-in form and handles a second password page if one
        /// follows.
        /// </summary>
        protected sealed override void FillLogin()
        {
            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            Boolean.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexFloodChoiceFloodAgent")?.DefaultValue, out choiceFloodAgent);

            DateTime start = DateTime.Now;
            while (!browser.TextBoxByIdExists("username") && CF.ElapsedTime(start) < 20)
                CF.WaitUsingTicks(1);

            // With the agency option on, the company-code checkbox is ticked and the username also
            // goes into the agency-number box. Each control is used only if it is present.
            if (choiceFloodAgent)
            {
                if (browser.CheckBoxByIdExists("choiceFloodCompanyCode"))
                {
                    if (browser.CheckBoxByIdCheck("choiceFloodCompanyCode", Highlight, KeyDown) == NoPage)
                        return;

                    CF.WaitUsingTicks(0.5);
                }
                if (browser.TextBoxByIdExists("agencyNumber"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entering Agency Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("agencyNumber", CLI.Username,
                        Highlight, KeyDown) == NoPage)
                        return;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);

            if (browser.TextBoxByIdSetValue("username", CLI.Username, Highlight, NoRegEx, KeyDown) == NoPage)
                return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByIdSetValue("password", CLI.Password, Highlight, NoRegEx, Password) == NoPage)
                return;

            // The pause lets the site react to the typed values before the sign-in button is
            // clicked.
            CF.WaitUsingTicks(3);

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if (browser.ButtonByIdClick("signInButton", Highlight, NoRegEx) == NoPage)
                return;

            CF.WaitUsingTicks(2);
            browser.WaitForComplete();

            //////////// Microsoft login page with new Credentials
            string pwdId = "i0118";
            // A follow-up sign-in page can ask for the password again under this id. If it shows,
            // the password is re-entered and its sign-in button clicked.
            if (browser.TextBoxByIdExists(pwdId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue(pwdId, CLI.Password, Highlight, NoRegEx, Password) == NoPage)
                    return;

                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);

                if (browser.ButtonByIdClick("idSIButton9", Highlight, NoRegEx) == NoPage)
                    return;
                CF.WaitUsingTicks(2);
                browser.WaitForComplete();
            }
        }

        /// <summary>
        /// Handles the email popup once. It copies any modal notice into fqMessages and closes it,
        /// then submits the agent email. If the agent email is invalid, it waits for the user to
        /// type a valid one. Either way it then waits for the product selection tab.
        /// </summary>
        string EmailPage()
        {
            infoBox.Update(browser.SafehWnd(), "Email Page", LogFileName);

            // pop-up window from BETA site to ask for entering/validating the E-mail address, install/upgrade MirabexFlood apps

            if (!EmailVisited)
            {
                EmailVisited = true;

                if (browser.DivByIdExists("modalDialog"))
                {
                    string MirabexMessage = (browser.DivByIdGetText("modalDialog"));
                    // The word Close is removed because the button caption is part of the div's
                    // text.
                    fqMessages += MirabexMessage.Replace("Close", "");

                    if (browser.ButtonByIdClick("btnClose", NoRegEx) == NoPage)
                        return NoPage;
                }

                // This page sometimes comes up even when the setting to not ask again has been checked.
                if (!string.IsNullOrWhiteSpace(agentEmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Agent E-mail address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ZEMAIL", agentEmailAddress, Highlight+NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Clicked Ok Button", LogFileName);
                    if (browser.SpanByTextClick("Ok", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
                else
                {
                    // anything we added to provide the Agent's Email address, test it conatinas all the required characters
                    infoBox.Update(browser.SafehWnd(), "Agent username in QuoteRUSH is not a valid e-mail address. Enter Valid e-mail address and Click OK", LogFileName, true);

                    // Check every second for the textbox to hold a valid email address.
                    string curEmailAddress = browser.TextBoxByIdGetValue("ZEMAIL", NoRegEx);
                    // Polls each tick until CF.GetValidEMail accepts what is in the box, or until
                    // the user skips or cancels.
                    while ((string.IsNullOrWhiteSpace(CF.GetValidEMail(curEmailAddress)))
                           && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        curEmailAddress = browser.TextBoxByIdGetValue("ZEMAIL", NoRegEx);
                        CF.WaitUsingTicks(1);
                    }
                    CF.WaitUsingTicks(5); // for the valid email address to be processed by Mirabex Flood

                }
            }

            // Wait for the Product Selection Page
            while (!browser.DivByIdExists("productSelectionTab", UseRegEx) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks the Quote link, then polls every tenth of a second until the product tab
        /// disappears.
        /// </summary>
        string ProductSelectionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName);

            // Fill the property and insured information pages.
            infoBox.Update(browser.SafehWnd(), "Clicked Flood Quote", LogFileName);
            if (browser.LinkByTextClick("Quote", Highlight, NoRegEx) == NoPage)
                return NoPage;

            // Wait for the Property Page while we clear the Product Selection Page
            while (browser.DivByIdExists("productSelectionTab", UseRegEx) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(0.1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills the insured details once, waits for the address section, then once fills the
        /// property address, the mailing address and the zone determination section. Finally it
        /// waits while the user reviews and clicks Next. InsuredInfoVisited and PropertyVisited
        /// guard the two halves separately, so a rescan after the first half still fills the
        /// second.
        /// </summary>
        string PropertyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);


            if (!InsuredInfoVisited)
            {
                InsuredInfoVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Is the Insured a Business", LogFileName);
                // Clicking the business radio reveals either the person or the business name
                // boxes. The wait allows up to 15 seconds for either one to become visible.
                if (browser.RadioButtonByIdClick(isBusinessRB, Highlight, NoRegEx) == NoPage)
                    return NoPage;

                // Wait for the Person/Business name to load
                DateTime waitNames = DateTime.Now;
                while (!browser.TextBoxByIdIsVisible("tfnam1") &&
                       !browser.TextBoxByIdIsVisible("tbsnam") &&
                       CF.ElapsedTime(waitNames) < 15)
                    CF.WaitUsingTicks(1);

                if (client.EntityType == "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("tfnam1", nameFirst, Highlight, NoRegEx, PressTab) == NoPage)
                        return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("tlnam1", client.NameLast, Highlight, NoRegEx, PressTab) == NoPage)
                        return NoPage;
                    // A co-applicant is entered only when both a first and a last name exist.
                    if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !String.IsNullOrEmpty(client.CoApplicantNameLast))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("tfnam2", client.CoApplicantNameFirst, Highlight, NoRegEx, PressTab) == NoPage)
                            return NoPage;

                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicantLast Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("tlnam2", client.CoApplicantNameLast, Highlight, NoRegEx, PressTab) == NoPage)
                            return NoPage;
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("tbsnam", client.EntityName, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }

                // Values already on the page are left alone when they match. Phones are compared
                // digits-only, so a formatting difference does not cause a rewrite.
                if (!string.IsNullOrEmpty(emailAddress) && browser.TextBoxByIdGetValue("temail") != emailAddress)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("temail", emailAddress, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                }

                if (!String.IsNullOrEmpty(phoneNumber) && CF.GetNumbersOnly(browser.TextBoxByIdGetValue("thphon")) != CF.GetNumbersOnly(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Telephone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("thphon", phoneNumber, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                }
            }

            // Wait for the Address Page while we clear the Insured Info Page
            DateTime start = DateTime.Now;
            // Waits up to 15 seconds for the address box while the phone box is still shown,
            // polling every tenth of a second.
            while (browser.TextBoxByIdExists("thphon") && !browser.TextBoxByIdExists("tpadr1") && CF.ElapsedTime(start) < 15 &&
                !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(0.1);

            if (!PropertyVisited)
            {
                PropertyVisited = true;

                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("tpadr1", ho.Address, Highlight, NoRegEx, Change) == NoPage)
                    return NoPage;

                if (!String.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("tpadr2", ho.Address2, Highlight, NoRegEx, Change) == NoPage)
                        return NoPage;
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                // Periods are dropped and CF.RemoveSpecialCharacters is applied before the city is
                // typed.
                if (browser.TextBoxByIdSetValue("tpcity", CF.RemoveSpecialCharacters(ho.City.Replace(".","")), Highlight, NoRegEx, Change) == NoPage)
                    return NoPage;

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("tpstat", ho.State.ToUpper(), Highlight, NoRegEx) == NoPage)
                    return NoPage;

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("tpzip", ho.Zip, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;

                // A one-tick pause after the zip lets the page update before the mailing-address
                // question is answered.
                CF.WaitUsingTicks(1);

                // Mailing and property addresses count as the same when their first 10 characters
                // match, ignoring case. For example, "100 Main Street" and "100 MAIN STREET APT 2"
                // both start "100 Main S", so Yes is clicked.
                if (string.Compare(client.Address, 0, ho.Address, 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Mailing Address same as Property Address", LogFileName);
                    if (browser.RadioButtonByIdClick("tprpsmYes", Highlight, NoRegEx, Change) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Mailing Address same as Property Address", LogFileName);
                    if (browser.RadioButtonByIdClick("tprpsmNo", Highlight, NoRegEx, Change) == NoPage)
                        return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("taddr1", client.Address, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;

                    if (!String.IsNullOrEmpty(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("taddr2", client.Address2, Highlight, NoRegEx, FireJQChg) == NoPage)
                            return NoPage;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("tcity", client.City, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("tstate", client.State.ToUpper(), Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("tzip", client.Zip, Highlight, NoRegEx, FireJQChg, PressTab) == NoPage)
                        return NoPage;

                    CF.WaitUsingTicks(1);
                }

                // Wait for the Flood Zone Determination area
                CF.WaitUsingTicks(1);
                // The determination question appears only for some addresses. The dialog defaults
                // to No when the lead already has a zone, panel and suffix, and to Yes otherwise.
                if (browser.RadioButtonByIdExists("tzonrqYes"))
                {
                    string requestDefault = "Yes";
                    if (!string.IsNullOrEmpty(flood.FloodZone) && !string.IsNullOrEmpty(flood.MapPanel) && !string.IsNullOrEmpty(flood.MapPanelSuffix))
                        requestDefault = "No";

                    infoBox.Update(browser.SafehWnd(), "Do you want to request a Flood Zone Determination?", LogFileName, true);
                    SetCoordinates();
                    // SetCoordinates positions the dialog. Each dialog is modal, so the method
                    // blocks until the user answers, and CB is released afterwards.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select if you want to request a Flood Zone Determination:";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.cboComboBox.SelectedItem = requestDefault;
                    CB.lblEntry.Text = "Flood Zone Determination";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    floodZoneRequest = CB.cboComboBox.Text;
                    CB = null;

                    if (floodZoneRequest == "Yes")
                        controlID = "tzonrqYes";
                    else
                        controlID = "tzonrqNo";

                    infoBox.Update(browser.SafehWnd(), "Clicked Request Flood Zone Determination", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, Highlight, NoRegEx) == NoPage)
                        return NoPage;

                    // Requesting a determination leads to the multiple-structures and
                    // delivery-method questions. Declining leads instead to community, zone, map
                    // panel and document type.
                    if (floodZoneRequest == "Yes")
                    {
                        // Multiple structures on the property
                        if (browser.RadioButtonByIdExists("multipleStructuresNo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Are there multiple structures on the property?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select if there are multiple structures on the property?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Multiple Structures:";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            string MultiStructs = CB.cboComboBox.Text;
                            CB = null;

                            if (MultiStructs == "Yes")
                            {
                                controlID = "multipleStructuresYes";
                            }
                            else
                            {
                                controlID = "multipleStructuresNo";
                            }

                            infoBox.Update(browser.SafehWnd(), "Clicked Multiple Structures on property", LogFileName);
                            if (browser.RadioButtonByIdClick(controlID, Highlight, NoRegEx) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(1);
                        } // end set for MultipleStructures if

                        // Fill in Zone Determination delivery method if visible.  Some quotes this is hidden
                        if (string.IsNullOrEmpty(deliveryMethod))
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Flood Zone Determination Delivery Method", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Flood Zone Determination Delivery Method:";
                            CB.cboComboBox.DataSource = deliveryMethodList;
                            CB.cboComboBox.SelectedItem = "Email";
                            CB.lblEntry.Text = "Delivery Method:";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            // Ticking "always use" saves the choice as a carrier default, passing
                            // the Id of the loaded default, or 0 when none was loaded.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> defaults = new List<CarrierDefault>();
                                defaults.Add(new CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "MirabexZoneDeliveryMethod",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexZoneDeliveryMethod")?.Id ?? 0
                                });

                                QRFrontDoorClient.SaveCarrierDefaults(defaults);
                            }

                            deliveryMethod = CB.cboComboBox.Text;
                            CB = null;
                        }

                        // Email is the fallback: any text other than Fax or Both, including a
                        // saved value not in the list, clicks the email option.
                        controlID = "emailfaxE";
                        if (deliveryMethod== "Fax")
                            controlID = "emailfaxF";
                        else if (deliveryMethod == "Both")
                            controlID = "emailfaxB";

                        infoBox.Update(browser.SafehWnd(), "Clicked Zone Determination Delivery Method", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, Highlight, NoRegEx) == NoPage)
                            return NoPage;
                        CF.WaitUsingTicks(1);

                        // Fax and Both need a fax number and an attention line, each typed into a
                        // dialog and copied to the page as entered.
                        if (deliveryMethod!="Email")
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Fax Number", LogFileName, true);
                            SetCoordinates();
                            TB = new FormTextBox(xCoordinate, yCoordinate);
                            TB.txtMessage.Text = "Click Box and Enter Fax Number";
                            TB.txtEntry.Text = "Fax Number:";
                            TB.TopMost = true;
                            TB.ShowDialog();
                            faxNumber = TB.txtEntry.Text;
                            TB = null;

                            infoBox.Update(browser.SafehWnd(), "Setting Fax Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("fax", faxNumber, Highlight, NoRegEx, Change) == NoPage)
                                return NoPage;

                            infoBox.Update(browser.SafehWnd(), "Enter Attention for Fax", LogFileName, true);
                            SetCoordinates();
                            TB = new FormTextBox(xCoordinate, yCoordinate);
                            TB.txtMessage.Text = "Click Box and Enter Attention for Fax";
                            TB.txtEntry.Text = "Attention:";
                            TB.TopMost = true;
                            TB.ShowDialog();
                            attention = TB.txtEntry.Text;
                            TB = null;

                            infoBox.Update(browser.SafehWnd(), "Setting Attention", LogFileName);
                            if (browser.TextBoxByIdSetValue("attention", attention, Highlight, NoRegEx, Change) == NoPage)
                                return NoPage;
                        }
                    }
                    else
                    {
                        // The list link, if present, reveals the community and zone lists.
                        if (browser.LinkByTextExists("Show Community/Flood Zone List"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Show Community/Flood Zone List", LogFileName);
                            if (browser.LinkByTextClick("Show Community/Flood Zone List", Highlight, NoRegEx, Change) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(1);
                        }

                        if (browser.SelectListByIdExists("tcomno", NoRegEx))
                        {
                            if (string.IsNullOrEmpty(community))
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Current Community Number", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select Current Community:";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tcomno");
                                CB.lblEntry.Text = "Community:";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                community = CB.cboComboBox.Text;
                                CB = null;
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Current Community Number", LogFileName);
                            // A numeric community is matched by option value; any other text is
                            // matched by visible text. If the list still shows "Select One", the
                            // first option containing the uppercased city is tried.
                            if (CF.IsNumeric(community))
                            {
                                if (browser.SelectListByIdSetByValue("tcomno", community,
                                    Highlight, NoRegEx, FireJQChg) ==
                                    NoPage)
                                    return NoPage;
                            }
                            else
                            {
                                if (browser.SelectListByIdSetBySelection("tcomno", community,
                                    Highlight, NoRegEx, FireJQChg) ==
                                    NoPage)
                                    return NoPage;
                            }
                            CF.WaitUsingTicks(1);

                            if (browser.SelectListByIdGetSelection("tcomno") == "Select One")
                            {
                                if (browser.SelectListByIdSetBySelectionPartialMatch("tcomno", ho.City.ToUpper(),
                                    Highlight, NoRegEx, FireJQChg) ==
                                    NoPage)
                                    return NoPage;
                            }
                        }

                        if (browser.SelectListByIdExists("tcurzon", NoRegEx))
                        {
                            CF.WaitUsingTicks(1);
                            // Example: a lead zone "AE" missing from the site's list is cut to
                            // "A". If "A" is also missing, or the zone is empty, the user picks
                            // from the list. The final selection is read back into siteFloodZone.
                            if (!string.IsNullOrEmpty(floodZone) && !browser.SelectListByIdGetAllSelectionsReturnList("tcurzon").Contains(floodZone))
                                floodZone = floodZone.Substring(0, 1);
                            if (string.IsNullOrEmpty(floodZone) ||
                                !browser.SelectListByIdGetAllSelectionsReturnList("tcurzon").Contains(floodZone))
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Current Flood Zone", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select Current Flood Zone:";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tcurzon");
                                CB.lblEntry.Text = "Flood Zone:";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                floodZone = CB.cboComboBox.Text;
                                CB = null;
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Current Flood Zone", LogFileName);
                            if (browser.SelectListByIdSetBySelection("tcurzon", floodZone,
                                Highlight, NoRegEx, FireJQChg) ==
                                NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(2);
                            siteFloodZone = browser.SelectListByIdGetSelection("tcurzon");
                        }

                        // The suffix list is always presented to the user. The choice replaces
                        // mapPanel and, if it holds exactly one '|', is split into panel and
                        // suffix, e.g. "0123|E" gives "0123" and "E".
                        if (browser.SelectListByIdExists("mapPanelSuffix", NoRegEx))
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Map Panel", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Map Panel:";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("mapPanelSuffix");
                            CB.lblEntry.Text = "Map Panel:";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            mapPanel = CB.cboComboBox.Text;
                            CB = null;

                            infoBox.Update(browser.SafehWnd(), "Setting Map Panel", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch("mapPanelSuffix", mapPanel,
                                Highlight, NoRegEx, FireJQChg) ==
                                NoPage)
                                return NoPage;
                            string[] panel = mapPanel.Split(new[] { '|' });
                            if (panel.Length == 2)
                            {
                                siteMapPanel = panel[0];
                                siteMapPanelSuffix = panel[1];
                            }
                            CF.WaitUsingTicks(1);
                        }

                        if (browser.SelectListByIdExists("tcurmi", NoRegEx))
                        {
                            // The document type was preset when the lead has an elevation
                            // certificate. Otherwise the dialog defaults to a zone determination.
                            if (string.IsNullOrEmpty(zoneDocumentType))
                            {
                                infoBox.Update(browser.SafehWnd(), "Select Zone Document Type", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select Zone Document Type:";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tcurmi");
                                CB.cboComboBox.SelectedItem = "A Zone Determination";
                                CB.lblEntry.Text = "Zone Document Type:";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                zoneDocumentType = CB.cboComboBox.Text;
                                CB = null;
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Zone Document Type", LogFileName);
                            if (browser.SelectListByIdSetBySelection("tcurmi", zoneDocumentType, Highlight, NoRegEx, FireJQChg) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }

            DateTime ccb = DateTime.Now;
            infoBox.Update(browser.SafehWnd(), "Property Page complete.  Verify entries and Click Next", LogFileName, true);
            // Review loop: it polls each tick while the address box remains. If a zone box is
            // present but blank, it is set to floodZone again.
            while (browser.TextBoxByIdExists("tpadr1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if(browser.TextBoxByIdExists("tcurzon") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("tcurzon")))
                {
                    // handle the flood zone if there were some issue and this didn't get populated through the automation!
                    browser.TextBoxByIdSetValue("tcurzon", floodZone);
                }
            }
           

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Reads the site's determination results (community number and description, zone, panel
        /// and suffix) from labeled fields and offers them back to the host form. It then waits
        /// while the user reviews the page.
        /// </summary>
        string FloodZonePage()
        {
            infoBox.Update(browser.SafehWnd(), "Flood Zone Information Page", LogFileName);

            // The scraping uses XPath on the Chrome driver. With another browser type the site
            // values are left as they are, and only the update and wait steps run.
            AutomateChrome chromeDoc = browser as AutomateChrome;
            if (chromeDoc != null)
            {
                DateTime c = DateTime.Now;
                if ((floodZoneRequest == "Yes" && chromeDoc.FindElementsByXPath("//label[contains(text(), 'Address One')]").Count == 0) ||
                    CF.ElapsedTime(c) < 15)
                    CF.WaitUsingTicks(1);

                // Each value is the text of the label's parent, with the label caption and line
                // breaks removed. Community text is split on commas: "120112, SOME CITY" gives
                // number "120112" and description "SOME CITY". A description with its own comma
                // keeps only the part before it.
                ReadOnlyCollection<IWebElement> communityXpath = chromeDoc.FindElementsByXPath("//label[text()=\"Flood Community\"]");
                if (communityXpath.Count > 0)
                {
                    string temp = chromeDoc.Parent(communityXpath[0], 1, "*").Text.Replace("Flood Community", "").Replace("\r\n", "");
                    string[] parts = temp.Trim().Split(new[] { ',' });
                    if (parts.Length > 1)
                    {
                        siteCommunityNumber = parts[0];
                        siteCommunityDesc = parts[1].Trim();
                    }
                }

                communityXpath = chromeDoc.FindElementsByXPath("//label[text()=\"Flood Zone\"]");
                if (communityXpath.Count > 0)
                {
                    siteFloodZone = chromeDoc.Parent(communityXpath[0], 1, "*").Text.Replace("Flood Zone", "").Replace("\r\n", "").Trim();
                }

                communityXpath = chromeDoc.FindElementsByXPath("//label[text()=\"Map Panel\"]");
                if (communityXpath.Count > 0)
                {
                    siteMapPanel = chromeDoc.Parent(communityXpath[0], 1, "*").Text.Replace("Map Panel", "").Replace("\r\n", "").Trim();
                }

                communityXpath = chromeDoc.FindElementsByXPath("//label[text()=\"Map Panel Suffix\"]");
                if (communityXpath.Count > 0)
                {
                    siteMapPanelSuffix = chromeDoc.Parent(communityXpath[0], 1, "*").Text.Replace("Map Panel Suffix", "").Replace("\r\n", "").Trim();
                }
            }

            // Runs before the wait, so the user sees any comparison prompts while the results page
            // is still up.
            UpdateFloodDetailsInQuoteRush();

            // Wait for the Property Page
            infoBox.Update(browser.SafehWnd(), "Review Flood Zone Information and Click Next", LogFileName, true);
            while (browser.ElementByIdExists("currentZoneInfo") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// A pending determination cannot be rated yet. A zero-premium entry is recorded with the
        /// site's quote id and a note, then the page is polled until its pending text goes away or
        /// the user moves on.
        /// </summary>
        string FloodZonePendingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Flood Zone Request Pending Page", LogFileName);

            FQ.PolicyId = GetPolicyId();
            FQ.PremiumText = "0";
            // This replaces addDesc rather than appending to it, so the description set in
            // CarrierSpecificTranslator is dropped for this entry.
            addDesc = "Flood Zone Determination Request Pending - Quote after Flood details received.";

            infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
            CreateQuote();

            infoBox.Update(browser.SafehWnd(), "LOGOUT and Close Mirabex Flood site", LogFileName, true);
            content = browser.DivByIdGetText("content");

            // Wait for Flood Zone Determination Request Pending Page to change
            while (!String.IsNullOrEmpty(content) && content.Contains("Flood Zone Determination Request Pending") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                content = browser.DivByIdGetText("content");
            }

            return "";
        }

        /// <summary>
        /// For each site value, it fills the host form when the lead's field is empty and asks
        /// before overwriting when the values differ. It does nothing when they are equal or when
        /// the site value is empty. The zone is written to two combo boxes.
        /// </summary>
        private void UpdateFloodDetailsInQuoteRush()
        {
            //Update the values
            if (!string.IsNullOrEmpty(siteFloodZone))
            {
                if (string.IsNullOrEmpty(flood.FloodZone))
                {
                    quoteRush.cboFloodZoneFlood.Text = siteFloodZone;
                    quoteRush.cboFloodZone.Text = siteFloodZone;
                }
                else if (!string.IsNullOrEmpty(flood.FloodZone) && flood.FloodZone != siteFloodZone)
                {
                    // Each prompt is owned by a new topmost form, so it appears above the browser.
                    if (MessageBox.Show(new Form() { TopMost = true },
                            "Flood Zone entered in Quote Rush (" + flood.FloodZone +
                            ") is different than the Flood Zone calculated by Mirabex Flood (" + siteFloodZone +
                            ").  Would you like to save the Mirabex Flood Zone in Quote Rush?",
                            "Flood Zone", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        quoteRush.cboFloodZoneFlood.Text = siteFloodZone;
                        quoteRush.cboFloodZone.Text = siteFloodZone;
                    }
                }

            }

            if (!string.IsNullOrEmpty(siteMapPanel))
            {
                if (string.IsNullOrEmpty(flood.MapPanel))
                {
                    quoteRush.txtMapPanel.Text = siteMapPanel;
                }
                else if (!string.IsNullOrEmpty(flood.MapPanel) && flood.MapPanel != siteMapPanel)
                {
                    if (MessageBox.Show(new Form() { TopMost = true },
                            "Map Panel entered in Quote Rush (" + flood.MapPanel +
                            ") is different than the Map Panel calculated by Mirabex Flood (" + siteMapPanel +
                            ").  Would you like to save the Mirabex Map Panel in Quote Rush?",
                            "Map Panel", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        quoteRush.txtMapPanel.Text = siteMapPanel;
                    }
                }
            }

            if (!string.IsNullOrEmpty(siteMapPanelSuffix))
            {
                if (string.IsNullOrEmpty(flood.MapPanelSuffix))
                {
                    quoteRush.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                }
                else if (!string.IsNullOrEmpty(flood.MapPanelSuffix) && flood.MapPanelSuffix != siteMapPanelSuffix)
                {
                    if (MessageBox.Show(new Form() { TopMost = true },
                        "Map Panel Suffix entered in Quote Rush (" + flood.MapPanelSuffix +
                        ") is different than the Map Panel Suffix calculated by Mirabex Flood (" + siteMapPanelSuffix +
                        ").  Would you like to save the Mirabex Map Panel Suffix in Quote Rush?",
                        "Map Panel Suffix", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        quoteRush.cboMapPanelSuffix.Text = siteMapPanelSuffix;
                    }
                }
            }

            if (!string.IsNullOrEmpty(siteCommunityNumber))
            {
                if (string.IsNullOrEmpty(flood.CommunityNumber))
                {
                    quoteRush.txtCommunityNumber.Text = siteCommunityNumber;
                }
                else if (!string.IsNullOrEmpty(flood.CommunityNumber) && flood.CommunityNumber != siteCommunityNumber)
                {
                    if (MessageBox.Show(new Form() { TopMost = true },
                        "Community Number entered in Quote Rush (" + flood.CommunityNumber +
                        ") is different than the Community Number calculated by Mirabex Flood (" + siteCommunityNumber +
                        ").  Would you like to save the Mirabex Community Number in Quote Rush?",
                        "Community Number", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        quoteRush.txtCommunityNumber.Text = siteCommunityNumber;
                    }
                }
            }

            if (!string.IsNullOrEmpty(siteCommunityDesc))
            {
                if (string.IsNullOrEmpty(flood.CommunityDescription))
                {
                    quoteRush.txtCommunityDesc.Text = siteCommunityDesc;
                }
                else if (!string.IsNullOrEmpty(flood.CommunityDescription) && flood.CommunityDescription != siteCommunityDesc)
                {
                    if (MessageBox.Show(new Form() { TopMost = true },
                        "Community Description entered in Quote Rush (" + flood.CommunityDescription +
                        ") is different than the Community Description calculated by Mirabex Flood (" + siteCommunityDesc +
                        ").  Would you like to save the Mirabex Community Description in Quote Rush?",
                        "Community Description", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        quoteRush.txtCommunityDesc.Text = siteCommunityDesc;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the policy type page once: waiting period, existing-policy and mandatory-purchase
        /// questions, prior NFIP details, building information, property info and building design.
        /// It then loops while the page is shown. In that loop it answers the certificate question
        /// once it appears and refills sections the site has cleared.
        /// </summary>
        string PolicyTypePage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Type Page", LogFileName);
            if (!PolicyTypeVisited)
            {
                PolicyTypeVisited = true;
                CF.WaitUsingTicks(1);

                // Empty only when GetWaitingPeriod had no mapping, such as for Map Revision. The
                // dialog then lists the site's own options.
                if (string.IsNullOrEmpty(waitingPeriod))
                {
                    infoBox.Update(browser.SafehWnd(), "Select Waiting Period", LogFileName, true);

                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Waiting Period:";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("twait");
                    CB.cboComboBox.SelectedItem = "Standard 30 Day Wait"; // QA and PROD this value can be Standard - 30 day wait
                    CB.lblEntry.Text = "Waiting Period:";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    waitingPeriod = CB.cboComboBox.Text;
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Waiting Period", LogFileName);
                if (browser.SelectListByIdSetBySelection("twait", waitingPeriod, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(1);

                // If defined version not available, ask.
                if (browser.SelectListByIdGetSelection("twait") == "Select")
                {
                    waitingPeriod = GetWaitingPeriod(flood.WaitingPeriod, flood.CarrierType, true);
                    infoBox.Update(browser.SafehWnd(), "Setting Waiting Period Again", LogFileName);
                    if (browser.SelectListByIdSetBySelection("twait", waitingPeriod, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }

                // Box 3 Does the application have an existing NFIP Policy that was issued for the Covered Structure?
                if (browser.RadioButtonByIdExists("tplasgNo") && browser.DivByIdIsVisible("existingPolicyForBuilding"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting NFIP Policy", LogFileName);
                    if (flood.CarrierType == "NFIP")
                    {
                        if (browser.RadioButtonByIdClick("tplasgYes", Highlight, NoRegEx) == NoPage)
                            return NoPage;
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("tplasgNo", Highlight, NoRegEx) == NoPage)
                            return NoPage;
                    }

                    // The building information fields can show up among the sets of fields on the
                    // Policy Type page, depending on whether a policy is found for the building.
                    if (browser.SelectListByIdExists("tblprp"))
                        FillBuildingInformation();
                }

                // Mandatory purchase is asked only when its section is visible; the default answer
                // is No.
                if (browser.RadioButtonByIdExists("tmpuriYes") && browser.DivByIdIsVisible("insuranceMandatory"))
                {
                    infoBox.Update(browser.SafehWnd(), "Select if insurance is required under Mandatory Purchase?", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select if insurance is required under Mandatory Purchase?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.cboComboBox.SelectedItem = "No";
                    CB.lblEntry.Text = "Mandatory:";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    if (CB.cboComboBox.Text == "Yes")
                        mandatory = "tmpuriYes";
                    else
                        mandatory = "tmpuriNo";
                    CB = null;

                    infoBox.Update(browser.SafehWnd(), "Clicked insurance required under Mandatory Purchase?", LogFileName);
                    if (browser.RadioButtonByIdClick(mandatory, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }

                if (flood.CarrierType == "NFIP")
                {
                    // Get prior NFIP policy information since we have NFIP policy
                    if (browser.TextBoxByIdExists("floodCompany") || browser.SelectListByIdExists("floodCompany", UseRegEx))
                    {
                        String floodCarrier = flood.FloodCarrier;

                        // Opening the company search turns the input into a list. A lead carrier
                        // matches if any option contains it, and the partial-match selection then
                        // picks that option.
                        browser.LinkByIdClick("companySearch", UseRegEx);
                        if (browser.SelectListByIdExists("floodCompany", UseRegEx))
                        {
                            // All option texts are read once. Every later substring check tests
                            // against this snapshot.
                            List<string> lstcarriers = browser.SelectListByIdGetAllSelections2("floodCompany");
                            Boolean found = !String.IsNullOrEmpty(floodCarrier) && lstcarriers.Any(c => c.Contains(floodCarrier));
                            if (found)
                            {
                                infoBox.Update(browser.SafehWnd(), "Selected Prior Carrier", LogFileName);
                                if (browser.SelectListByIdSetBySelectionPartialMatch("floodCompany", floodCarrier, Highlight, NoRegEx) == NoPage)
                                    return "Closed Unexpectedly";
                            }
                            // The user is re-prompted until the carrier matches one of the listed
                            // names by substring. A match from the lead is selected above, and a
                            // match from the prompt is selected inside the loop.
                            while (!found)
                            {
                                infoBox.Update(browser.SafehWnd(), "Prior Carrier not found, please enter a different carrier", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Prior Carrier:";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("floodCompany");

                                if (!String.IsNullOrWhiteSpace(flood.FloodCarrier))
                                    CB.cboComboBox.SelectedItem = flood.FloodCarrier;
                                else
                                    CB.cboComboBox.SelectedItem = "";

                                CB.lblEntry.Text = "Prior Carrier";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                // A blank pick keeps the previous carrier text, and a match from
                                // the dialog is selected by its exact text.
                                if (!String.IsNullOrWhiteSpace(CB.cboComboBox.Text))
                                    floodCarrier = CB.cboComboBox.Text;
                                found = !String.IsNullOrEmpty(floodCarrier) && lstcarriers.Any(c => c.Contains(floodCarrier));
                                if (found)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Selected Prior Carrier", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("floodCompany", floodCarrier) == NoPage)
                                        return "Closed Unexpectedly";
                                }
                            }
                        }
                    }

                    // Get policy number of the prior policy
                    // Wrightflood asks for this information for Non-Standard carrier being moved into Standard Carrier
                    if (browser.TextBoxByIdExists("tcrpln"))
                    {
                        // The lead's prior policy id is typed as it is. Otherwise the user may
                        // enter one, and it is typed only if it is exactly 10 characters long; any
                        // other length leaves the box empty.
                        if (!String.IsNullOrWhiteSpace(flood.FloodPriorPolicyId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered Prior Policy Id number", LogFileName, true);
                            if (browser.TextBoxByIdSetValue("tcrpln", flood.FloodPriorPolicyId) == NoPage)
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            // Try to get policy information for this client if any pd NFIP policy is there
                            if (browser.TextBoxByIdExists("tcrpln"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Please enter the lead's NFIP number", LogFileName, true);
                                SetCoordinates();
                                FormFixEntry BF = new FormFixEntry(Numeric, Positive);
                                BF.txtMessage.Text = "Please enter the lead's NFIP number";
                                BF.lblEntry.Text = "NFIP number:(Hint it should be 10 characters long at max)";
                                BF.txtEntry.Text = "";
                                BF.TopMost = true;
                                BF.ShowDialog();
                                if (!string.IsNullOrEmpty(BF.txtEntry.Text) && BF.txtEntry.Text.Length == 10)
                                    browser.TextBoxByIdTypeText("tcrpln", BF.txtEntry.Text, Highlight);
                            }
                        }
                    } // end set if NFIP policy number

                    // Get expiration date of the prior policy - allow the date to be overwritten by the user
                    if (browser.TextBoxByIdExists("tpexdx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);
                        // The lead's expiration date is typed without a NoPage check, and the user
                        // can still correct it.
                        browser.TextBoxByIdSetValue("tpexdx", flood.FloodExpirationDate, Highlight);
                    }

                    // capture the effective date from the From Quote
                    effectiveDate = browser.TextBoxByIdGetValue("teffdx", NoRegEx);

                    // Also pull new business date for renewal policy
                    // Wrightflood asks for this information for Non-Standard carrier being moved into Standard Carrier
                    if (browser.TextBoxByIdExists("tonbdx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Please enter the original new business date", LogFileName, true);
                        SetCoordinates();
                        FormFixDate cb = new FormFixDate();
                        cb.txtMessage.Text = "Please enter the original new business date.";
                        // The prompt starts at today's date. A cleared entry leaves the box
                        // untouched.
                        cb.txtDate.Text = DateTime.Now.ToShortDateString();
                        cb.dateTimePicker1.Visible = false; 
                        cb.TopMost = true;
                        cb.ShowDialog();
                        if (!string.IsNullOrEmpty(cb.txtDate.Text))
                            browser.TextBoxByIdSetValue("tonbdx", cb.txtDate.Text, Highlight);
                    }
                } // end if NFIP policy in place

                // Fill Building Information and building description 
                if (browser.SelectListByIdExists("tblprp"))
                    FillBuildingInformation();

                // Both return NoPage when a control vanished, and that ends this handler.
                if (FillPropertyInfo() == NoPage)
                    return NoPage;

                if (FillBuildingDesignInformation() == NoPage)
                    return NoPage;
            }

            // Fill any other additional info that might be required in case of renewals, rewrites or
            // home with existing flood NFIP policy.
            // Added Have Elevation Certificate question form to this page
            while (browser.SelectListByIdExists("twait") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Answered only when neither option is checked, so a choice already made on the
                // page is never overridden.
                if (browser.RadioButtonByIdExists("teleynYes") && !browser.RadioButtonByIdChecked("teleynNo") && !browser.RadioButtonByIdChecked("teleynYes"))
                {
                    if (flood.HaveFloodElevationCert)
                    {
                            infoBox.Update(browser.SafehWnd(), "Setting Have Flood Certification to Yes", LogFileName);
                            if (browser.RadioButtonByIdClick("teleynYes") == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(2);
                            FillElevationCert();
                    }
                    else
                    {
                            infoBox.Update(browser.SafehWnd(), "Setting Have Flood Certification to No", LogFileName);
                            if (browser.RadioButtonByIdClick("teleynNo") == NoPage)
                                return NoPage;
                            // After a No answer, both coverage totals are typed again.
                            CF.WaitUsingTicks(2);
                            // For some reason when we don't have Elevation cert selected, the page needs coverages re-entering or it acts like it is zero
                            if (browser.TextBoxByIdExists("ttlbld"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Total Building Coverage to " + coverageA, LogFileName);
                                if (browser.TextBoxByIdSetValue("ttlbld", coverageA) == NoPage)
                                    return NoPage;
                            }
                            if (browser.TextBoxByIdExists("ttlcnt"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Total Contents Coverage to " + coverageC, LogFileName);
                                if (browser.TextBoxByIdSetValue("ttlcnt", coverageC) == NoPage)
                                    return NoPage;
                            }
                    }

                    infoBox.Update(browser.SafehWnd(), "Policy Type Page complete.  Verify entries and Click Next", LogFileName, true);
                }

                // Now if we forced the user to fill the building info, refill it
                if (browser.SelectListByIdExists("tblprp") && browser.SelectListByIdGetSelection("tblprp") == "Select One")
                {
                    FillBuildingInformation();
                    // warn the user to check the fields were filled
                    infoBox.Update(browser.SafehWnd(), "Policy Type Page complete.  Verify entries and Click Next", LogFileName, true);

                }
                // A blank foundation list after the building info was filled clears the flag, so
                // the whole building section is filled again.
                if (browser.SelectListByIdExists("toffgr") && browser.SelectListByIdGetSelection("toffgr") == "Select One" && BuildingInfoVisited)
                {
                    BuildingInfoVisited = false; // to refill the building info around Basement, foundation type
                    FillBuildingInformation();
                    // warn the user to check the fields were filled
                    infoBox.Update(browser.SafehWnd(), "Policy Type Page complete.  Verify entries and Click Next", LogFileName, true);
                }
                // A condominium list left at "Select" makes FillPropertyInfo run again. Every
                // branch ends by telling the user to review and click Next.
                if (browser.SelectListByIdExists("tcondo") && browser.SelectListByIdGetSelection("tcondo") == "Select") // Is the building a condominium
                {

                    FillPropertyInfo();
                    infoBox.Update(browser.SafehWnd(), "Policy Type Page complete.  Verify entries and Click Next", LogFileName, true);
                }
                else infoBox.Update(browser.SafehWnd(), "Policy Type Page complete.  Verify entries and Click Next", LogFileName, true);
            } // End Policy Type While

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills foundation, enclosure measurements, construction type, square footage, floors,
        /// detached structures, condo unit details and two No answers. Each is filled only if its
        /// control exists or is visible. A missing control returns NoPage or "Closed Unexpectedly"
        /// at once.
        /// </summary>
        private string FillBuildingDesignInformation()
        {
            if (browser.SelectListByIdExists("toffgr", NoRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Setting foundation type", LogFileName, true);
                if (browser.SelectListByIdSetBySelection("toffgr", foundationType, Highlight, NoRegEx) == NoPage)
                    return "Closed Unexpectedly";
            }

            // The three enclosure questions are asked only for these foundation texts. With
            // GetFoundation's mapping, that means crawl-space or piers leads.
            if (foundationType.Contains("Crawlspace") || foundationType.Contains("Elevated with Enclosure (Post, Pile, or Pier)") || foundationType.Contains("Elevated with Enclosure (Solid Foundation Walls)"))
            {
                // Enclosure or Crawlspace Square Footage
                if (browser.TextBoxByIdExists("tsqftg"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting enclosure or crawlspace square footage", LogFileName, true);
                    SetCoordinates();
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Enclosure or Crawlspace Square Footage";
                    // MaxLength limits each typed answer to six characters. The value is copied to
                    // the page without a NoPage check.
                    TB.txtEntry.MaxLength = 6;
                    TB.TopMost = true;
                    TB.ShowDialog();
                    enclCrwlSpSqFt = TB.txtEntry.Text;
                    TB = null;
                    browser.TextBoxByIdSetValue("tsqftg", enclCrwlSpSqFt, Highlight, NoRegEx);
                    CF.WaitUsingTicks(.5);
                }

                // Number of Permanent Openings in the enclosure / crawlspace walls within 1.0' above adjacent grade
                if (browser.TextBoxByIdExists("teprop"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting number of permanent openings in enclosure", LogFileName, true);
                    SetCoordinates();
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Number of Permanent Openings in the enclosure / crawlspace walls within 1.0' above adjacent grade\r\n(If you have an EC, see Section A, A8.b of EC)\r\n";
                    TB.txtEntry.MaxLength = 6;
                    TB.TopMost = true;
                    TB.ShowDialog();
                    enclCrwlSpPermOp = TB.txtEntry.Text;
                    TB = null;
                    browser.TextBoxByIdSetValue("teprop", enclCrwlSpPermOp, Highlight, NoRegEx);
                    CF.WaitUsingTicks(.5);
                }

                // Total net area of all Permanent Openings in the enclosed area/crawlspace walls within 1.0' above adjacent grade
                if (browser.TextBoxByIdExists("tsqins"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting total area of permanent openings in enclosure", LogFileName, true);
                    SetCoordinates();
                    TB = new FormTextBox(xCoordinate, yCoordinate);
                    TB.txtMessage.Text = "Total net area of all Permanent Openings in the enclosed area/crawlspace walls within 1.0' above adjacent grade\r\n(If you have an EC, see Section A, A8.c or Section C, C3.i of EC)\r\n";
                    TB.txtEntry.MaxLength = 6;
                    TB.TopMost = true;
                    TB.ShowDialog();
                    totCrwlSpArea = TB.txtEntry.Text;
                    TB = null;
                    browser.TextBoxByIdSetValue("tsqins", totCrwlSpArea, Highlight, NoRegEx);
                    CF.WaitUsingTicks(.5);
                }
            }

            if (browser.SelectListByIdExists("tcnstyp", NoRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("tcnstyp", constructionType, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);
            }
            if (browser.TextBoxByIdExists("ttotsq"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                if (browser.TextBoxByIdSetValue("ttotsq", ho.SquareFeet, Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);
            }
            // ho.Stories is typed raw here, e.g. "1.5". The tbtype list in FillBuildingInformation
            // gets the GetStories text instead.
            if (browser.TextBoxByIdIsVisible("tnflr"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting number of floors", LogFileName);
                if (browser.TextBoxByIdSetValue("tnflr", ho.Stories, Highlight, NoRegEx) == NoPage)
                    return "Closed Unexpectedly";
            }

            if (browser.TextBoxByIdIsVisible("tndstr", NoRegEx))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Detached Structures", LogFileName);
                if (browser.TextBoxByIdSetValue("tndstr", "0", Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
            }

            // Unit count and floor apply only to condo or apartment structure types.
            if (ho.StructureType.Contains("Condo") || ho.StructureType.Contains("Apartment"))
            {
                if (browser.TextBoxByIdIsVisible("tcmunt", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting number of units in Entire Building", LogFileName, true);
                    if (browser.TextBoxByIdSetValue("tcmunt", ho.UnitsInBuilding, Highlight, NoRegEx) == NoPage)
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdIsVisible("tflru"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting what floor the unit is on", LogFileName, true);
                    if (browser.TextBoxByIdSetValue("tflru", ho.Floor, Highlight, NoRegEx) == NoPage)
                        return "Closed Unexpectedly";
                }
            }

            // Elevators and machinery above the first floor are always answered No.
            if (browser.RadioButtonByIdExists("telvriNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Elevators", LogFileName);
                if (browser.RadioButtonByIdClick("telvriNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);
            }

            if (browser.RadioButtonByIdExists("tmeqynNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Machinery elevated above the first floor", LogFileName);
                if (browser.RadioButtonByIdClick("tmeqynNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);
            }

            return "";
        }

        /// <summary>
        /// Answers the property questions on the policy type page: condominium status, construction
        /// date and its basis, policy type, tenant, rental, a set of eligibility questions always
        /// answered No, purchase date and map grandfathering. Each control is touched only if
        /// present. A NoPage result returns at once.
        /// </summary>
        private string FillPropertyInfo()
        {
            CF.WaitUsingTicks(1);

            // Is this a condoninium (requires a building purpose selection)
            if (browser.SelectListByIdExists("tcondo"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Is the building a Condominium", LogFileName);
                // The select-list form takes the GetStructureType text directly.
                if (browser.SelectListByIdSetBySelection("tcondo", structureType, Highlight, NoRegEx, Change) == NoPage)
                    return NoPage;
            }
            else if (browser.RadioButtonByIdExists("tcondoYes"))
            {
                // When the question is a radio pair, Yes is clicked for every structure text
                // except the non-condo one, so only the Condo mapping answers Yes.
                var btn = (structureType == "Other (Not a condo)") ? "tcondoNo" : "tcondoYes";
                infoBox.Update(browser.SafehWnd(), "Setting Is the building a Condominium", LogFileName);
                if (browser.RadioButtonByIdClick(btn, Highlight, NoRegEx) == NoPage)
                    return NoPage;
                
            }

            // Construction Date
            if (!string.IsNullOrEmpty(constructionDate) && browser.TextBoxByIdExists("tcstdx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Construction Date", LogFileName);
                if (browser.TextBoxByIdSetValue("tcstdx", constructionDate, Highlight, NoRegEx, PressTab) == NoPage)
                    return NoPage;
            }

            // Building substantially improved by user after April 1, 1997?
            if (browser.RadioButtonByIdExists("substantiallyImprovedNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Building Substantially Improved", LogFileName);
                if (browser.RadioButtonByIdClick("substantiallyImprovedNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(1);
            }

            // Construction date based on
            if (browser.TextBoxByIdExists("MirabexConstructionDateBasedOn") || browser.SelectListByIdExists("tcnstyp"))
            {
                // The basis prompt lists the tcnstyp options with "Date of Construction"
                // preselected. Ticking "always use" saves the answer as a carrier default.
                if (string.IsNullOrEmpty(constructionDateBasedOn))
                {
                    infoBox.Update(browser.SafehWnd(), "Select Construction Date Based On", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Please Select Construction Date Based On:";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tcnstyp");
                    CB.cboComboBox.SelectedItem = "Date of Construction";
                    CB.lblEntry.Text = "Construction Date Based On:";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    constructionDateBasedOn = CB.cboComboBox.Text;

                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        List<CarrierDefault> defaults = new List<CarrierDefault>();
                        defaults.Add(new CarrierDefault()
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "MirabexConstructionDateBasedOn",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "MirabexConstructionDateBasedOn")?.Id ?? 0
                        });

                        QRFrontDoorClient.SaveCarrierDefaults(defaults);
                    }
                    CB = null;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Construction Date Based On", LogFileName);
                if (browser.SelectListByIdSetBySelection("MirabexConstructionDateBasedOn", constructionDateBasedOn,
                    Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
            }

            // Policy Type
            if (browser.SelectListByIdExists("ptype", NoRegEx))
            {
                // Zones B, C, D and X give Preferred, and any other site zone gives Regular, so AE
                // gives Regular. Without a site zone the user picks, with Regular preselected.
                if (!string.IsNullOrEmpty(siteFloodZone))
                {
                    if (siteFloodZone == "B" || siteFloodZone == "C" || siteFloodZone == "D" ||
                        siteFloodZone == "X")
                        policyType = "Preferred";
                    else
                        policyType = "Regular";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Select Policy Type", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Policy Type:";
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ptype");
                    CB.cboComboBox.SelectedItem = "Regular";
                    CB.lblEntry.Text = "Policy Type:";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    policyType = CB.cboComboBox.Text;
                    CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("ptype", policyType, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
            }

            // Is the insured a tenant?
            if (browser.RadioButtonByIdExists(tenant))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the Insured a Tenant", LogFileName);
                if (browser.RadioButtonByIdClick(tenant, Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // If Tenant:  Does the tenant have an insurable interest in the building coverage?
            if (tenant.Contains("Yes"))
            {
                if (browser.RadioButtonByIdExists(insuredInterest))
                {
                    infoBox.Update(browser.SafehWnd(), "Select Does the Tenant have an Insurable Interest in the Building Coverage", LogFileName, true);
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Does the Tenant have an Insurable Interest in the Building Coverage:";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.cboComboBox.SelectedItem = "No";
                    CB.lblEntry.Text = "Insurable Interest:";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    if (CB.cboComboBox.Text == "Yes")
                        insuredInterest = "tinintYes";
                    else
                        insuredInterest = "tinintNo";
                    CB = null;

                    infoBox.Update(browser.SafehWnd(), "Clicked Does the Tenant have an Insurable Interest in the Building Coverage", LogFileName);
                    if (browser.RadioButtonByIdClick(insuredInterest, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
            }

            // Is the building is a rental?
            if (browser.RadioButtonByIdExists(rental))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the Building a Rental Property", LogFileName);
                if (browser.RadioButtonByIdClick(rental, Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Is the insured a non-profit entity.
            if (browser.RadioButtonByIdExists("tnpeniNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the Insured a non-profit entity", LogFileName);
                if (browser.RadioButtonByIdClick("tnpeniNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Is the insured a non-profit entity.
            if (browser.RadioButtonByIdExists("tnpeniNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the insured a non-profit entity?", LogFileName);
                if (browser.RadioButtonByIdClick("tnpeniNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Is the policy being force placed by the lender?
            if (browser.RadioButtonByIdExists("tlmpriNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the policy force placed by the lender?", LogFileName);
                if (browser.RadioButtonByIdClick("tlmpriNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Is the Insured a Small Business with less than 100 Employees?
            if (browser.RadioButtonByIdExists("tsmlbsNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Is the Insured a Small Business with less than 100 Employees?? ", LogFileName);
                if (browser.RadioButtonByIdClick("tsmlbsNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Did the applicant have a prior NFIP policy for the building that received a newly mapped discount and lapsed?
            if (browser.RadioButtonByIdExists("tnmlppNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Did the applicant have a prior NFIP policy for the building that received a newly mapped discount and lapsed?", LogFileName);
                if (browser.RadioButtonByIdClick("tnmlppNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // Did the applicant have a prior NFIP policy for the building that received a Pre-FIRM discount and lapsed?
            if (browser.RadioButtonByIdExists("tplpsiNo"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Did the applicant have a prior NFIP policy for the building that received a Pre-FIRM discount and lapsed?", LogFileName);
                if (browser.RadioButtonByIdClick("tplpsiNo", Highlight, NoRegEx) == NoPage)
                    return NoPage;
            }

            // purchase data
            if (browser.TextBoxByIdExists("tpurdx"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                // The lead's purchase date is typed, followed by a one-tick pause.
                if (browser.TextBoxByIdSetValue("tpurdx", ho.PurchaseDate, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(1);
            }

            // Real Estate Property:Use current flood map?
            if (browser.SelectListByIdExists("tgrftr"))
            {
                // The grandfathering choice always comes from the user; no default is preselected.
                infoBox.Update(browser.SafehWnd(), "Select Utilize Current Flood Map or Grandfather for Prior Map", LogFileName, true);
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                CB.txtMessage.Text = "Please Utilize Current Flood Map or Grandfather for Prior Map:";
                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tgrftr");
                CB.lblEntry.Text = "Grandfathering:";
                CB.TopMost = true;
                CB.ShowDialog();
                grandfatherMap = CB.cboComboBox.Text;
                CB = null;
                infoBox.Update(browser.SafehWnd(), "Setting Grandfather Flood Map", LogFileName);
                if (browser.SelectListByIdSetBySelection("tgrftr", grandfatherMap, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
            }

            return "";
        }

        /// <summary>
        /// Fills the building information on the first visit, then polls while the section remains.
        /// Each tick it checks for the certificate-required error until that error has been handled
        /// once.
        /// </summary>
        string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;
                FillBuildingInformation();
            }

            if (flood.HaveFloodElevationCert)
                infoBox.Update(browser.SafehWnd(), "Verify and Update Flood Elevation details and Click Next", LogFileName, true);
            else
                infoBox.Update(browser.SafehWnd(), "Verify entries and Click Next", LogFileName, true);

            // While we proceed with Building info, see if we have any error regarding Elevation Info and EC
            closed = false;
            while (browser.SelectListByIdExists("tblprp") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                    closed = CheckForErrors();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Returns true only when the modal says an elevation certificate is required, after
        /// recording a zero-premium quote with the site's quote id. Any other modal text, or none,
        /// returns false, so the caller keeps checking.
        /// </summary>
        private bool CheckForErrors()
        {
            // Check for errors -> EC required
            string divText = browser.DivByIdGetText("modalBody");
            if (!string.IsNullOrEmpty(divText))
            {
                if (divText.Contains("(EC) is required"))
                {
                    FQ.PolicyId = GetPolicyId();
                    FQ.PremiumText = "0";
                    addDesc = "Based on the flood zone for the risk, an elevation certificate is required.";

                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();

                        infoBox.Update(browser.SafehWnd(), "Verify and Update elevation Certificate or Close Mirabex Flood site", LogFileName, true);
                        return true;
                }
                else
                {
                    //Ignore any other errors and hope that the user is watching the screen.
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Fills the building section once per BuildingInfoVisited flag. The certificate step runs
        /// at the end whenever it has not run during this call. The order follows the site's
        /// dependent fields: purpose, occupancy and description, yes/no questions, garage,
        /// basement, floors, foundation, construction, then coverages. Two bounded waits give the
        /// site up to 8 seconds to reveal the garage and basement controls.
        /// </summary>
        private string FillBuildingInformation()
        {
            elevationFilled = false;
            if (!BuildingInfoVisited)
            {
                BuildingInfoVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Building Purpose", LogFileName);
                if (browser.SelectListByIdSetBySelection("tblprp", buildingPurpose, Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);

                infoBox.Update(browser.SafehWnd(), "Setting Building Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("toccpc", occupancy, Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);

                infoBox.Update(browser.SafehWnd(), "Setting Building Description", LogFileName);
                if (browser.SelectListByIdSetBySelection("tblduse", buildingDescription, Highlight, NoRegEx) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);


                // Individuals are answered as not a small business; businesses leave that question
                // to the user.
                if (client.EntityType == "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Small Business", LogFileName);
                    if (browser.RadioButtonByIdClick("tsmlbsNo", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }

                if (browser.RadioButtonByIdExists("tblgcsYes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Under Construction", LogFileName);
                    if (browser.RadioButtonByIdClick(underConstruction, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                // Walled and roofed is always answered Yes when asked.
                if (browser.RadioButtonByIdExists("tblgurYes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Walled & Roofed", LogFileName);
                    if (browser.RadioButtonByIdClick("tblgurYes", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Building Over Water", LogFileName);
                if (browser.SelectListByIdSetBySelection("tovwtr", overWater, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);

                // The occupied-percent question is a list on some pages and a radio group on
                // others. The list needs option text, so the value is recomputed with the
                // new-values mapping.
                if (browser.SelectListByIdExists("tprncp"))
                {
                    ownerOccupiedPercent = GetOwnerOccupiedPercent(ho.MonthsOwnerOccupied, true);
                    infoBox.Update(browser.SafehWnd(), "Setting Building Percent Occupied", LogFileName);
                    if (browser.SelectListByIdSetBySelection("tprncp", ownerOccupiedPercent, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Owner Occupied Percent", LogFileName);
                    if (browser.RadioButtonByIdClick(ownerOccupiedPercent, Highlight, NoRegEx) == NoPage)

                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Include Additions or Extensions", LogFileName);
                if (browser.SelectListByIdSetBySelection("tadext",additions, Highlight, NoRegEx, FireJQChg) == NoPage)
                    return NoPage;
                CF.WaitUsingTicks(.5);


                // Federal land is always answered No when asked.
                if (browser.RadioButtonByIdExists("tblfliNo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Located on Federal Land", LogFileName);
                    if (browser.RadioButtonByIdClick("tblfliNo", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                // Clicked only when visible, since the entire-building radios can exist while
                // hidden.
                if (browser.RadioButtonByIdIsVisible(entireBuilding))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Coverage for Entire Building", LogFileName);
                    if (browser.RadioButtonByIdClick(entireBuilding, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }


                // The certificate question is answered as soon as it shows, before the garage and
                // basement fields appear.
                if (browser.RadioButtonByIdExists("teleynYes"))
                {
                    FillElevationCert();
                }

                // Wait for the screen to load new elements.
                DateTime start = DateTime.Now;
                // Waits up to 8 seconds, in tenth-second steps, while the building section is up
                // and the garage control has not appeared.
                while (browser.SelectListByIdExists("tblprp", NoRegEx) &&
                    !browser.RadioButtonByIdExists("garage", NoRegEx) && 
                    CF.ElapsedTime(start) < 8 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(.1);

                // Garage/Carport Construction
                if (browser.RadioButtonByIdExists(garage, NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Attached Garage", LogFileName);
                    if (browser.RadioButtonByIdClick(garage, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);

                    // Garage details are entered only when an attached or built-in garage was
                    // found in the lead.
                    if (garage.Contains("Yes"))
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Garage Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue("tgsqft", garageSqFt, Highlight, NoRegEx, FireJQChg) == NoPage)
                            return NoPage;
                        CF.WaitUsingTicks(1);

                        if (browser.SelectListByIdExists("tgrtyp", NoRegEx))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Finished", LogFileName);
                            if (browser.SelectListByIdSetBySelection("tgrtyp", garageFinished, Highlight, NoRegEx) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(.5);
                        }
                        if (browser.SelectListByIdExists("tgrgus", NoRegEx))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Usage", LogFileName);
                            if (browser.SelectListByIdSetBySelection("tgrgus", garageUse, Highlight, NoRegEx) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(.5);
                        }
                        if (browser.RadioButtonByIdExists("tgeqynNo"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Machinery", LogFileName);
                            if (browser.RadioButtonByIdClick("tgeqynNo", Highlight, NoRegEx) == NoPage)
                                return NoPage;
                            CF.WaitUsingTicks(.5);
                        }
                    }
                }

                // Wait for the screen to load new elements.
                start = DateTime.Now;
                // Second bounded wait, up to 8 seconds in one-tick steps, for the basement list to
                // appear.
                while (browser.SelectListByIdExists("tblprp", NoRegEx) &&
                       !browser.SelectListByIdExists("tbsenc", NoRegEx) &&
                       CF.ElapsedTime(start) < 8 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                if (browser.SelectListByIdExists("tbsenc", NoRegEx))
                {
                    // Basement / Enclosure / Crawlspace
                    infoBox.Update(browser.SafehWnd(), "Setting Basement / Enclosure / Crawlspace", LogFileName);
                    // The basement list takes the same foundation text as the toffgr list.
                    if (browser.SelectListByIdSetBySelection("tbsenc", foundationType, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                if (browser.SelectListByIdExists("tbtype", NoRegEx))
                {
                    // Number of Floors
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Floors", LogFileName);
                    // tbtype takes the GetStories text, so 2.5 stories selects "Three or More
                    // Floors" and a bi-level house "Split Level".
                    if (browser.SelectListByIdSetBySelection("tbtype", floors, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }
                // Elevated
                if (browser.RadioButtonByIdExists(elevated, NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Elevated", LogFileName);
                    if (browser.RadioButtonByIdClick(elevated, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }

                if (browser.SelectListByIdExists("tongrd", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Slab Design", LogFileName);
                    // Slab design is always answered as on natural grade.
                    if (browser.SelectListByIdSetBySelection("tongrd", "Slab on Natural Grade", Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                if (browser.SelectListByIdExists("toffgr", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting foundation type", LogFileName, true);
                    if (browser.SelectListByIdSetBySelection("toffgr", foundationType, Highlight, NoRegEx) == NoPage)
                        return "Closed Unexpectedly";
                }

                if (foundationType.Contains("Crawlspace") || foundationType.Contains("Elevated with Enclosure (Post, Pile, or Pier)") || foundationType.Contains("Elevated with Enclosure (Solid Foundation Walls)"))
                {
                    // Enclosure or Crawlspace Square Footage
                    if (browser.TextBoxByIdExists("tsqftg"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting enclosure or crawlspace square footage", LogFileName, true);
                        SetCoordinates();
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Enclosure or Crawlspace Square Footage";
                        TB.txtEntry.MaxLength = 6;
                        TB.TopMost = true;
                        TB.ShowDialog();
                        enclCrwlSpSqFt = TB.txtEntry.Text;
                        TB = null;
                        browser.TextBoxByIdSetValue("tsqftg", enclCrwlSpSqFt, Highlight, NoRegEx);
                        CF.WaitUsingTicks(.5);
                    }

                    // Number of Permanent Openings in the enclosure / crawlspace walls within 1.0' above adjacent grade
                    if (browser.TextBoxByIdExists("teprop"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting number of permanent openings in enclosure", LogFileName, true);
                        SetCoordinates();
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Number of Permanent Openings in the enclosure / crawlspace walls within 1.0' above adjacent grade\r\n(If you have an EC, see Section A, A8.b of EC)\r\n";
                        TB.txtEntry.MaxLength = 6;
                        TB.TopMost = true;
                        TB.ShowDialog();
                        enclCrwlSpPermOp = TB.txtEntry.Text;
                        TB = null;
                        browser.TextBoxByIdSetValue("teprop", enclCrwlSpPermOp, Highlight, NoRegEx);
                        CF.WaitUsingTicks(.5);
                    }

                    // Total net area of all Permanent Openings in the enclosed area/crawlspace walls within 1.0' above adjacent grade
                    if (browser.TextBoxByIdExists("tsqins"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting total area of permanent openings in enclosure", LogFileName, true);
                        SetCoordinates();
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Total net area of all Permanent Openings in the enclosed area/crawlspace walls within 1.0' above adjacent grade\r\n(If you have an EC, see Section A, A8.c or Section C, C3.i of EC)\r\n";
                        TB.txtEntry.MaxLength = 6;
                        TB.TopMost = true;
                        TB.ShowDialog();
                        totCrwlSpArea = TB.txtEntry.Text;
                        TB = null;
                        browser.TextBoxByIdSetValue("tsqins", totCrwlSpArea, Highlight, NoRegEx);
                        CF.WaitUsingTicks(.5);
                    }
                }

                if (browser.SelectListByIdExists("tcnstyp", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("tcnstyp", constructionType, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                if (browser.TextBoxByIdExists("ttotsq"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("ttotsq", ho.SquareFeet, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }
                
                if (browser.TextBoxByIdIsVisible("tnflr"))
                {
                        infoBox.Update(browser.SafehWnd(), "Setting number of floors", LogFileName);
                        if (browser.TextBoxByIdSetValue("tnflr", ho.Stories, Highlight, NoRegEx) == NoPage)
                            return "Closed Unexpectedly";
                }

                if (ho.StructureType.Contains("Condo") || ho.StructureType.Contains("Apartment"))
                {
                    if (browser.TextBoxByIdIsVisible("tcmunt", NoRegEx))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting number of units in Entire Building", LogFileName, true);
                        if (browser.TextBoxByIdSetValue("tcmunt", ho.UnitsInBuilding, Highlight, NoRegEx) == NoPage)
                            return "Closed Unexpectedly";
                    }
                    if (browser.TextBoxByIdIsVisible("tflru"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting what floor the unit is on", LogFileName, true);
                        if (browser.TextBoxByIdSetValue("tflru", ho.Floor, Highlight, NoRegEx) == NoPage)
                            return "Closed Unexpectedly";
                    }
                }

                //The answer to this question should always be No.
                if (browser.RadioButtonByIdExists("telvriNo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Elevators", LogFileName);
                    if (browser.RadioButtonByIdClick("telvriNo", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }

                //The answer to this question should always be No.
                if (browser.RadioButtonByIdExists("tmeqynNo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Machinery", LogFileName);
                    if (browser.RadioButtonByIdClick("tmeqynNo", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(.5);
                }

                // For buildings with other house, the coverage box appears from the nowhere
                CF.WaitUsingTicks(1);

                // Replacement cost uses the uncapped building figure, while the building coverage
                // box gets the capped one.
                if (browser.TextBoxByIdExists("trpcst", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName);
                    if (browser.TextBoxByIdSetValue("trpcst", replacementCost, Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                }

                if (browser.TextBoxByIdExists("ttlbld", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("ttlbld", coverageA, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
                if (browser.TextBoxByIdExists("ttlcnt", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("ttlcnt", coverageC, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
                // Contents-only is answered No whenever the option exists.
                if (browser.RadioButtonByIdExists("tcvtypNo", NoRegEx))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Contents Only", LogFileName);
                    if (browser.RadioButtonByIdClick("tcvtypNo", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }

                // sets # of detatched structures on flood
                if (browser.TextBoxByIdExists("tndstr", NoRegEx))
                {
                    // Detached structures are always entered as 0.
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Detached Structures", LogFileName);
                    if (browser.TextBoxByIdSetValue("tndstr", "0", Highlight, NoRegEx, FireJQChg) == NoPage)
                        return NoPage;
                }
            }

            // Fill elevation cert info if not filled already
            if (!elevationFilled && browser.RadioButtonByIdExists("teleynYes"))
            {
                FillElevationCert();
            }

            return "";
        }

        /// <summary>
        /// Answers the certificate question from the lead, sets the estimate option, then types the
        /// certificate date and diagram when the lead has them. If the diagram text is not an
        /// option, the user picks one. It also re-enters building and contents coverage if the site
        /// reset either to zero.
        /// </summary>
        private string FillElevationCert()
        {
            // Set before any click, so even a failed click counts as filled for the caller's
            // check.
            elevationFilled = true;
            if (flood.HaveFloodElevationCert)
                controlID = "teleynYes";
            else
                controlID = "teleynNo";

            infoBox.Update(browser.SafehWnd(), "Clicked Flood Elevation Certificate", LogFileName);
            if (browser.RadioButtonByIdClick(controlID, Highlight, NoRegEx) == NoPage)
                return NoPage;
            else
            {
                CF.WaitUsingTicks(1);
                if (browser.RadioButtonByIdExists("texpndYes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Premium Estimate Type", LogFileName);
                    if (browser.RadioButtonByIdClick("texpndYes", Highlight, NoRegEx) == NoPage)
                        return NoPage;
                    CF.WaitUsingTicks(1);
                }

                if (!string.IsNullOrEmpty(flood.ElevationCertDate))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("tcrtdx", flood.ElevationCertDate, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }

                if (!string.IsNullOrEmpty(flood.Diagram))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate Diagram", LogFileName);
                    if (browser.SelectListByIdSetBySelection("tdgrm", flood.Diagram, Highlight, NoRegEx) == NoPage)
                        return NoPage;

                    // A lead diagram not in the list leaves "Select" shown, so the user chooses
                    // from the site's options.
                    if (browser.SelectListByIdGetSelection("tdgrm") == "Select")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Diagram Number", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Diagram Number:";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("tdgrm");
                        CB.lblEntry.Text = "Diagram Number:";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        string diag = CB.cboComboBox.Text;
                        CB = null;
                        if (browser.SelectListByIdSetBySelection("tdgrm", diag, Highlight, NoRegEx) == NoPage)
                            return NoPage;
                    }
                }

                if (!string.IsNullOrEmpty(flood.PhotographDate))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate Photograph Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("tcrtdx", flood.PhotographDate, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
                CF.WaitUsingTicks(2);
                // For some reason when we clicked on Elevation cert, the page needs coverages re-entering or it acts like it is zero
                if (browser.TextBoxByIdExists("ttlbld", NoRegEx) && CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ttlbld", NoRegEx)) == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("ttlbld", coverageA, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }
                if (browser.TextBoxByIdExists("ttlcnt", NoRegEx) && CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ttlcnt", NoRegEx)) == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Contents Coverage", LogFileName);
                    if (browser.TextBoxByIdSetValue("ttlcnt", coverageC, Highlight, NoRegEx) == NoPage)
                        return NoPage;
                }

                return "";
            }
        }

        /// <summary>
        /// Reads the premium from the rating table. It takes the row whose radio is already
        /// checked, or else the first row meeting the requested coverage or deductible, and selects
        /// that row. A found rate is stored in FQ, with site values preferred over lead values, and
        /// CreateQuote is called. The page is then polled until it is left.
        /// </summary>
        string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            string rate = "";
            int option = 1;

            // Column indexes into each row's cells. By default the deductible is cell 1 and the
            // premium cell 4; a header containing "Deduct" shifts them to 3 and 7.
            int deduct = 1;
            int premCol = 4;

            AutomateChrome chromeDoc = browser as AutomateChrome;
            if (chromeDoc != null)
            {
                ReadOnlyCollection<IWebElement> rtable = chromeDoc.FindElementsByXPath("//table[@id=\"ratingTable\"]");
                if (rtable.Count > 0)
                {
                    IWebElement itemRow = rtable[0];
                    ReadOnlyCollection<IWebElement> rows = itemRow.FindElements(By.XPath(".//tr"));
                    string colorHeader = rows[0].Text;
                    if (!string.IsNullOrEmpty(colorHeader) && colorHeader.Contains("Deduct"))
                    {
                        deduct = 3;
                        premCol = 7;
                    }
                    // Data rows start at 1 because row 0 is the header, and row i pairs with radio
                    // ratingOption(i-1).
                    for (int i = 1; i < rows.Count; i++)
                    {
                        controlID = "ratingOption" + (i - 1).ToString();
                        ReadOnlyCollection<IWebElement> check = chromeDoc.FindElementsByXPath("//input[@id=\"" + controlID + "\"]");
                        // A row counts as selected only when its radio's checked attribute reads
                        // "true".
                        if (check.Count > 0 && (check[0]).GetAttribute("checked") == "true")
                        {
                            ReadOnlyCollection<IWebElement> rate1 = rows[i].FindElements(By.XPath(".//td"));
                            rate = CF.GetNumbersAndDecimalOnly(rate1[premCol].Text);
                            siteFloodDeductible = CF.GetNumbersOnly(rate1[deduct].Text);
                            break;
                        }
                    }

                    // If no rate set yet, loop through for the first row that meets the coverage or deductible
                    if (string.IsNullOrEmpty(rate))
                    {
                        for (int i = 1; i < rows.Count; i++)
                        {
                            ReadOnlyCollection<IWebElement> rate1 = rows[i].FindElements(By.XPath(".//td"));
                            try
                            {
                                // In the wider table, rows are matched on building coverage in
                                // cell 1: with covAInt 250000 and rows of 200000 and 250000, the
                                // second row matches and option is 1. In the narrow table, the
                                // first row whose deductible is at least floodDeductible is taken;
                                // 1250 requested against rows 1000 and 1250 picks the 1250 row.
                                if (deduct == 3)
                                {
                                    int bldgCoverage = CF.ConvertStringToInteger(CF.GetNumbersOnly(rate1[1].Text));
                                    if (bldgCoverage >= covAInt)
                                    {
                                        option = i - 1;
                                        rate = CF.GetNumbersAndDecimalOnly(rate1[premCol].Text);
                                        siteFloodDeductible = CF.GetNumbersOnly(rate1[deduct].Text);
                                        break;
                                    }
                                }
                                else
                                {
                                    int flDeductible = CF.ConvertStringToInteger(CF.GetNumbersOnly(rate1[deduct].Text));
                                    if (flDeductible >= floodDeductible)
                                    {
                                        if (deduct == 3)
                                            option = i - 1;
                                        rate = CF.GetNumbersAndDecimalOnly(rate1[premCol].Text);
                                        siteFloodDeductible = CF.GetNumbersOnly(rate1[deduct].Text);
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }

                        // If we didn't get a good deductible, just pick the first one.
                        controlID = "ratingOption" + option.ToString();
                        browser.RadioButtonByIdClick(controlID);
                    }
                }
            }

            // Read even when no rate was found. FQ is filled and the quote created only when a
            // rate exists.
            string policyID = GetPolicyId();
            if (!string.IsNullOrEmpty(rate))
            {
                FQ.PolicyId = policyID;
                FQ.PremiumText = CF.GetNumbersAndDecimalOnly(rate);
                FQ.CoverageA = coverageA;
                FQ.CoverageC = coverageC;
                // Each field prefers the value read from the site and falls back to the lead. With
                // no scraped deductible, floodDeductible is reported, e.g. "1250".
                if (!string.IsNullOrEmpty(effectiveDate)) FQ.EffectiveDate = effectiveDate; else FQ.EffectiveDate = ho.PolicyEffectiveDate;
                if (!string.IsNullOrEmpty(siteFloodDeductible)) FQ.FloodDeductible = siteFloodDeductible; else FQ.FloodDeductible = floodDeductible.ToString();
                if (!string.IsNullOrEmpty(siteFloodZone)) FQ.FloodZone = siteFloodZone; else FQ.FloodZone = floodZone;

                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();

                infoBox.Update(browser.SafehWnd(), "LOGOUT and Close Mirabex Flood site", LogFileName, true);
            }

            // Leaving the premium page.
            while (browser.RadioButtonByIdExists("ratingOption0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Replaces both "Number" and "Insured" in the quoteInformation text with '*' and returns
        /// the piece between the first two markers. For example, "Quote Number 4411 Insured X"
        /// gives " 4411 ", surrounding spaces included. Without any marker it returns empty.
        /// </summary>
        private string GetPolicyId()
        {
            string div = (browser.DivByIdGetText("quoteInformation"));

            div = div.Replace("Number", "*").Replace("Insured", "*");
            string[] splitDiv = div.Split(new[] { '*' });
            if (splitDiv.Length >= 2)
            {
                return splitDiv[1];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Pads single-digit A and V zones to two digits, so "a7" gives "A07". Every other value,
        /// such as "AE" or "A10", is only uppercased.
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            switch (Submitted.ToUpper())
            {
                case "A1":
                    return "A01";
                case "A2":
                    return "A02";
                case "A3":
                    return "A03";
                case "A4":
                    return "A04";
                case "A5":
                    return "A05";
                case "A6":
                    return "A06";
                case "A7":
                    return "A07";
                case "A8":
                    return "A08";
                case "A9":
                    return "A09";
                case "V1":
                    return "V01";
                case "V2":
                    return "V02";
                case "V3":
                    return "V03";
                case "V4":
                    return "V04";
                case "V5":
                    return "V05";
                case "V6":
                    return "V06";
                case "V7":
                    return "V07";
                case "V8":
                    return "V08";
                case "V9":
                    return "V09";
                default:
                    return Submitted.ToUpper();
            }
        }

        /// <summary>
        /// Non-NFIP carrier types always get the standard 30-day text. NFIP types map the lead's
        /// choice by exact, case-sensitive match. useNewValues gives the hyphenated texts used on
        /// the retry, and Loan Closing maps to Loan Transaction only in the older set. Map Revision
        /// and unknown values give empty, and an empty first result makes PolicyTypePage prompt.
        /// </summary>
        private string GetWaitingPeriod(string Submitted, string insuranceType, Boolean useNewValues = false)
        {
            if (!insuranceType.Contains("NFIP"))
            {
                if (useNewValues)
                    return "Standard - 30 Day Wait";
                else
                    return "Standard 30 Day Wait";
            }
            else
            {
                if (useNewValues)
                {
                    switch (Submitted)
                    {
                        case "Standard 30 Day wait":
                            return "Standard - 30 Day Wait";
                        case "Loan Closing - No Wait":
                            return "Loan Closing - No Wait";
                        case "Map Revision":
                            return "";
                        case "Rollover/Transfer":
                            return "Renewal Conversion - No Wait";
                        default:
                            return "";
                    }
                }

                switch (Submitted)
                {
                    case "Standard 30 Day wait":
                        return "Standard 30 Day Wait";
                    case "Loan Closing - No Wait":
                        return "Loan Transaction - No Wait";
                    case "Map Revision":
                        return "";
                    case "Rollover/Transfer":
                        return "Renewal Conversion - No Wait";
                }

                return "";
            }
        }

        /// <summary>
        /// Rounds half stories up: 1.5 gives Two Floors, and 2.5 or more gives Three or More
        /// Floors. Bi-level and tri-level give Split Level, and anything else gives One Floor.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "One Floor";
                case "1.5":
                    return "Two Floors";
                case "2":
                    return "Two Floors";
                case "2.5":
                    return "Three or More Floors";
                case "3":
                    return "Three or More Floors";
                case "4":
                    return "Three or More Floors";
                case "Bi-Level":
                    return "Split Level";
                case "Tri-Level":
                    return "Split Level";
                default:
                    return "One Floor";
            }
        }

        /// <summary>
        /// Mixed masonry-frame becomes Other; unknown or empty values default to Masonry.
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
                    return "Masonry";
            }
        }

        /// <summary>
        /// Every crawl-space percentage becomes Crawlspace, and piers become the
        /// elevated-with-enclosure text. Open foundation is elevated without enclosure, and unknown
        /// values become Slab on Grade.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab on Grade";
                case "Open Foundation":
                    return "Elevated without Enclosure";
                case "Crawl Space (25%)":
                    return "Crawlspace";
                case "Crawl Space (50%)":
                    return "Crawlspace";
                case "Crawl Space (100%)":
                    return "Crawlspace";
                case "Piers (elevated)":
                    return "Elevated with Enclosure (Post, Pile, or Pier)";
                case "Basement":
                    return "Basement";
                default:
                    return "Slab on Grade";
            }
        }

        /// <summary>
        /// Maps months of owner occupancy, given as a number or a range label, to three bands: 0-3,
        /// 4-8, and 9 or more. NewFieldValues returns list option text; otherwise it returns radio
        /// id A, B or C. Unknown values fall into the top band. For example, "6" gives tprncpB, or
        /// "Between 51-79%".
        /// </summary>
        private string GetOwnerOccupiedPercent(string Submitted, Boolean NewFieldValues = false)
        {
            if (NewFieldValues)
            {
                switch (Submitted)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                        return "50% or Less";
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                        return "Between 51-79%";
                    case "9":
                    case "10":
                    case "11":
                    case "12":
                        return "80% or More";
                    case "9 months or more":
                        return "80% or More";
                    case "4 - 8 months":
                        return "Between 51-79%";
                    case "0 - 3 months":
                        return "50% or Less";
                    default:
                        return "80% or More";
                }
            }

            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    return "tprncpA";
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                    return "tprncpB";
                case "9":
                case "10":
                case "11":
                case "12":
                    return "tprncpC";
                case "9 months or more":
                    return "tprncpC";
                case "4 - 8 months":
                    return "tprncpB";
                case "0 - 3 months":
                    return "tprncpA";
                default:
                    return "tprncpC";
            }
        }

        /// <summary>
        /// HO-6 forms give Residential Unit only for one family. Other forms are split into single
        /// family, 2-4 families, and everything else.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
            if (ho.FormType.Contains("HO-6"))
            {
                switch (Submitted)
                {
                    case "1":
                        return "Residential Unit";
                    default:
                        return "Other Residential Building";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return "Single Family Home";
                    case "2":
                    case "3":
                    case "4":
                        return "2-4 Family Building";
                    default:
                        return "Other Residential Building";
                }
            }
        }

        /// <summary>
        /// HO-6 is tested first, so it wins over an HO-4 apartment. Any other form gives Main
        /// Dwelling.
        /// </summary>
        private string GetBuildingDescription()
        {
            if (ho.FormType.Contains("HO-6"))
                return "Residential Condo Unit (Residential Building)";
            else if (ho.FormType.Contains("HO-4") && ho.StructureType.Contains("Apartment"))
                return "Apartment Unit";
            else
                return "Main Dwelling";
        }

        /// <summary>
        /// Only Condo maps to the single condo unit text. Every other type, listed or unknown and
        /// including empty, gets the non-condo text.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Single Family":
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Apartment":
                case "Mobile Home":
                    return "Other (Not a condo)";
                case "Condo":
                    return "Single condo unit";
                default:
                    return "Other (Not a condo)";
            }
        }

        /// <summary>
        /// Wait until the textbox with the given id is clickable or until waitTime in seconds has elapsed
        /// </summary>
        /// <param name="identifier"> identitifer of the textbox</param>
        /// <param name="chromeBrowser">public AutomateChrome(), can be used to override the current page being automated </param>
        /// <param name="waitTime">maximum time to wait for the site in seconds</param>
        void WaitForTextboxById(string identifier, AutomateChrome chromeBrowser = null, int waitTime = 4)
        {
            // Override the current browser instance
            if (!ResolveChrome(chromeBrowser, out var currentPage))
                return;

            // If the box does not become clickable within waitTime seconds, Until throws, and the
            // empty catch absorbs that. The method returns either way, so callers go on
            // regardless.
            try
            {
                // Create an xpath query string that will be used to get the element handle
                string xpath = XPathBuilder.Create(identifier, LogFileName, "input", "@id", 0, false);

                // the polling timeout in seconds.You should adjust the timeout to the longest expected load time
                WebDriverWait wait = new WebDriverWait(currentPage._driver, TimeSpan.FromSeconds(waitTime));

                // this executes the xpath query every 100 milliseconds until success or timeout occurs
                wait.Until(ExpectedConditions.ElementToBeClickable(By.XPath(xpath)));
            }
            catch
            {
                // Catch condition if the Exception is caused by a timeout
            }
        }

        /// <summary>
        /// Uses the driver passed in when there is one. Otherwise it succeeds only if the current
        /// browser is an AutomateChrome, and logs if the cast yields null. Any other browser type
        /// returns false with chromeOut null.
        /// </summary>
        private bool ResolveChrome(AutomateChrome chromeIn, out AutomateChrome chromeOut)
        {
            bool result = false;
            // Try to get the Chrome as master if none was passed
            chromeOut = chromeIn;

            // If the chromeIn passed null use the chrome as settled in the browser pointer
            if (chromeIn == null)
            {
                if (browser is AutomateChrome)
                {
                    chromeOut = (AutomateChrome)browser;
                    if (chromeOut != null)
                        result = true;
                    else
                        Logging.writeLog("Unable to resolve browser as automate chrome", LogFileName);
                }
            }
            else result = true;
            return result;
        }
    }
}
