/*
 * Drives a carrier's agent web portal through a browser wrapper to produce one homeowners (Ho3) or
 * condo (Ho6) quote. GetDefaults and CarrierSpecificTranslator first turn saved defaults and the
 * lead's data into option texts, limits and flags held in fields. The caller then calls
 * ScanForPage again and again. Each scan recognises the current page by its markers and returns
 * one handler. That handler fills its page once behind a visited flag, clicks Continue in
 * unattended runs or prompts the agent, and waits until the page's marker is gone. Ineligible or
 * failing pages end the run with a zero quote, and Premium or NewPremiumPage saves the priced
 * quote.
 */
namespace CyviRix
{
    using AngleSharp;
    using Newtonsoft.Json;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Support.UI;
    using CyviRix.Automation;
    using CyviRix.MFA;
    using CyviRix.EllaNia;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    /// <summary>
    /// Per-run state lives in instance fields shared by all handlers. The visited flags are set
    /// back to false only in SiteErrorPage. The translated values are written by GetDefaults,
    /// CarrierSpecificTranslator, CoveragesPage and SetHO6Coverages, and the page handlers read
    /// them later, so the translator has to run before any page is filled.
    /// </summary>
    public sealed class Site_Hippo_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Set the first time ScanForPage finds a browser, before the maximize attempt. A maximize
        /// that throws is therefore not tried again on later scans, and the agent can resize the
        /// window freely afterwards.
        /// </summary>
        bool siteMaxed = false;
        /// <summary>
        /// Each *PageVisited flag guards the one-time filling of its page. The handler sets it
        /// before or while filling, so when a rescan returns the same handler it skips the fields
        /// and only clicks Continue again or waits. StartQuotePageVisited also stops ScanForPage
        /// from matching the legacy start page a second time.
        /// </summary>
        bool PoliciesPageVisited = false;
        bool StartQuotePageVisited = false;
        /// <summary>
        /// Short product code from GetFormType: "Ho3", "Ho6" or "". It is the alt text of the
        /// legacy product tile. CoveragesPage, FillOutHomeCoverageTab and GetCurrentCoverages test
        /// it with Contains, so "" takes their non-Ho3 branches.
        /// </summary>
        string formType;
        /// <summary>
        /// Holds the same mapping as formType. It is used as the value of the product checkbox on
        /// the React product page.
        /// </summary>
        string formTypeValue;
        /// <summary>
        /// One-line address typed into the landing address box. Without a unit it reads, for
        /// example, "12 Oak St Austin, TX". With a unit, " Unit " and the unit are inserted after
        /// the street.
        /// </summary>
        string addressWithCity;
        bool ProductPageVisited = false;
        /// <summary>
        /// Option texts for the home details dropdowns, in the wording the site lists. They are set
        /// by the Get* mappers in CarrierSpecificTranslator and typed again during the refill
        /// attempts.
        /// </summary>
        string roofType;
        string familyUnits;
        string stories;
        string swimmingPool;
        string constructionType;
        /// <summary>
        /// Alt text of the quality tile, for example "Standard Condition". ScanForPage also uses it
        /// as the marker of the quality page, so a change in its mapping changes page recognition
        /// too.
        /// </summary>
        string homeQuality;
        bool HomeDetailsPageVisited = false;
        bool HomeQualityPageVisited = false;
        bool DiscountsPageVisited = false;
        /// <summary>
        /// True when the effective date is more than 7 days out. Both discount pages select the
        /// early bird option when true and clear it otherwise.
        /// </summary>
        bool earlyBirdDiscount = false;
        /// <summary>
        /// Effective date clamped to 1 to 90 days from today. With the Chrome browser it holds
        /// digits only, and in that form it is typed into the coverage editor.
        /// </summary>
        string policyEffectiveDate;
        /// <summary>
        /// True only when ho.Mortgage is "No". An empty mortgage leaves it false. Both discount
        /// pages can only add this discount, and neither has a step that clears it.
        /// </summary>
        bool noMortgageDiscount = false;
        bool ClientInfoPageVisited = false;
        /// <summary>
        /// Digits of the first non-blank number among the main, alternate and cell phone. It stays
        /// null when all three are blank.
        /// </summary>
        string phoneNumber;
        bool PackageSelectionPageVisited = false;
        /// <summary>
        /// Package id used inside element ids: "higher_deductible", "recommended" or
        /// "extra_coverage". GetDefaults sets it, CarrierSpecificTranslator forces "extra_coverage"
        /// for Ho6, and PackageSelectionPage builds the column id from it.
        /// </summary>
        string package;
        bool MoreDiscountsPageVisited = false;
        /// <summary>
        /// Flags for the second discount page. They are worked out in CarrierSpecificTranslator
        /// from the alarms, the opening protection, the sprinklers and the roof class.
        /// </summary>
        bool smartHomeDiscount = false;
        bool shuttersDiscount = false;
        bool sprinklersDiscount = false;
        bool hailResistantRoofDiscount = false;
        bool UnderwritingPageVisited = false;
        /// <summary>
        /// Underwriting answers for UnderwritingPage. Each true flag ticks its checkbox there, and
        /// some also open a panel that has to be saved.
        /// </summary>
        bool nonOwnerOccupied = false;
        bool unconventionalHome = false;
        bool uncommonHeatSource = false;
        bool businessOnSite = false;
        bool PoolPageVisited = false;
        /// <summary>
        /// Alt of the legacy pool tile to click: "Fence" or "Free Range Pool".
        /// </summary>
        string poolFenced;
        /// <summary>
        /// Index of the React pool button to click: 0 when the pool is fenced and 1 when it is not.
        /// </summary>
        int poolFenced2 = 0;
        bool PrimaryAddressPageVisited = false;
        /// <summary>
        /// Deductible option texts set in CarrierSpecificTranslator. windHailDeductible and
        /// hurricaneDeductible are assigned only for TX and GA leads and otherwise stay null.
        /// </summary>
        string aopDeductible;
        string windHailDeductible;
        string hurricaneDeductible;
        /// <summary>
        /// Coverage limits typed into the plan editor. For Ho3 they are derived in CoveragesPage
        /// from the clamped coverage A. For other forms, SetHO6Coverages sets A, C and D.
        /// </summary>
        string coverageA;
        string coverageB;
        string coverageD;
        /// <summary>
        /// Dropdown texts for water backup and ordinance or law. ordinanceLaw is a formatted dollar
        /// amount worked out from coverage A just before the home tab is filled.
        /// </summary>
        string waterBackup;
        string ordinanceLaw;
        string coverageC;
        /// <summary>
        /// "Yes" or "No" answers for the two dropdowns on the belongings tab.
        /// </summary>
        string replacementCost;
        string equipmentBreakdown;
        /// <summary>
        /// Liability and medical payments option texts from GetCoverageE and GetCoverageF, both in
        /// "$n,nnn" form.
        /// </summary>
        string coverageE;
        string coverageF;
        /// <summary>
        /// True when the purchase or the build is recent enough that the claims check needs a
        /// previous address. GetFullAddress(false) clears it again when no distinct address can be
        /// found.
        /// </summary>
        bool fillPreviousAddress = false;
        /// <summary>
        /// Comma-separated previous address typed into the claims check box. It is built by
        /// GetFullAddress and stays null until that method finds an address.
        /// </summary>
        string fullPreviousAddress;
        bool CoveragesPageVisited = false;
        bool UsageTypePageVisited = false;
        /// <summary>
        /// Alt of the occupancy tile: "Me", "A Renter" or "It's vacant". It also serves as the
        /// usage page marker in ScanForPage.
        /// </summary>
        string usageType;
        /// <summary>
        /// "Yes", "No" or blank. A blank value makes the discount pages ask the agent, or assume
        /// "No" in unattended runs, and the answer is then kept for the run.
        /// </summary>
        string homeownersAssociation;
        /// <summary>
        /// Loss assessment option text from GetLossAssessment. CoveragesPage sets it just before
        /// the home tab is filled.
        /// </summary>
        string lossAssessment;
        /// <summary>
        /// The property's Address2, typed by real key presses when the landing page reports a
        /// missing unit. It stays null when the property has no second address line.
        /// </summary>
        string unitNumber;
        bool ClaimsFoundPageVisited = false;
        /// <summary>
        /// Read from the saved defaults. Only the legacy discounts page reads it before adding the
        /// recent purchase discount.
        /// </summary>
        bool includeNewPurchaseDiscount = false;
        /// <summary>
        /// Start time of the current wait in ServicesPage. It is reset after each repeated Continue
        /// click, so the 10-second limit counts from the last click.
        /// </summary>
        DateTime dtNow;
        /// <summary>
        /// Marks that one site error has already been answered by going back. The next error page
        /// therefore ends the quote or waits for the agent.
        /// </summary>
        bool SiteErrorVisited = false;
        /// <summary>
        /// Previous address parts filled by GetFullAddress. priorAddress2 is the value typed as the
        /// unit number when the claims check reports one missing.
        /// </summary>
        string priorAddress;
        string priorAddress2;
        string priorCity;
        string priorState;
        bool HomeAddressVerificationPageVisited = false;
        bool PoolPage2Visited = false;

        /// <summary>
        /// Used in the messages and prompts shown to the agent and in the open-session question.
        /// </summary>
        public override string CarrierName => "Hippo";
        /// <summary>
        /// Fixed carrier id, built anew on each read. It keys the saved defaults and the
        /// multi-factor code request.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0ff32d8-33b1-11ea-b9f6-000d3a7ae61a");
        /// <summary>
        /// All arguments are passed to the base class unchanged. HandsFree false, the default,
        /// gives the attended flow in which the agent checks each page and clicks Continue.
        /// </summary>
        public Site_Hippo_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = Automation.BrowserType.Chrome) : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType) { }

        /// <summary>
        /// Maps the saved plan default to the package id used in the site's element ids, for
        /// example "Best Value" becomes "recommended". Any other value, blank included, becomes
        /// "extra_coverage". Because of that, the blank-package prompt in PackageSelectionPage and
        /// the unattended fallback in CarrierSpecificTranslator are only reached if package is
        /// emptied later.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoPlan")?.DefaultValue;

            // A blank or missing HOA default is not resolved here. The discount pages resolve it
            // later with a prompt in attended runs or with "No" in unattended runs.
            homeownersAssociation = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoHOA")?.DefaultValue;

            // A missing or unparsable default leaves includeNewPurchaseDiscount false. TryParse
            // writes false on failure.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoIncludeNewPurchaseDiscount")?.DefaultValue, out includeNewPurchaseDiscount);

            // Both "Essentials" and "Essential" select the higher deductible plan. The comparison
            // is exact, so a different case or extra spaces fall to "extra_coverage".
            if (package == "Essentials" || package == "Essential")
                package = "higher_deductible";
            else if (package == "Best Value")
                package = "recommended";
            else
                package = "extra_coverage";
        }

        /// <summary>
        /// Opens the saved quotes list filtered by the client's full name. It waits up to 15
        /// seconds for the portal link to appear.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            // Start of the 15-second wait for the portal landing page to load.
            DateTime TimeStarted = DateTime.Now;

            // The wait ends when the CREATE POLICY link appears or when 15 seconds pass. A timeout
            // is not reported, and the steps below run either way.
            while (!browser.LinkByTextExists("CREATE POLICY") && CF.ElapsedTime(TimeStarted) < 15)
                CF.WaitUsingTicks(1);

            // Opens the saved quotes list, with short pauses and a load wait around the page
            // change so the search box exists before it is filled.
            browser.LinkByTextClick("Quotes");
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
            CF.WaitUsingTicks(1);
            // The search uses the global client, not the client passed to this instance.
            browser.TextBoxByIdSetValue("input_", QRGlobals.client.NameFirst + " " + QRGlobals.client.NameLast, new string[] { "UseRegEx" });
            // Apply runs the name filter typed above, so only the saved quotes that match the
            // client's name are listed for the agent.
            browser.ElementByTextClick("Apply");
        }

        /// <summary>
        /// Works out which page the carrier site is showing and returns the handler for it. A null
        /// return means no known page, and the caller scans again. The order of the checks matters:
        /// several pages share markers, so the more specific test must come first.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            // pageFound is cleared first. It is set true as soon as a browser exists, so a null
            // return with pageFound true means an unrecognised page, and a null return with it
            // false means the browser is gone.
            pageFound = false;

            // A one-second attach is tried first so that a normal rescan stays fast. The full
            // timeout is spent only when the window is not found at once.
            browser.AttachToPageByURL("myhippo.com", 1, true);
            // Only when the quick attach fails is the full AttachToPageTimeoutLength spent waiting
            // for the window.
            if (!browser.Exists)
                browser.AttachToPageByURL("myhippo.com", AttachToPageTimeoutLength, true);

            // On the first scan an already open session belongs to whoever opened it. Unattended
            // runs always log out and close it. Attended runs ask whether to reuse it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    // The message is shown before the logout click, so the info box explains why
                    // the window goes away.
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    // The logout click may already close or replace the window, so Close runs only
                    // when a browser is still attached.
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // A topmost owner form keeps the question in front of the browser window.
                    // Answering Yes keeps the session, and the scan goes on below with whatever
                    // page is open.
                    if (MessageBox.Show(new Form { TopMost = true }, "QuoteRush has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName, false);
                        browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // The site is opened by CreateSite only on the very first scan. A missing browser on
            // any later scan means the window was closed, and a null return lets the caller end
            // this carrier.
            if (!browser.Exists)
            {
                // firstRun is cleared here, so a browser that is missing on a later scan ends this
                // carrier instead of opening the site again.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    // CreateSite opens the portal, and the next scan attaches to the new window.
                    return new PageCallback(CreateSite);
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // Maximizing happens once per run, so the agent can resize the window afterwards.
                // Failures are ignored because some hosts refuse window commands.
                if (!siteMaxed)
                {
                    // The flag is set before the attempt, so a maximize that throws is not tried
                    // again on the next scan.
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
                // Any scan that gets this far clears firstRun, so the open-session question is
                // asked at most once per run.
                pageFound = true;
                firstRun = false;

                // The login form is tested before anything else because the site shows it over any
                // page when the session expires.
                if (browser.TextBoxByIdExists("email") || browser.TextBoxByIdExists("username") || browser.TextBoxByNameExists("username")) return new PageCallback(LoginPage);
                else
                {
                    try
                    {
                        // The XPath lookup needs the Chrome driver. With another browser this test
                        // is skipped and the URL checks below decide.
                        if (browser is AutomateChrome c)
                        {
                            // The create-policy link shows whether the agent portal landing page
                            // is loaded. The XPath matches either of the two markups the page uses
                            // for that link.
                            ReadOnlyCollection<IWebElement> quote_buttons = c.FindElementsByXPath("//a[@ui-sref=\"portal.policyCreate\" or @ng-if=\"!shouldDisablePolicyCreation && shouldRedirectToReact\"]");
                            // A page carrying this link is treated as the policies list, whatever
                            // else is shown on it.
                            if (quote_buttons.Count > 0) return new PageCallback(PoliciesPage);
                        }

                        // Any URL with /v2/error/ in it is read as an ineligible quote and handled
                        // by NotEligiblePage.
                        if (browser.GETURL().Contains("/v2/error/")) return new PageCallback(NotEligiblePage);
                    }
                    catch
                    {
                        // ignored
                    }

                    // It seems that the page doesn't actually register as loaded in IE most of the time, so we don't reliability wait for this to load
                    try { browser.WaitForComplete(10); } catch { }

                    try
                    {
                        // The URL is lowercased first, so "Error/Underwriting" in any case also
                        // counts as ineligible.
                        if (browser.GETURL().ToLower().Contains("error/underwriting")) return new PageCallback(NotEligiblePage);

                        // Legacy quote pages render inside the PolicyCreateIFrame frame. Every
                        // check in this block reads only that frame. The newer pages further down
                        // are read from the top document after the page is attached again.
                        if (browser.FrameAttachById("PolicyCreateIFrame"))
                        {
                            // The generic "is not eligible" text is tested only with the Chrome
                            // browser, and before the more specific ineligible texts further down.
                            if (browser is AutomateChrome c)
                            {
                                if (browser.DivByTextExists("is not eligible", new string[] { "UseRegEx" })) return new PageCallback(NotEligiblePage);
                            }

                            // The not-available text is checked before any page that fills fields,
                            // so an unsupported state never reaches the start page handler.
                            if (browser.DivByTextExists("Hippo insurance is not available in your state", new string[] { "UseRegEx" })) return new PageCallback(NotAvailablePage);
                            // The start page is taken only once. After StartQuotePageVisited is
                            // set, a page that still shows the quote button falls through to the
                            // later checks instead of looping here.
                            if ((browser.ButtonByTextExists("Quote in 60-Seconds") || browser.ButtonByTextExists("Quote in 60 Seconds") || browser.ButtonByTextExists("Quote in 60 seconds") || browser.ElementByTagAndAttributeValueExists("button", "data-testid", "quote-button")) && !StartQuotePageVisited) return new PageCallback(StartQuotePage);
                            // A visible street input means the site wants the full address. Once
                            // the start page is visited, this sends the flow to
                            // HomeAddressVerificationPage.
                            if (TextFieldByIdExists("personal_information.address.street")) return new PageCallback(HomeAddressVerificationPage);
                            // The product tiles live in this container. The tile that gets clicked
                            // is the one whose alt equals formType.
                            if (browser.DivByIdExists("page-container-product-select")) return new PageCallback(ProductPage);
                            // The usage-type and home-quality pages are recognised by a span whose
                            // alt equals the translated value. Those values are set in
                            // CarrierSpecificTranslator, so a blank value there means these pages
                            // are never matched.
                            if (SpanByAltExists(usageType)) return new PageCallback(UsageTypePage);
                            // Any one of the three inputs marks the home details page, so the page
                            // is found even when the site shows only some of its fields.
                            if (TextFieldByIdExists("property_data.year_built") || TextFieldByIdExists("property_data.construction_type") || TextFieldByIdExists("property_data.number_of_stories")) return new PageCallback(HomeDetailsPage);
                            if (SpanByAltExists(homeQuality)) return new PageCallback(HomeQualityPage);
                            // The Early Bird tile marks the first discount page. It is tested
                            // after the quality tile, so a page that still shows the quality tile
                            // is handled as the quality page.
                            if (SpanByAltExists("Early Bird")) return new PageCallback(DiscountsPage);
                            // The client form and the final quote page both contain a first-name
                            // input. The final-quote button tells them apart, so the client form
                            // is filled only before a quote exists.
                            if (TextFieldByIdExists("personal_information.first_name") && browser.ButtonByIdExists("page-continue-final-quote") == false) return new PageCallback(ClientInfoPage);
                            // The recommended column's div marks the package page, whichever
                            // package is later chosen there.
                            if (browser.DivByIdExists("page-continue-prelim-quote-recommended")) return new PageCallback(PackageSelectionPage);
                            // These pages are told apart only by the id of their Continue button,
                            // so the order among them does not matter.
                            if (browser.ButtonByIdExists("page-continue-discounts-1")) return new PageCallback(MoreDiscountsPage);
                            if (browser.ButtonByIdExists("page-continue-services")) return new PageCallback(ServicesPage);
                            if (browser.ButtonByIdExists("page-continue-home-details")) return new PageCallback(UnderwritingPage);
                            // The pool page is recognised by the unfenced tile alone, whichever
                            // tile poolFenced names.
                            if (SpanByAltExists("Free Range Pool")) return new PageCallback(PoolPage);
                            // The previous-address box marks the claims check page handled by
                            // PrimaryAddressPage.
                            if (browser.TextBoxByIdExists("personal_information.previous_address")) return new PageCallback(PrimaryAddressPage);
                            // The claim details button appears after the claims check has found
                            // losses, and ClaimsFoundPage waits on the same id.
                            if (browser.ButtonByIdExists("page-continue-claim-details")) return new PageCallback(ClaimsFoundPage);
                            // The download link marks the quote result page, which CoveragesPage
                            // handles by editing the plan and then saving the premium.
                            if (SpanByAltExists("Download your quote")) return new PageCallback(CoveragesPage);
                            // The call-us check runs before the more specific ineligible texts. A
                            // page carrying both texts is therefore treated as PleaseCallUsPage.
                            if (browser.DivByTextExists("Please call us to complete your application") || browser.ElementByTextExists("Please call us to finish your", new string[] { "UseRegEx" })) return new PageCallback(PleaseCallUsPage);
                            // The Gulf Coast notice with a Continue button is an exclusion the
                            // user can accept. Only the version without Continue ends the quote.
                            if (browser.DivByTextExists("Due to proximity to the Gulf Coast, this policy does not cover losses from wind, hail or hurricane damage.", new string[] { "UseRegEx" }) && !browser.ButtonByTextExists("Continue")) return new PageCallback(WindExclusionErrorPage);
                            // The unconventional home text is reached only when no call-us text
                            // matched above, because the call-us test comes first.
                            if (browser.DivByTextExists("Unfortunately, the policy is not eligible because it is an unconventional home", new string[] { "UseRegEx" })) return new PageCallback(NotEligiblePage);
                            // Vacancy and loss history are recognised by their h1 headings, each
                            // with its own zero-quote reason.
                            if (browser.ElementByTagAndTextExists("h1", "Policy is not eligible due to it being vacant.")) return new PageCallback(NotEligibleVacantPage);
                            if (browser.ElementByTagAndTextExists("h1", "Policy is not eligible because of the loss", new string[] { "UseRegEx" })) return new PageCallback(NotEligibleClaimsPage);
                            // Unlike the call-us test above, this one uses a regex match, so it
                            // can catch the text when the exact match above did not.
                            if (browser.DivByTextExists("Please call us to complete your application", new string[] { "UseRegEx" })) return new PageCallback(NotEligibleOnline);
                            // Capacity restrictions get their own handler so that the zero quote
                            // names that reason.
                            if (browser.ElementByTextExists("Unfortunately, the property is not eligible to be written by Hippo due to capacity restrictions", new string[] { "UseRegEx" })) return new PageCallback(CapacityRestrictionsPage);
                            // The text uses the typographic apostrophe in "didn’t", exactly as
                            // SiteErrorPage waits on it, so both must be changed together.
                            if (browser.ElementByTextExists("Uh oh, something didn’t go quite right. Please hit the back button and try again, or give us a call:")) return new PageCallback(SiteErrorPage);
                            if (browser.ElementByTextExists("proximity of this home to brush and/or wildfire.", new string[] { "UseRegEx" })) return new PageCallback(NotEligibleWildFirePage);
                        }
                    }
                    catch (Exception e)
                    {
                        // A frame error is logged and the scan goes on to the top-document checks
                        // below.
                        Logging.writeLog("Error using Frame in ScanForPage - " + e.Message, LogFileName);
                    }

                    // Attaching again leaves the frame and returns to the top document, because
                    // the newer pages are not inside the iframe.
                    browser.AttachToPageByURL("myhippo.com", 1, true);
                    // The same quick-then-full attach as at the start of the scan.
                    if (!browser.Exists)
                        browser.AttachToPageByURL("myhippo.com", AttachToPageTimeoutLength, true);

                    // The newer React flow is recognised by data-testid and name markers. These
                    // checks run only after no legacy frame page matched.
                    if (browser.ElementByTagAndAttributeValueExists("button", "data-testid", "quote-button")) return new PageCallback(NewStartQuotePage);
                    else if (browser.CheckBoxByNameExists("product")) return new PageCallback(NewProductPage);
                    else if (browser.ElementByTagAndAttributeValueExists("input", "data-testid", "inputField-yearBuilt")) return new PageCallback(NewHomeDetailsPage);
                    else if (browser.ButtonByNameExists("pool")) return new PageCallback(PoolPage2);
                    else if (browser.CheckBoxByNameExists("discounts")) return new PageCallback(NewDiscountsPage);
                    else if (TextFieldByIdExists("firstName") && browser.ButtonByIdExists("page-continue-final-quote") == false) return new PageCallback(NewClientInfoPage);
                    else if (browser.ElementByTextExists("Annual Premium")) return new PageCallback(NewPremiumPage);
                    else
                    {
                        // No legacy or React marker matched. The React markers were tried in
                        // order: quote button, product checkbox, year-built input, pool button,
                        // discount checkboxes, first name without the final-quote button, then
                        // "Annual Premium". pageFound is still true here, unlike the
                        // closed-browser return above.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether any span has exactly this alt. It serves both as a page marker in
        /// ScanForPage and as the wait condition of the tile pages. With a non-Chrome browser it
        /// returns false.
        /// </summary>
        private bool SpanByAltExists(string alt)
        {
            try
            {
                // A null alt is concatenated as an empty string, so the XPath then matches only
                // spans whose alt is empty.
                if (browser is AutomateChrome c)
                {
                    // The alt value is inserted into the XPath as is. A value that contains a
                    // double quote breaks the expression, and the resulting exception makes this
                    // return false.
                    return c._driver.FindElements(By.XPath("//span[@alt=\"" + alt + "\"]")).Count > 0;
                }
            }
            catch
            {
                // ignored
            }

            // Reached with a non-Chrome browser or after any exception, including an invalid
            // XPath.
            return false;
        }

        /// <summary>
        /// Handles a state the carrier does not write. Unattended runs end with a zero quote.
        /// Attended runs only show the note and return, so later scans land here again until the
        /// agent closes the site or skips.
        /// </summary>
        private string NotAvailablePage()
        {
            infoBox.Update(browser.SafehWnd(), "Hippo is currently not available in your state", LogFileName, false);

            if (handsFree)
            {
                // The zero quote names the property's state, as held in ho.State.
                CreateZeroQuote("Hippo is currently not available in " + ho.State + ".");

                // result and valid record the outcome of this carrier for the caller.
                result = "State Not Available";
                valid = false;

                // Logs out before closing, so the portal session does not stay open.
                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                // Clears the info box message once the browser is closed.
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Hippo is currently not available in your state. Click Save if you want to be contacted and close the browser to continue to next quote.", LogFileName, true);
                return "";
            }
        }

        /// <summary>
        /// Answers the site's generic error page, which ScanForPage finds by its exact text.
        /// </summary>
        private string SiteErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Issue on Hippo site.", LogFileName, false);

            // The first site error is answered by going back. The visited flags for the pages
            // before it are cleared so that those pages are filled again. A second error, marked
            // by SiteErrorVisited, ends the quote or waits for the agent.
            if (!SiteErrorVisited)
            {
                // These five pages come before the point where the error usually appears, so their
                // fields are filled again after going back. Pages not listed keep their flags and
                // are not refilled.
                HomeDetailsPageVisited = false;
                DiscountsPageVisited = false;
                HomeQualityPageVisited = false;
                ClientInfoPageVisited = false;
                PrimaryAddressPageVisited = false;

                // The flag is set before clicking, so any later error page in this run takes the
                // other branch.
                SiteErrorVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Go Back", LogFileName, false);
                // "NoPage" from the click means the browser is gone. Returning lets the next scan
                // notice that.
                if (browser.ButtonByIdClick("call-us-go-back", new string[] { "NoRegEx" }) == "NoPage")
                    return "";
            }
            else
            {
                if (handsFree)
                {
                    // The second error in one run ends an unattended quote.
                    CreateZeroQuote("Technical Error on hippo site, please try again.");

                    result = "Error";
                    valid = false;

                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                    return "";
                }
                else
                {
                    // Attended runs keep the browser open and wait below for the agent.
                    infoBox.Update(browser.SafehWnd(), "Technical Error on hippo site, resolve error or close the browser to continue to next quote.", LogFileName, true);

                    // Waits while the error text is shown, so the agent can go back by hand or
                    // skip this carrier.
                    while (browser.ElementByTextExists("Uh oh, something didn’t go quite right. Please hit the back button and try again, or give us a call:") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        // Polls once a second until the error text is gone or the agent skips or
                        // cancels.
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            // After the back click, the scan finds the earlier page again, and its cleared visited
            // flag makes it fill again.
            return "";
        }

        /// <summary>
        /// Fills the login form only once per run. It then waits while the username box is shown
        /// and reacts to the known error messages each second.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);

            // The flag is set before FillLogin, so a login form that comes back later in the run,
            // for example after a failed login, is not filled again automatically.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // Shown once the form is filled. From here the loop only watches for error messages.
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);

            // Limits the credentials prompt to one showing per call of this handler.
            bool blnMsgBoxAlreadyCalled = false;
            // Start of the 15-second window in which the "Network Error" text counts as a failure.
            DateTime dtTimeStarted = DateTime.Now;

            // The wait ends when no username box is found by id or by name, or when the agent
            // skips or cancels.
            while ((browser.TextBoxByIdExists("username") || browser.TextBoxByNameExists("username")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // Each pass also waits up to 10 seconds for the page to report complete.
                browser.WaitForComplete(10);

                // The "Network Error" text counts as a failure only during the first 15 seconds.
                // After that it is treated as stale text and the wait continues.
                if (browser.ElementByTextExists("crossDomain", new[] { "UseRegEx" }) || (browser.ElementByTextExists("Network Error", new[] { "UseRegEx" }) && CF.ElapsedTime(dtTimeStarted) < 15))
                {
                    // In unattended runs the login error gives up the quote and closes the
                    // browser.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Login Error", LogFileName, false);
                        CreateZeroQuote("Hippo site is having issues logging in.");

                        result = "Error Loging In";
                        valid = false;

                        browser.Close();
                    }
                    else
                    {
                        // Attended runs leave the error for the agent and keep waiting in the
                        // outer loop.
                        infoBox.Update(browser.SafehWnd(), "Error logging in, please resolve or close site to continue.", LogFileName, true);
                    }
                }

                // A blocked account gets its own zero-quote reason, separate from other login
                // errors.
                if (browser.ElementByTextExists("Blocked user."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Blocked Userr", LogFileName, false);
                        CreateZeroQuote("Error logging in: Blocked User");

                        result = "Error Loging In";
                        valid = false;

                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Blocked User, please resolve or close site to continue.", LogFileName, true);

                        // Attended runs stay in this inner wait while both the username box and
                        // the blocked text are on the page.
                        while ((browser.TextBoxByIdExists("username") || browser.TextBoxByNameExists("username")) && browser.ElementByTextExists("Blocked user.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                // Wrong credentials end an unattended run at once. In attended runs the agent is
                // asked for corrected ones, at most once per call.
                if (browser.ElementByTextExists("The email or password you entered is incorrect. Please try again."))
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
                        // The credentials prompt appears only once per login page. If the agent
                        // enters different credentials, the form is filled again with them. If the
                        // credentials are unchanged, the wait simply goes on.
                        if (!blnMsgBoxAlreadyCalled)
                        {
                            blnMsgBoxAlreadyCalled = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // The current login object is held so the user name and password can
                            // be compared after the credentials check.
                            CarrierLoginInfo strTempUsername = CLI;
                            // CheckForCredentials gets the carrier name and the upper-case state,
                            // and GetQuotingLogins then loads CLI again.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                            GetQuotingLogins();
                            bool blnUseLoan = false;

                            // For example, if the agent changes only the password, blnUseLoan
                            // becomes true and the form is filled again with the new pair.
                            // Unchanged credentials leave the form as it is.
                            if (strTempUsername.Username != CLI.Username ||
                            strTempUsername.Password != CLI.Password)
                                blnUseLoan = true;

                            if (blnUseLoan)
                                FillLogin();
                        }
                    }
                }
            }

            // Reached once the username box is gone, which is taken as a finished login.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // Up to 20 seconds for the portal to load before the next scan.
            browser.WaitForComplete(20);
            return "";
        }

        /// <summary>
        /// Enters the email, then handles the one-time code. Unattended runs fetch the code through
        /// MultiFactorPassThrough. Attended runs wait for the agent to type it.
        /// </summary>
        protected override void FillLogin()
        {
            // A timeout from the wait is ignored, so the email step still runs.
            try { browser.WaitForComplete(20); } catch { }

            // Only the email is filled in this method. No password is typed here; the code boxes
            // handled below finish the login.
            if (browser.TextBoxByIdExists("email"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Email/User Name", LogFileName, false);
                // "NoPage" means the browser closed, so the remaining steps are skipped.
                if (browser.TextBoxByIdSetValue("email", CLI.Username, new[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return;
            }

            // The Continue button after the email is clicked by its data-testid, and only with the
            // Chrome driver.
            if (browser is AutomateChrome c)
            {
                if (c._driver.FindElements(By.XPath("//*[@data-testid='button-login-form']")).Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                    c._driver.FindElements(By.XPath("//*[@data-testid='button-login-form']"))[0].Click();
                }
            }

            // From here the one-time code is handled: unattended runs fetch and type it, and
            // attended runs wait for the agent to type it.
            if (handsFree)
            {
                if (browser is AutomateChrome c2)
                {
                    // Unattended runs need a phone number or email on the quoting user to receive
                    // the code. Without one the quote becomes a zero quote and the browser is
                    // closed.
                    if (!AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.", LogFileName, false);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in QuoteRUSH.");

                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName, false);
                        // Requests the one-time code for this carrier and client, writing to this
                        // run's log file.
                        string strMFA = new MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                        // An empty code means no code arrived. Typing nothing would only stall the
                        // login page, so the quote ends here.
                        if (string.IsNullOrEmpty(strMFA))
                        {
                            infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName, false);
                            CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");

                            result = "MFA Error";
                            valid = false;
                            browser.Close();
                            // Returns before any code box is touched, after the browser is closed.
                            return;
                        }

                        // The code is typed one character per box into six boxes. A code shorter
                        // than six characters throws at Substring.
                        string code1 = strMFA.Substring(0, 1);
                        // Characters two to six, in order. For a code "123456", code4 is "4".
                        string code2 = strMFA.Substring(1, 1);
                        string code3 = strMFA.Substring(2, 1);
                        string code4 = strMFA.Substring(3, 1);
                        string code5 = strMFA.Substring(4, 1);
                        string code6 = strMFA.Substring(5, 1);

                        // Each box is looked up before typing, so a box the page does not show is
                        // skipped and its character is not sent.
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-0']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 1 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-0']"))[0].SendKeys(code1);
                        }
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-1']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 2 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-1']"))[0].SendKeys(code2);
                        }
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-2']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 3 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-2']"))[0].SendKeys(code3);
                        }
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-3']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 4 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-3']"))[0].SendKeys(code4);
                        }
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-4']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 5 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-4']"))[0].SendKeys(code5);
                        }
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-5']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered in Character 6 for Authorization Code", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-5']"))[0].SendKeys(code6);
                        }
                        // The login button shares its data-testid with the earlier Continue button
                        // and is clicked after all six boxes.
                        if (c2._driver.FindElements(By.XPath("//*[@data-testid='button-login-form']")).Count > 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName, true);
                            c2._driver.FindElements(By.XPath("//*[@data-testid='button-login-form']"))[0].Click();
                        }
                    }
                }
            }
            else
            {
                // Attended runs leave the code entry to the agent and only wait.
                if (browser is AutomateChrome c3)
                {
                    // This wait has no timeout and no cancel check. It keeps running until the
                    // first code box appears.
                    while (c3._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-0']")).Count == 0)
                        CF.WaitUsingTicks(1);

                    // The prompt is shown once the first code box has appeared.
                    if (c3._driver.FindElements(By.XPath("//*[@data-testid='accessCode-access-code-input-0']")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and Click Login to Continue", LogFileName, true);
                    }

                    while (browser.TextBoxByNameExists("accessCode-access-code-input-0")) CF.WaitUsingTicks(1);

                    // A short pause after the code boxes go away, so that the portal can start
                    // loading before the next scan.
                    CF.WaitUsingTicks(2);
                }
            }
        }

        /// <summary>
        /// Leaves the policies list by clicking Get Quote once. It then clicks any Continue prompt
        /// until the create-policy link is no longer found.
        /// </summary>
        private string PoliciesPage()
        {
            // Status message for the agent; no page state changes here.
            infoBox.Update(browser.SafehWnd(), "Policies Page", LogFileName, false);

            if (!PoliciesPageVisited)
            {
                // A Continue prompt over the list is cleared before Get Quote is looked for.
                if (browser.ElementByTextExists("Continue"))
                {
                    browser.ElementByTextClick("Continue");
                }

                // The flag is set before Get Quote is clicked, so that click is not repeated on a
                // rescan. The loop below still clears prompts on every call.
                PoliciesPageVisited = true;

                // The text link is tried first, and the XPath below is used for the other markup
                // of the same link.
                if (browser.LinkByTextExists("GET QUOTE", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Get Quote", LogFileName, false);
                    // A non-empty text is returned only when the browser closed during the click.
                    if (browser.LinkByTextClick("GET QUOTE", new[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Get Quote", LogFileName, false);
                    if (browser is AutomateChrome c2)
                    {
                        // Uses the same two-markup XPath as ScanForPage to find the create-policy
                        // link.
                        IWebElement quote_button = c2.FindElementByXPath("//a[@ui-sref=\"portal.policyCreate\"or @ng-if=\"!shouldDisablePolicyCreation && shouldRedirectToReact\"]");
                        c2.ClickElement(quote_button);

                        // Three seconds for the quote form to start loading.
                        CF.WaitUsingTicks(3);
                    }
                }
            }

            // FindElementByXPath throws when the link is gone. That exception is the only way out
            // of this loop besides skip or cancel.
            bool found_button = true;

            // Loops until the create-policy link is gone, clearing any Continue prompt on each
            // pass.
            while (found_button && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.ElementByTextExists("Continue"))
                {
                    browser.ElementByTextClick("Continue");
                }

                try
                {
                    if (browser is AutomateChrome c)
                    {
                        // The element found is not used further; a successful lookup only shows
                        // that the link is still on the page.
                        IWebElement quote_button = c.FindElementByXPath("//a[@ui-sref=\"portal.policyCreate\"or @ng-if=\"!shouldDisablePolicyCreation && shouldRedirectToReact\"]");
                        found_button = true;
                    }
                }
                catch
                {
                    found_button = false;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Handles the legacy landing page: types the one-line address, submits it, then fills the
        /// full address form if the site asks for it. The visited flag makes a rescan of this page
        /// only wait.
        /// </summary>
        private string StartQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName, false);

            if (!StartQuotePageVisited)
            {
                // Set at once, so ScanForPage stops matching the start page and a rescan of it
                // goes only to the wait at the end of this method.
                StartQuotePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Quote in 60 Seconds", LogFileName, false);
                try
                {
                    if (browser is AutomateChrome c)
                    {
                        try
                        {
                            // Finds the top Get Quote button by id. Several copies may exist, and
                            // only a displayed one is clicked.
                            var quote_buttons = c.FindElementsByXPath("//button[@id=\"landing-getquote-top\"]");
                            // The button is clicked only if it is displayed. When no displayed
                            // button has the id, First throws and the button text is tried
                            // instead.
                            IWebElement quote_button = quote_buttons.First(x => x.Displayed);
                            c.ClickElement(quote_button);
                        }
                        catch
                        {
                            // Fallback by exact button text, again taking the first displayed
                            // match.
                            var quote_buttons = c.FindElementsByXPath("//button[text()=\"Quote in 60 seconds\"]");
                            IWebElement quote_button = quote_buttons.First(x => x.Displayed);
                            c.ClickElement(quote_button);
                        }
                    }
                }
                catch { }

                // Gives the address form time to open after the click.
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // The address goes into the second landing.address input, index 1. The first one
                // is presumably not the visible form.
                if (browser.TextBoxByIdAndIndexSetValue("landing.address", 1, addressWithCity, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";

                // One second for the address suggestions to settle before the address is
                // submitted.
                CF.WaitUsingTicks(1);

                // Get quote button may have opened up below where I clicked, so trying again
                try
                {
                    if (browser is AutomateChrome c)
                    {
                        var quote_buttons = c.FindElementsByXPath("//button[@id=\"landing-getquote-top\"]");
                        IWebElement quote_button = quote_buttons.First(x => x.Displayed);

                        // Submits the address. quote_button is kept so its Displayed state can be
                        // read again after the pause.
                        c.ClickElement(quote_button);
                        CF.WaitUsingTicks(2);
                        // Clicks again when the button is still displayed two seconds later,
                        // because the first click can land before the suggestion list closes.
                        if (quote_button.Displayed)
                            c.ClickElement(quote_button);
                    }
                }
                catch
                {
                    // ignored
                }

                // Check for Valid Address or an invalid address with a missing unit number
                try
                {
                    bool blnInvalidAddress = false;
                    if (browser is AutomateChrome c)
                    {
                        // Either "Invalid Address" or "Address Required" counts as a bad address.
                        var invalid_addresses = c.FindElementsByXPath("//div[text()=\"Invalid Address\"]");
                        if (invalid_addresses.Count == 0)
                            invalid_addresses = c.FindElementsByXPath("//div[text()=\"Address Required\"]");

                        blnInvalidAddress = invalid_addresses.Count > 0;
                    }
                    // Unattended runs give up with a zero quote, and attended runs wait for the
                    // agent to correct the address.
                    if (blnInvalidAddress)
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Invalid Address Entered");

                            result = "Bad Address";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Correct Address and click Quote or Close Hippo to continue with next quote", LogFileName, true);

                            while (browser.SpanByTextExists("Invalid Address") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                // When the site asks for a unit, the unit number is typed with real key presses
                // into the focused field. Only this input goes through the keyboard, so it reaches
                // the focused box.
                if (browser.SpanByTextExists("Missing Unit Number"))
                {
                    // A blank unit number cannot be typed, so that case either ends the run or
                    // leaves it to the agent.
                    if (!string.IsNullOrWhiteSpace(unitNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        foreach (char C in unitNumber)
                        {
                            CF.WaitUsingTicks(0.1);
                            // Each key press follows a 0.1-second pause. For unit "4B" the keys 4
                            // and then B are sent.
                            Keyboard.Press(C.ToString(), 0.1);
                        }

                        // Clicks the second button with this id, index 1, to submit again with the
                        // unit.
                        if (browser.ButtonByIdAndByIndexClick("landing-getquote-top", 1, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Unit Number required to get a quote.");

                            result = "Bad Address";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                        else
                        {
                            // No wait here; the address loop at the end of the method keeps the
                            // agent on this page.
                            infoBox.Update(browser.SafehWnd(), "Enter Unit Number and click Quote or Close Hippo to continue with next quote", LogFileName, true);
                        }
                    }
                }

                // Some addresses lead to the full address form. It is filled field by field, with
                // a pause after each field so the form can react.
                if (TextFieldByIdExists("personal_information.address.street"))
                {
                    // Three seconds for the form to finish rendering before typing.
                    CF.WaitUsingTicks(3);

                    infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName, false);
                    // The street is overwritten with the property address whatever the site
                    // prefilled.
                    if (browser.TextBoxByIdSetValue("personal_information.address.street", ho.Address, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    // The apartment line is filled only when the property has one.
                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Apartment", LogFileName, false);
                        // This field is confirmed with Enter rather than with dispatched events.
                        if (browser.TextBoxByIdSetValue("personal_information.address.street2", ho.Address2, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForIE(10);
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personal_information.address.city", ho.City, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // The state is picked from the dropdown by exact text, using the abbreviation
                    // in ho.State.
                    if (ListItemByTextClick("personal_information.address.state", ho.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personal_information.address.zip", ho.Zip, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    // A longer pause after the zip, before Continue.
                    CF.WaitUsingTicks(4);

                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                        // Unattended runs submit the form, and attended runs leave that to the
                        // agent.
                        if (browser.ButtonByIdClick("page-continue-your-address", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForIE(10);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                    }
                }
            }

            // Any exception during the wait is ignored, and the handler returns.
            try
            {
                // Waits while any address element is still present and the product choice for
                // formType has not appeared. CheckForError ends the run in unattended mode when a
                // field error shows.
                while (
                    !SpanByAltExists(formType) &&
                    (browser.DivByClassExists("AddressFormStickyContainer",
                         new[] { "UseRegEx" }) ||
                     browser.ButtonByIdExists("landing-getquote-top") ||
                     TextFieldByIdExists("personal_information.address.street")) && !QRGlobals.NextSite &&
                    !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // CheckForError runs on each pass, so a field error ends an unattended run
                    // while this page is still shown.
                    CheckForError();
                }
            }
            catch
            {
                // ignored
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The React version of StartQuotePage. It clears the autocomplete input and types the
        /// address with key events, because a value set by script alone is not picked up.
        /// </summary>
        private string NewStartQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName, false);

            if (!StartQuotePageVisited)
            {
                // Set before filling, so the React start page is filled once and a rescan goes
                // only to the wait at the end.
                StartQuotePageVisited = true;

                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);

                try
                {
                    if (browser is AutomateChrome c)
                    {
                        // The address input sits inside the div whose data-testid is
                        // address-input.
                        IWebElement divWithAutoComplete = c.FindElementByXPath("//div[@data-testid=\"address-input\"]");
                        IWebElement autoCompleteInput = divWithAutoComplete.FindElement(By.XPath(".//input"));
                        c.HighlightElement(autoCompleteInput);
                        // The script empties the input first, so SendKeys does not add to an
                        // earlier value.
                        c.js.ExecuteScript("arguments[0].value = arguments[1]", autoCompleteInput, "");
                        autoCompleteInput.SendKeys(addressWithCity);
                        // Focusing and then blurring makes the autocomplete commit the typed text.
                        c.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", autoCompleteInput);
                    }
                }
                catch
                {
                    // ignored
                }

                CF.WaitUsingTicks(1);

                // Get quote button may have opened up below where I clicked, so trying again
                try
                {
                    if (browser is AutomateChrome c)
                    {
                        // Finds the quote button by data-testid and takes the first displayed one.
                        var quote_buttons = c.FindElementsByXPath("//button[@data-testid=\"quote-button\"]");
                        IWebElement quote_button = quote_buttons.First(x => x.Displayed);

                        c.ClickElement(quote_button);
                        CF.WaitUsingTicks(2);
                        // A second click when the button is still displayed two seconds later.
                        if (quote_button.Displayed)
                            c.ClickElement(quote_button);
                    }
                }
                catch
                {
                    // ignored
                }

                // Check for Valid Address or an invalid address with a missing unit number
                try
                {
                    bool blnInvalidAddress = false;
                    if (browser is AutomateChrome c)
                    {
                        // The same two invalid-address texts as on the legacy page.
                        var invalid_addresses = c.FindElementsByXPath("//div[text()=\"Invalid Address\"]");
                        if (invalid_addresses.Count == 0)
                            invalid_addresses = c.FindElementsByXPath("//div[text()=\"Address Required\"]");

                        blnInvalidAddress = invalid_addresses.Count > 0;
                    }
                    if (blnInvalidAddress)
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Invalid Address Entered");

                            result = "Bad Address";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Correct Address and click Quote or Close Hippo to continue with next quote", LogFileName, true);
                            while (browser.SpanByTextExists("Invalid Address") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                // Missing-unit handling mirrors the legacy start page, with the same key-press
                // entry.
                if (browser.SpanByTextExists("Missing Unit Number"))
                {
                    if (!string.IsNullOrWhiteSpace(unitNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        foreach (char C in unitNumber)
                        {
                            CF.WaitUsingTicks(0.1);
                            Keyboard.Press(C.ToString(), 0.1);
                        }

                        // This clicks the legacy landing-getquote-top id even on the new page. The
                        // return value only guards against a closed browser.
                        if (browser.ButtonByIdAndByIndexClick("landing-getquote-top", 1, new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote("Unit Number required to get a quote.");

                            result = "Bad Address";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Enter Unit Number and click Quote or Close Hippo to continue with next quote", LogFileName, true);
                        }
                    }
                }

                // The React address form names its inputs street, street2, city and zipcode
                // instead of giving them ids.
                if (browser.TextBoxByNameExists("street"))
                {
                    CF.WaitUsingTicks(3);

                    infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("street", ho.Address, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Apartment", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("street2", ho.Address2, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForIE(10);
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("city", ho.City, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // The React state dropdown is found through its label id, state-input-label.
                    if (ListItemByLabelAndTextClick("state-input-label", ho.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("zipcode", ho.Zip, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(4);

                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                        // Continue is clicked by data-testid. Any failure is swallowed inside
                        // ButtonByDataTestIdClick, so there is no closed-browser check here.
                        ButtonByDataTestIdClick("continue-button");

                        WaitForIE(10);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                    }
                }
            }

            try
            {
                // Waits until the product radio buttons appear or the address inputs and quote
                // button are gone.
                while (
                    !browser.RadioButtonByNameExists("product") &&
                    (browser.TextBoxByNameExists("street")
                     || browser.ElementByTagAndAttributeValueExists("button", "data-testid", "quote-button")) && !QRGlobals.NextSite &&
                    !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    CheckForError();
                }
            }
            catch
            {
                // ignored
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clicks the first displayed button with the given data-testid. It clicks again after a
        /// second if the button is still shown. Any failure is only ignored.
        /// </summary>
        private void ButtonByDataTestIdClick(string identifier)
        {
            // This is a custom button data id thing, so adding a separate function to do this to keep some of the previous ones unaffected
            try
            {
                if (browser is AutomateChrome c)
                {
                    // Each attempt is logged with the testid used.
                    Logging.writeLog("Attempting to CLICK BUTTON with a data-testid of " + identifier, LogFileName);

                    // The testid goes into the XPath as is, so it cannot contain a double quote.
                    var buttons = c.FindElementsByXPath("//button[@data-testid=\"" + identifier + "\"]");
                    // First throws when no displayed button matches. The catch then ends the
                    // method without a click.
                    IWebElement button = buttons.First(x => x.Displayed);

                    c.ClickElement(button);
                    CF.WaitUsingTicks(1);
                    // Clicked again if the button is still displayed one second later.
                    if (button.Displayed)
                        c.ClickElement(button);
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Shown when the site asks to confirm a parsed address. The street is retyped only when it
        /// differs from the record. The other fields are always set.
        /// </summary>
        private string HomeAddressVerificationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Verify Home Address Page", LogFileName, false);

            if (!HomeAddressVerificationPageVisited)
            {
                // Set before filling, so this form is filled once per run.
                HomeAddressVerificationPageVisited = true;

                CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName, false);
                // The comparison is exact, so a difference in case or spacing alone also causes
                // the street to be retyped.
                if (browser.TextBoxByIdGetValue("personal_information.address.street") != ho.Address)
                {
                    if (browser.TextBoxByIdSetValue("personal_information.address.street", ho.Address, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForIE(10);
                    CF.WaitUsingTicks(1);
                }

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Apartment", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personal_information.address.street2", ho.Address2, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("personal_information.address.city", ho.City, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                    return "Closed Unexpectedly";

                WaitForIE(10);
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (ListItemByTextClick("personal_information.address.state", ho.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                WaitForIE(10);
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("personal_information.address.zip", ho.Zip, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput" }) == "NoPage")
                    return "Closed Unexpectedly";

                WaitForIE(10);
                CF.WaitUsingTicks(4);

                // Unattended runs submit, and attended runs let the agent check the fields and
                // continue.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue-your-address", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForIE(10);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                }
            }

            // Waits until the street input is gone, checking for field errors on each pass.
            while (TextFieldByIdExists("personal_information.address.street") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForError();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Wraps WaitForComplete and ignores its timeout, because these pages often never report a
        /// complete load.
        /// </summary>
        private void WaitForIE(int timeout) { try { browser.WaitForComplete(timeout); } catch { } }

        /// <summary>
        /// Chooses the Ho3 or Ho6 tile on the legacy product page once, then waits until the tile
        /// is gone.
        /// </summary>
        private string ProductPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Page", LogFileName, false);

            if (!ProductPageVisited)
            {
                ProductPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Product", LogFileName, false);
                // formType is the alt text of the product tile, "Ho3" or "Ho6". Forms that map to
                // "" match no tile, so nothing is clicked.
                ClickSpanUsingAlt(formType, true);
            }

            // With formType "" the wait looks for spans with an empty alt.
            while (SpanByAltExists(formType) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// React product page: ticks the product checkbox, picks owner or renter, then continues in
        /// unattended runs. Unlike the legacy page, it clicks Continue on every call, not only on
        /// the first.
        /// </summary>
        private string NewProductPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Page", LogFileName, false);

            if (!ProductPageVisited)
            {
                ProductPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Product", LogFileName, false);

                // Selects the product checkbox whose value is formTypeValue. That value comes from
                // the same mapping as formType.
                browser.CheckBoxByValueCheck(formTypeValue, new string[] { "Highlight", "NoRegEx", "DispatchChange" });

                if (browser is AutomateChrome c)
                {
                    // jss36 is a generated style class. The occupant radios are also chosen by
                    // name just below, so whichever markup is present gets clicked.
                    if (c._driver.FindElements(By.ClassName("jss36")).Count > 0)
                    {
                        // The class list is looked up again for each index, not held from the
                        // first lookup.
                        for (int i = 0; i < c._driver.FindElements(By.ClassName("jss36")).Count; i++)
                        {
                            IWebElement element = c._driver.FindElements(By.ClassName("jss36"))[i];

                            // "Primary" selects the radio valued owner and "Renter" the one valued
                            // renter. Other usage types click nothing in this loop.
                            if (ho.UsageType == "Primary" && element.GetAttribute("value") == "owner")
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Owner", LogFileName, false);
                                element.Click();
                            }
                            else if (ho.UsageType == "Renter" && element.GetAttribute("value") == "renter")
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Renter", LogFileName, false);
                                element.Click();
                            }
                        }
                    }

                    // The occupant-type radios are read once into elements, and the count is
                    // looked up again before each index is used.
                    ReadOnlyCollection<IWebElement> elements = c._driver.FindElements(By.Name("occupant-type"));

                    // The first occupant-type radio is taken as owner and the second as renter.
                    // Any other usage type leaves both unselected.
                    if (ho.UsageType == "Owner" || ho.UsageType == "Primary")
                    {
                        if (c._driver.FindElements(By.Name("occupant-type")).Count > 0)
                        {
                            elements[0].Click();
                        }
                    }
                    else if (ho.UsageType == "Renter")
                    {
                        if (c._driver.FindElements(By.Name("occupant-type")).Count > 1)
                        {
                            elements[1].Click();
                        }
                    }
                }

                CF.WaitUsingTicks(1);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Continue is found by its text on the React page.
                if (browser.ElementByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // A timeout from the load wait is ignored.
                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // Waits until the product checkboxes are gone, which means the site moved on.
            while (browser.CheckBoxByNameExists("product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clicks the occupancy tile whose alt is usageType once, then waits until that tile is
        /// gone.
        /// </summary>
        private string UsageTypePage()
        {
            infoBox.Update(browser.SafehWnd(), "Usage Type Page", LogFileName, false);

            if (!UsageTypePageVisited)
            {
                UsageTypePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Usage Type", LogFileName, false);
                ClickSpanUsingAlt(usageType, true);

                browser.WaitForComplete(10);
            }

            try
            {
                // Polls once a second while the occupancy tile is still shown.
                while (SpanByAltExists(usageType) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
            }
            catch
            {
                // ignored
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            try { browser.WaitForComplete(10); } catch { }
            return "";
        }

        /// <summary>
        /// Fills the legacy home details form once, field by field, and only for the fields
        /// present. Unattended runs then retry. After 20 seconds on the page, Continue is clicked
        /// again and up to two full refills are done. After 60 seconds without leaving, the page
        /// HTML is logged and a zero quote is made.
        /// </summary>
        private string HomeDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Details Page", LogFileName, false);

            if (!HomeDetailsPageVisited)
            {
                // Set before any field, so refills after a failed Continue come only from the
                // retry loop below and not from a rescan.
                HomeDetailsPageVisited = true;

                // Each field is filled only when its input is on the page. A missing input is
                // skipped without a message.
                if (TextFieldByIdExists("property_data.year_built"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("property_data.year_built", ho.YearBuilt, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.square_footage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("property_data.square_footage", ho.SquareFeet, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.roof_type"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    // The roof type is picked from its dropdown and confirmed with Enter.
                    if (ListItemByTextClick("property_data.roof_type", roofType, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.year_roof_built"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    // The roof year comes from ho.UpdateRoofYear.
                    if (browser.TextBoxByIdSetValue("property_data.year_roof_built", ho.UpdateRoofYear, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.number_of_family_units"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Family Units", LogFileName, false);
                    if (ListItemByTextClick("property_data.number_of_family_units", familyUnits, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.number_of_stories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                    if (ListItemByTextClick("property_data.number_of_stories", stories, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.swimming_pool"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    if (ListItemByTextClick("property_data.swimming_pool", swimmingPool, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByIdExists("property_data.construction_type"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                    if (ListItemByTextClick("property_data.construction_type", constructionType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                // Unattended runs wait for the page to settle before the first Continue.
                browser.WaitForComplete(10);

                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                if (browser.ButtonByIdClick("page-continue-your-home", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // Need to check twice to cover more possibility of not filling fields to the site's requirements
            bool blnClickedContinueButtonAgain = false;
            // Number of refills done so far; at most two are made.
            int intHandsFreeFillAttempts = 0;
            // Timer for the 20-second retry limit and the 60-second give-up limit. Each refill
            // resets it.
            DateTime dtTimeStarted2 = DateTime.Now;
            // The page counts as left once neither the year-built input nor the construction-type
            // input is found.
            while ((TextFieldByIdExists("property_data.year_built") || TextFieldByIdExists("property_data.construction_type")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();

                // The extra Continue click happens once, about 20 seconds after the loop starts.
                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 20 && !blnClickedContinueButtonAgain)
                {
                    blnClickedContinueButtonAgain = true;
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button Again", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue-your-home", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    // Up to 30 seconds for the page to react to the second click.
                    try { browser.WaitForComplete(30); } catch { }

                }

                // Fill fields again in case there were errors
                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 20 && intHandsFreeFillAttempts < 2)
                {
                    // Restarting the timer at each refill gives every attempt its own 20-second
                    // window. Only after the refills run out can the 60-second limit be reached.
                    dtTimeStarted2 = DateTime.Now;
                    if (FillHomeDetailsFields() == "Closed Unexpectedly")
                        return "Closed Unexpectedly";

                    intHandsFreeFillAttempts++;
                }

                // Worked timeline: the refills at about 20 and 40 seconds each reset the timer, so
                // the zero quote comes about 60 seconds after the second refill, near 100 seconds
                // after the loop starts.
                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 60)
                {
                    // The whole page HTML is written to the log before giving up.
                    Logging.writeLog(browser.Html(), LogFileName);

                    CreateZeroQuote("Error in Home Details page, please try again.");

                    result = "Error";
                    valid = false;

                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                    return "";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // Three seconds and a load wait before the next scan.
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(10);
            return "";
        }

        /// <summary>
        /// The React version of HomeDetailsPage, using data-testid fields. It shares the retry
        /// rule: two refills, then give up at 60 seconds.
        /// </summary>
        private string NewHomeDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Details Page", LogFileName, false);

            if (!HomeDetailsPageVisited)
            {
                // Set before any field, so only the retry loop fills the page again.
                HomeDetailsPageVisited = true;

                // React fields are found by data-testid. Text inputs use the inputField- prefix
                // and dropdowns the dropdownInputField- prefix.
                if (TextFieldByDataTestIdExists("inputField-yearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    // Text boxes here are set through their data-testid attribute, not their id.
                    if (browser.TextBoxByAttributeSetValue("data-testid", "inputField-yearBuilt", ho.YearBuilt, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("inputField-squareFootage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "inputField-squareFootage", ho.SquareFeet, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("dropdownInputField-roofMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (ListItemByTextClick("dropdownInputField-roofMaterial", roofType, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("inputField-yearRoofBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    if (browser.TextBoxByAttributeSetValue("data-testid", "inputField-yearRoofBuilt", ho.UpdateRoofYear, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("dropdownInputField-numberOfFamilyUnits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Family Units", LogFileName, false);
                    if (ListItemByTextClick("dropdownInputField-numberOfFamilyUnits", familyUnits, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("dropdownInputField-numberOfStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                    if (ListItemByTextClick("dropdownInputField-numberOfStories", stories, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("dropdownInputField-swimmingPool"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    if (ListItemByTextClick("dropdownInputField-swimmingPool", swimmingPool, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (TextFieldByDataTestIdExists("dropdownInputField-constructionType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                    if (ListItemByTextClick("dropdownInputField-constructionType", constructionType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Continue is found by its text.
                if (browser.ElementByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // Need to check twice to cover more possibility of not filling fields to the site's requirements
            bool blnClickedContinueButtonAgain = false;
            int intHandsFreeFillAttempts = 0;
            DateTime dtTimeStarted2 = DateTime.Now;
            // The page counts as left once neither the year-built input nor the construction-type
            // input is found.
            while ((TextFieldByDataTestIdExists("inputField-yearBuilt") || TextFieldByDataTestIdExists("dropdownInputField-constructionType")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();

                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 20 && !blnClickedContinueButtonAgain)
                {
                    blnClickedContinueButtonAgain = true;
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                    if (browser.ElementByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    try { browser.WaitForComplete(10); } catch { }

                }

                // Fill fields again in case there were errors
                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 20 && intHandsFreeFillAttempts < 2)
                {
                    dtTimeStarted2 = DateTime.Now;
                    // The refill uses FillHomeDetailsFields, which looks for the legacy id fields.
                    // On this page those ids are not found, so only the legacy Continue button
                    // click is tried.
                    if (FillHomeDetailsFields() == "Closed Unexpectedly")
                        return "Closed Unexpectedly";

                    intHandsFreeFillAttempts++;
                }

                // The same give-up rule as the legacy page: 60 seconds after the last timer reset.
                if (handsFree && CF.ElapsedTime(dtTimeStarted2) > 60)
                {
                    Logging.writeLog(browser.Html(), LogFileName);
                    CreateZeroQuote("Error in Home Details page, please try again.");

                    result = "Error";
                    valid = false;

                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                    return "";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            browser.WaitForComplete(10);
            return "";
        }

        /// <summary>
        /// Fills the legacy home details fields again during the retry loop and clicks the legacy
        /// Continue button. It returns "Closed Unexpectedly" when the browser is gone.
        /// </summary>
        private string FillHomeDetailsFields()
        {
            // The same fields, in the same order, as the first fill in HomeDetailsPage.
            if (TextFieldByIdExists("property_data.year_built"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByIdSetValue("property_data.year_built", ho.YearBuilt, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.square_footage"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                if (browser.TextBoxByIdSetValue("property_data.square_footage", ho.SquareFeet, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.roof_type"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                if (ListItemByTextClick("property_data.roof_type", roofType, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.year_roof_built"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                if (browser.TextBoxByIdSetValue("property_data.year_roof_built", ho.UpdateRoofYear, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.number_of_family_units"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Family Units", LogFileName, false);
                if (ListItemByTextClick("property_data.number_of_family_units", familyUnits, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.number_of_stories"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName, false);
                if (ListItemByTextClick("property_data.number_of_stories", stories, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.swimming_pool"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                if (ListItemByTextClick("property_data.swimming_pool", swimmingPool, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            if (TextFieldByIdExists("property_data.construction_type"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                if (ListItemByTextClick("property_data.construction_type", constructionType, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // After the refill, the legacy Continue button is clicked by its id.
                if (browser.ButtonByIdClick("page-continue-your-home", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // An empty string means the browser is still open.
            return "";
        }

        /// <summary>
        /// Selects the quality tile. Unattended runs click it again each second after 30 seconds
        /// until the tile is gone.
        /// </summary>
        private string HomeQualityPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Details Page", LogFileName, false);

            if (!HomeQualityPageVisited)
            {
                // A short pause and a one-second load wait let the tiles render before the click.
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(1);
                // Set after the pause and before the click.
                HomeQualityPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Home Quality", LogFileName, false);
                ClickSpanUsingAlt(homeQuality, true);
            }

            // Start of the 30-second window before the tile is clicked again.
            DateTime dtTimeStarted = DateTime.Now;
            while (SpanByAltExists(homeQuality) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // After 30 seconds the tile is clicked again on every pass, about once a second,
                // until it is gone.
                if (handsFree && CF.ElapsedTime(dtTimeStarted) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Home Quality Again", LogFileName, false);
                    ClickSpanUsingAlt(homeQuality, true);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Sets the legacy discount tiles once, then continues. AddDiscount and RemoveDiscount
        /// check the tile's current state first, because a click toggles it.
        /// </summary>
        private string DiscountsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Discounts Page", LogFileName, false);

            if (!DiscountsPageVisited)
            {
                // Set before any tile is changed, so a rescan only clicks Continue again or waits.
                DiscountsPageVisited = true;

                // One exclusion page - must click Continue before moving on with process
                if (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage"))
                {
                    // When the site forces a wind exclusion the user did not ask for, a note is
                    // added to addDesc. CoveragesPage reads that note later to skip the wind and
                    // hurricane deductibles.
                    if (ho.WindHailDeductible != "Excluded")
                    {
                        addDesc += "Wind Coverage was Excluded by Hippo.";
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Wind must be excluded. . . Clicked Continue", LogFileName, false);
                            // On this page the Continue of the exclusion notice is clicked as a
                            // span.
                            browser.SpanByTextClick("Continue");
                            CF.WaitUsingTicks(1);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify the Wind Exclusion Message on the site and click Continue or Close the Site.", LogFileName, true);
                            while (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        // When the lead already excludes wind, the second Continue button, index
                        // 1, is clicked and no note is added.
                        browser.ButtonByTextAndByIndexClick("Continue", 1);
                    }

                    // Waits in both cases until the exclusion notice is gone.
                    while (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }

                // Early Bird Discount
                if (earlyBirdDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Early Bird Discount", LogFileName, false);
                    // AddDiscount clicks only when the tile is not already selected.
                    AddDiscount("Early Bird");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Early Bird Discount", LogFileName, false);
                    // Cleared when the effective date is 7 days or less away.
                    RemoveDiscount("Early Bird");
                }

                // New Purchase Discount
                if (ho.NewPurchase == "Yes" && includeNewPurchaseDiscount)
                {
                    // Needs both a new purchase on the lead and the saved default that allows the
                    // discount.
                    infoBox.Update(browser.SafehWnd(), "Clicked Recent home purchase Discount", LogFileName, false);
                    AddDiscount("Recent home purchase");
                }

                // Homeowners Association Discount
                if (SpanByAltExists("HOA Membership"))
                {
                    // A blank HOA default asks the agent once, and the answer can be saved as the
                    // default. Unattended runs assume "No".
                    if (String.IsNullOrWhiteSpace(homeownersAssociation))
                    {
                        if (!handsFree)
                        {
                            // The prompt is placed at the coordinates worked out by
                            // SetCoordinates.
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Are you a member of a homeowner's association?";
                            // The answers come from yesNoList, with "No" preselected.
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Part of a homeowner's association?: ";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            // ShowDialog blocks until the agent closes the prompt.
                            CB.ShowDialog();

                            string strAnswer = CB.cboComboBox.Text;
                            // The answer is kept for the rest of this run and decides the tile
                            // below.
                            homeownersAssociation = strAnswer;
                            if (CB.chkbxAlwaysUse.Checked) // Save Default List
                            {
                                List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>
                                    {
                                        new CarrierDefault()
                                        {
                                            // Id reuses the id of an existing HippoHOA default, or
                                            // 0 when there is none.
                                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "HippoHOA", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoHOA")?.Id ?? 0
                                        }
                                    };

                                // Saved only when the agent ticks the always-use box.
                                QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                            }
                        }
                        else
                        {
                            // Unattended runs assume "No" and do not save it as a default.
                            homeownersAssociation = "No";
                        }
                    }

                    // Only the exact text "Yes" adds the discount; any other answer removes it.
                    if (homeownersAssociation == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Homeowner's association Discount", LogFileName, false);
                        AddDiscount("HOA Membership");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Homeowner's association Discount", LogFileName, false);
                        RemoveDiscount("HOA Membership");
                    }
                }

                // No Mortgage Discount
                if (noMortgageDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked No Mortgage Discount", LogFileName, false);
                    // A no-mortgage tile that is already selected stays selected, because there is
                    // no removal step.
                    AddDiscount("No mortgage");
                }

                // Wind Exclusion
                if (ho.WindHailDeductible == "Excluded" && SpanByAltExists("Wind Exclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Wind Exclusion Discount", LogFileName, false);
                    // The wind exclusion tile is added only when the lead asks for exclusion and
                    // the tile is on the page.
                    AddDiscount("Wind Exclusion");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Unattended runs continue with the page's own button id.
                if (browser.ButtonByIdClick("page-continue-prelim-discounts", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            while (browser.ButtonByIdExists("page-continue-prelim-discounts") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The React version of DiscountsPage. Discounts are checkboxes found by value, so they are
        /// set with check and uncheck calls instead of toggles.
        /// </summary>
        private string NewDiscountsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Discounts Page", LogFileName, false);

            if (!DiscountsPageVisited)
            {
                // Set before any checkbox is changed, so a rescan only continues or waits.
                DiscountsPageVisited = true;

                // One exclusion page - must click Continue before moving on with process
                if (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage"))
                {
                    if (ho.WindHailDeductible != "Excluded")
                    {
                        addDesc += "Wind Coverage was Excluded by Hippo.";
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Wind must be excluded. . . Clicked Continue", LogFileName, false);
                            // Here the Continue of the notice is found by its text.
                            browser.ElementByTextClick("Continue");
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify the Wind Exclusion Message on the site and click Continue or Close the Site.", LogFileName, true);
                            while (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        browser.ButtonByTextAndByIndexClick("Continue", 1);
                    }

                    while (browser.ElementByTextExists("Excludes Wind/Hail/Hurricane Coverage") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }

                // Early Bird Discount
                if (earlyBirdDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Early Bird Discount", LogFileName, false);
                    // React discounts are checkboxes found by value, for example earlyBirdRequest,
                    // so checking one that is already checked keeps it checked.
                    if (browser.CheckBoxByValueCheck("earlyBirdRequest", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Early Bird Discount", LogFileName, false);
                    if (browser.CheckBoxByValueUnCheck("earlyBirdRequest", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // New Purchase Discount
                if (ho.NewPurchase == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Recent home purchase Discount", LogFileName, false);
                    // On this page the recent purchase box is checked whenever the lead is a new
                    // purchase; includeNewPurchaseDiscount is not read here.
                    if (browser.CheckBoxByValueCheck("newHome", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Homeowner's Association Discount
                if (browser.ElementByTextExists("Homeowner's association"))
                {
                    // The same HOA prompt and default saving as on the legacy discounts page.
                    if (String.IsNullOrWhiteSpace(homeownersAssociation))
                    {
                        if (!handsFree)
                        {
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Are you a member of a homeowner's association?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Part of a homeowner's association?: ";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            string strAnswer = CB.cboComboBox.Text;
                            homeownersAssociation = strAnswer;
                            if (CB.chkbxAlwaysUse.Checked) // Save Default List
                            {
                                List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>
                                    {
                                        new CarrierDefault()
                                        {
                                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "HippoHOA", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoHOA")?.Id ?? 0
                                        }
                                    };

                                QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                            }
                        }
                        else
                        {
                            homeownersAssociation = "No";
                        }
                    }

                    if (homeownersAssociation == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Homeowner's association Discount", LogFileName, false);
                        // The HOA checkbox has the value hasHomeownerAssociation.
                        if (browser.CheckBoxByValueCheck("hasHomeownerAssociation", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Unchecking Homeowner's association Discount", LogFileName, false);
                        if (browser.CheckBoxByValueUnCheck("hasHomeownerAssociation", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // No Mortgage Discount
                if (noMortgageDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked No Mortgage Discount", LogFileName, false);
                    if (browser.CheckBoxByValueCheck("noMortgage", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Wind Exclusion
                if (ho.WindHailDeductible == "Excluded" && browser.ElementByTextExists("Wind Exclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Wind Exclusion Discount", LogFileName, false);
                    // noWind is the value of the wind exclusion checkbox.
                    if (browser.CheckBoxByValueCheck("noWind", new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Continue is found by its text.
                if (browser.ElementByTextClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            while (browser.CheckBoxByNameExists("discounts") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the applicant form. Only letters are kept in the first name, and only digits in
        /// the date of birth, for example "01/02/1980" becomes "01021980". The Get Quote button is
        /// clicked again every second after 30 seconds on the page.
        /// </summary>
        private string ClientInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Info Page", LogFileName, false);

            if (!ClientInfoPageVisited)
            {
                // Set before filling, so a rescan only clicks Get Quote again and waits.
                ClientInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // Only the letters of the first name are typed.
                if (browser.TextBoxByIdSetValue("personal_information.first_name", CF.GetLettersOnly(client.NameFirst), new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                // A blank middle name leaves that field untouched.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personal_information.middle_name", client.NameMiddle, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("personal_information.last_name", client.NameLast, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("personal_information.date_of_birth", CF.GetNumbersOnly(client.DateOfBirth), new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                // Email and phone are set only when their boxes are on the form.
                if (browser.TextBoxByIdExists("personal_information.email"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("personal_information.email", client.EmailAddress, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("personal_information.phone_number"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    // phoneNumber holds digits only, as built in CarrierSpecificTranslator.
                    if (browser.TextBoxByIdSetValue("personal_information.phone_number", phoneNumber, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Get Quote", LogFileName, false);
                // The Get Quote button has the id page-continue-about-yourself.
                if (browser.ButtonByIdClick("page-continue-about-yourself", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Get Quote", LogFileName, true);
            }

            // Start of the 30-second wait before Get Quote is clicked again.
            DateTime dtTimeStarted = DateTime.Now;
            while (TextFieldByIdExists("personal_information.first_name") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();

                // This repeat click runs in attended runs too, once 30 seconds have passed.
                if (CF.ElapsedTime(dtTimeStarted) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Get Quote Again", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue-about-yourself", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The React version of ClientInfoPage. The "Insurance score not found" prompt is answered
        /// with Ignore on each pass of the wait.
        /// </summary>
        private string NewClientInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Info Page", LogFileName, false);

            if (!ClientInfoPageVisited)
            {
                // Set before filling, so a rescan only clicks Get quote again and waits.
                ClientInfoPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // React inputs use short ids such as firstName and lastName.
                if (browser.TextBoxByIdSetValue("firstName", CF.GetLettersOnly(client.NameFirst), new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("middleName", client.NameMiddle, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("lastName", client.NameLast, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("dateOfBirth", CF.GetNumbersOnly(client.DateOfBirth), new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                    return "Closed Unexpectedly";
                if (browser.TextBoxByIdExists("email"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("email", client.EmailAddress, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("phoneNumber"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("phoneNumber", phoneNumber, new string[] { "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Get quote is clicked by its text.
                if (browser.ElementByTextClick("Get quote", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                try { browser.WaitForComplete(10); } catch { }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Get Quote", LogFileName, true);
            }

            DateTime dtTimeStarted = DateTime.Now;
            while (TextFieldByIdExists("firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();

                if (browser.DivByTextExists("Insurance score not found"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Ignore", LogFileName, false);
                    if (browser.ElementByTextClick("Ignore", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // As on the legacy page, Get quote is clicked again after 30 seconds, in both
                // modes.
                if (CF.ElapsedTime(dtTimeStarted) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Get Quote Again", LogFileName, false);
                    if (browser.ElementByTextClick("Get quote", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Picks the plan column by package id. The id becomes part of the element id
        /// "page-continue-prelim-quote-&lt;package&gt;".
        /// </summary>
        private string PackageSelectionPage()
        {
            infoBox.Update(browser.SafehWnd(), "Package Selection Page", LogFileName, false);

            if (!PackageSelectionPageVisited)
            {
                // Set before anything is clicked, so a rescan only waits.
                PackageSelectionPageVisited = true;

                browser.WaitForComplete(10);

                // The Site frequently will fail in corner cases such as having an insurance score missing. Here is how they give us an error message
                try
                {
                    // The no-hit notice is recognised by its h1 text.
                    if (browser.ElementByTagAndTextExists("h1", "Insurance score no hit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "No Insurance Hit. . . Clicking Continue", LogFileName, false);

                        if (browser is AutomateChrome c)
                        {
                            var continue_buttons = c.FindElementsByXPath("//button[@label=\"Continue\"]");
                            // With no insurance score hit, the last Continue button is clicked,
                            // because earlier buttons with that label belong to other parts of the
                            // page.
                            c.ClickElement(continue_buttons[continue_buttons.Count - 1]);
                        }

                        // A note about the missing score is added to pqMessages.
                        pqMessages += "Insurance Score No Hit.\r\n\r\n";
                    }
                }
                catch
                {
                }

                // strChoice stays empty unless the agent is prompted below.
                string strChoice = "";

                // A blank package is asked for in attended runs. Unattended runs leave it blank
                // here.
                if (String.IsNullOrWhiteSpace(package))
                {
                    if (!handsFree)
                    {
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select the Plan you would like to use.";
                        // These are the names shown to the agent; they map to package ids as in
                        // GetDefaults.
                        CB.cboComboBox.DataSource = new List<string>
                        {
                            "Essentials",
                            "Best Value",
                            "Expanded Protection"
                        };
                        CB.lblEntry.Text = "Plan: ";
                        CB.cboComboBox.SelectedItem = "Essentials";
                        CB.TopMost = true;
                        CB.ShowDialog();


                        strChoice = CB.cboComboBox.Text;

                        // Example: "Best Value" gives "recommended"; "Expanded Protection" and any
                        // other text give "extra_coverage".
                        if (strChoice == "Essentials")
                            package = "higher_deductible";
                        else if (strChoice == "Best Value")
                            package = "recommended";
                        else
                            package = "extra_coverage";

                        if (CB.chkbxAlwaysUse.Checked) // Save Default List
                        {
                            List<CarrierDefault> lstCarrierDefaults = new List<CarrierDefault>
                                    {
                                        new CarrierDefault()
                                        {
                                            // The shown name, not the id, is saved, so GetDefaults
                                            // maps it again on the next run.
                                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "HippoPlan", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "HippoPlan")?.Id ?? 0
                                        }
                                    };

                            QRFrontDoorClient.SaveCarrierDefaults(lstCarrierDefaults);
                        }
                    }
                }

                // strChoice is set only when the agent picks a plan here. Otherwise the message
                // reads "Selected The  Plan".
                infoBox.Update(browser.SafehWnd(), "Selected The " + strChoice + " Plan", LogFileName, false);

                // addDesc records which plan the quote used.
                if (package == "higher_deductible")
                    addDesc += " Quoted as Essentials. ";
                else if (package == "recommended")
                    addDesc += " Quoted as Best Value. ";
                else
                    addDesc += " Quoted as Expanded Protection. ";

                try
                {
                    if (browser is AutomateChrome c)
                    {
                        // Example: with package "recommended" the div id is
                        // page-continue-prelim-quote-recommended.
                        IWebElement div = c.FindElementByXPath("//div[@id=\"page-continue-prelim-quote-" + package + "\"]");
                        // The first button inside the column is clicked. A missing column throws
                        // into the empty catch, and nothing is selected.
                        c.ClickElement(div.FindElements(By.XPath(".//button"))[0]);
                    }
                }
                catch
                {
                }
            }

            // The recommended column is the page marker ScanForPage uses, so it is waited on
            // whichever package was chosen.
            while (browser.DivByIdExists("page-continue-prelim-quote-recommended") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Sets the second group of discounts once. The smart home tile opens a panel for alarm
        /// details, which has to be saved before other tiles respond.
        /// </summary>
        private string MoreDiscountsPage()
        {
            infoBox.Update(browser.SafehWnd(), "More Discounts Page", LogFileName, false);

            if (!MoreDiscountsPageVisited)
            {
                // Set before any tile is changed, so a rescan only continues or waits.
                MoreDiscountsPageVisited = true;

                // Smart Home Discount
                if (smartHomeDiscount && SpanByAltExists("Smart home"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Smart home Discount", LogFileName, false);
                    // Adding the smart home tile brings up the alarm checkboxes, which are filled
                    // from the lead's alarm answers.
                    AddDiscount("Smart home");

                    // Only alarms reported to a central station are ticked.
                    if (ho.BurglarAlarm == "Rep to Central Station")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Theft Alarm", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("property_data.smart_home_burglar_alarm", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (ho.FireAlarm == "Rep to Central Station")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Fire Alarm", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("property_data.smart_home_fire_alarm", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // Saves the alarm choices before the other tiles are set.
                    browser.ButtonByTextClick("Save Info");
                }

                // Storm Shutters Discount
                if (shuttersDiscount && SpanByAltExists("Storm Shutters"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Storm Shutters Discount", LogFileName, false);

                    // This seems to be checked by default for some reason
                    if (!IsDiscountAlreadySelected("Storm Shutters"))
                        AddDiscount("Storm Shutters");
                }

                // Fire Extinguisher Discount
                if (ho.underwriting.FireExtinguisher && SpanByAltExists("Fire Extinguisher"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Fire Extinguisher Discount", LogFileName, false);
                    // The fire extinguisher discount is added only when the lead has one and the
                    // tile is on the page.
                    AddDiscount("Fire Extinguisher");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Fire Extinguisher Discount", LogFileName, false);
                    // This branch also runs when the tile is missing; RemoveDiscount then finds
                    // nothing selected and clicks nothing.
                    RemoveDiscount("Fire Extinguisher");
                }

                // Sprinklers Discount
                if (sprinklersDiscount && SpanByAltExists("Sprinkler System"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Sprinkler System Discount", LogFileName, false);
                    // The sprinkler discount applies to partial or full systems.
                    AddDiscount("Sprinkler System");
                }

                // Hail Resistant Discount
                if (hailResistantRoofDiscount && SpanByAltExists("Hail Resistant Roof"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Hail Resistant Roof Discount", LogFileName, false);
                    // Only TX and SC leads can turn hailResistantRoofDiscount on.
                    AddDiscount("Hail Resistant Roof");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Unattended runs continue with page-continue-discounts-1.
                if (browser.ButtonByIdClick("page-continue-discounts-1", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            while (browser.ButtonByIdExists("page-continue-discounts-1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// A pass-through page. Unattended runs click Continue again every 10 seconds until it is
        /// gone.
        /// </summary>
        private string ServicesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Services Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Unattended runs choose no services and only click Continue.
                if (browser.ButtonByIdClick("page-continue-services", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Services and Click Continue", LogFileName, true);
            }

            // dtNow starts the timer for the repeated click.
            dtNow = DateTime.Now;
            while (browser.ButtonByIdExists("page-continue-services") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // Example: after the first click, Continue is clicked again at about 11 seconds,
                // then about 22, and so on while the button stays.
                if (handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button Again", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue-services", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    dtNow = DateTime.Now;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Ticks the underwriting questions that apply, in page order. The trust and the
        /// non-owner/heat-source options each open a panel that has to be saved before the next
        /// checkbox.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);

            if (!UnderwritingPageVisited)
            {
                // Set before any checkbox, so a rescan only continues or waits.
                UnderwritingPageVisited = true;

                // Trust Owned
                if (client.EntityType == "Trust" || client.EntityType == "LLC")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Owned by Trust or Limited Partnership ", LogFileName, false);
                    // Both trusts and LLCs tick the trust-owned box, which opens the ownership
                    // panel.
                    if (browser.CheckBoxByIdCheck("property_data.trust_owned", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    // Two seconds for the panel to open.
                    CF.WaitUsingTicks(2);

                    // LLCs are no longer acceptable
                    if (client.EntityType == "LLC")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked LLC", LogFileName, false);
                        // Picks the LLC/LP option in the ownership panel.
                        if (browser.DivByTextClick("LLC/LP", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        if (handsFree)
                        {
                            // Unattended runs stop here for LLC ownership.
                            CreateZeroQuote("LLC-owned properties cannot be quoted online, only by phone.");

                            result = "Error";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Hippo to continue with next quote", LogFileName, true);
                            // Attended runs wait while the LLC/LP option is shown.
                            while (browser.DivByTextExists("LLC/LP") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Trust Name", LogFileName, false);
                        // The trust name is typed key by key, 0.1 seconds apart, and confirmed
                        // with Enter.
                        if (browser.TextBoxByIdTypeUsingKeyboard("property_data.property_ownership.trust_name", client.EntityName, 0.1, new string[] { "Highlight", "NoRegEx", "PressEnter" }) == "NoPage")
                            return "Closed Unexpectedly";

                        // The trust mailing address is entered only when the digits of the client
                        // and property addresses differ. For example, "12 Oak St" against "12 Oak
                        // Street" counts as the same.
                        if (CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Is the trust mailing address the same as the insured property?", LogFileName, false);
                            if (browser.CheckBoxByIdCheck("property_data.property_ownership.trust_address_same", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("property_data.property_ownership.trust_address.street", client.Address, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                            if (!string.IsNullOrWhiteSpace(client.Address2))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("property_data.property_ownership.trust_address.street2", client.Address2, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("property_data.property_ownership.trust_address.city", client.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                            infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                            // The mailing state is passed in lower case.
                            if (ListItemByTextClick("property_data.property_ownership.trust_address.state", client.State.ToLower(), new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                            infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("property_data.property_ownership.trust_address.zip", client.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Clicked Save Info", LogFileName, false);
                        // Saves the trust panel before the next question.
                        if (browser.ButtonByIdClick("modal-trust-save-info", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // Non-Owner Occupied or under Construction/Renovation
                if (nonOwnerOccupied || ho.UnderConstruction || ho.UnderRenovation)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Non Owner-occupied or Under Construction", LogFileName, false);
                    // One checkbox covers non-owner occupancy and building work; the sub-options
                    // below say which applies.
                    if (browser.CheckBoxByIdCheck("property_data.non_primary_residence_or_under_construction", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);

                    if (nonOwnerOccupied)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Non Owner-occupied Residence", LogFileName, false);
                        // nonOwnerOccupied is true for any usage other than Primary.
                        if (browser.CheckBoxByIdCheck("property_data.residence_type", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (ho.UnderConstruction || ho.UnderRenovation)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Under Construction", LogFileName, false);
                        // Construction and renovation share one sub-option.
                        if (browser.CheckBoxByIdCheck("property_data.house_under_construction", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Save Info", LogFileName, false);
                    // Saves the panel that the checkbox opened.
                    if (browser.ButtonByTextClick("Save Info", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Unconventional home
                if (unconventionalHome)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Unconventional Home", LogFileName, false);
                    // Over-water homes and elevated pier foundations count as unconventional.
                    if (browser.CheckBoxByIdCheck("property_data.unusual_home", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Uncommon or no heating source
                if (uncommonHeatSource)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Uncommon or No Heating Source", LogFileName, false);
                    // Opens the heating panel; one sub-option is chosen below.
                    if (browser.CheckBoxByIdCheck("property_data.uncommon_or_no_heating_source", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // Primary heat of oil or none takes precedence over the wood stove option.
                    // Only one of the two sub-options is ticked.
                    if (ho.PrimaryHeatSource.Contains("Oil") || ho.PrimaryHeatSource.Contains("None"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Uncommon or no primary heating", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("property_data.unusual_heating", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Uncommon secondary heating", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("property_data.wood_stove", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Clicked Save Info", LogFileName, false);
                    // Saves the heating panel.
                    if (browser.ButtonByTextClick("Save Info", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                }

                // Home Insurance Cancelled
                if (ho.underwriting.InsuranceCanceled)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Past Home Insurance Cancellations", LogFileName, false);
                    // The past cancellation answer comes from the lead's underwriting data.
                    if (browser.CheckBoxByIdCheck("property_data.previous_policy_cancelled", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Business with customers on site
                if (businessOnSite)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Business with Customers on Site", LogFileName, false);
                    // Set for a business or a daycare on the premises.
                    if (browser.CheckBoxByIdCheck("property_data.business_on_premises", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName, false);
                // Continue on this page has the id page-continue-home-details.
                if (browser.ButtonByIdClick("page-continue-home-details", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            while (browser.ButtonByIdExists("page-continue-home-details") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// The legacy pool page. The tile with alt "Fence" or "Free Range Pool" is clicked.
        /// </summary>
        private string PoolPage()
        {
            infoBox.Update(browser.SafehWnd(), "Pool Page", LogFileName, false);

            if (!PoolPageVisited)
            {
                // Set before the click, so the tile is clicked once.
                PoolPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Is Pool Fenced?", LogFileName, false);
                // The tile is clicked without checking whether it is already selected, unlike the
                // discount tiles.
                ClickSpanUsingAlt(poolFenced, false);
            }

            // Waits until the unfenced tile, the page marker, is gone.
            while (SpanByAltExists("Free Range Pool") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// React pool page: clicks the pool button at index poolFenced2 once and waits until the
        /// pool buttons are gone.
        /// </summary>
        private string PoolPage2()
        {
            infoBox.Update(browser.SafehWnd(), "Pool Page", LogFileName, false);

            if (!PoolPage2Visited)
            {
                PoolPage2Visited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Pool Fencing", LogFileName, false);
                // poolFenced2 is the button index: 0 for a fenced pool and 1 for an unfenced one.
                if (browser.ButtonByNameAndIndexClick("pool", poolFenced2) == "NoPage")
                    return "Closed Unexpectedly";
            }

            while (browser.ButtonByNameExists("pool") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills the previous address for the claims check and then runs the check. In unattended
        /// mode a missing unit is tried once with priorAddress2 before the quote is given up.
        /// </summary>
        private string PrimaryAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "More Discounts Page", LogFileName, false);

            if (!PrimaryAddressPageVisited)
            {
                // Set before filling, so the address is typed once.
                PrimaryAddressPageVisited = true;

                // An empty previous-address box is filled even when fillPreviousAddress is false.
                // In that case the client's own address is used by passing true to GetFullAddress.
                if (fillPreviousAddress || String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("personal_information.previous_address")))
                {
                    // With no previous address yet, GetFullAddress(true) uses the stored previous
                    // address or else the client's mailing address.
                    if (string.IsNullOrWhiteSpace(fullPreviousAddress)) GetFullAddress(true);

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    // Typed key by key, 0.2 seconds apart, then Tab leaves the box.
                    if (browser.TextBoxByIdTypeUsingKeyboard("personal_information.previous_address", fullPreviousAddress, 0.2, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput", "PressTab" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Run Check Button", LogFileName, false);
                // Run Check starts the claims history check.
                if (browser.ButtonByIdClick("page-continue-claim-check", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                // Three seconds for the check to start.
                CF.WaitUsingTicks(3);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Run Check", LogFileName, true);
            }

            DateTime dtTimeStarted = DateTime.Now;
            // Limits the unit number retry to one per call.
            bool blnAlreadyTriedUnitNumber = false;
            while (browser.ButtonByIdExists("page-continue-claim-check") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Unattended runs click Run Check again on each pass after 30 seconds.
                if (handsFree && CF.ElapsedTime(dtTimeStarted) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Run Check Button Again", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue-claim-check", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(3);
                }

                CF.WaitUsingTicks(1);

                // The id "personal_information.previous_addressstreet2" is used exactly as the
                // site names it, with no separator.
                if (browser.SpanByTextExists("Missing Unit Number") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("personal_information.previous_addressstreet2")))
                {
                    if (handsFree)
                    {
                        // The unit is retried only when the previous address has a second line.
                        if (!blnAlreadyTriedUnitNumber && !String.IsNullOrWhiteSpace(priorAddress2))
                        {
                            blnAlreadyTriedUnitNumber = true;
                            infoBox.Update(browser.SafehWnd(), "Retrying adding Unit #", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("personal_information.previous_addressstreet2", priorAddress2, new string[] { "Highlight", "NoRegEx", "DispatchChange", "DispatchInput", "PressTab" }) == "NoPage")
                                return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);
                            if (browser.ButtonByIdClick("page-continue-claim-check", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            // With no unit to try, or after the one retry, the quote ends here.
                            CreateZeroQuote("For previous address, a unit number is required to complete claims history check.  Please verify and run quote again.");

                            result = "Error";
                            valid = false;

                            browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                            return "";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Set Unit # and click Run Check to continue, or close site to continue quoting.", LogFileName, true);
                        // Attended runs wait while the unit box exists and is still empty.
                        while (browser.TextBoxByIdExists("personal_information.previous_addressstreet2") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("personal_information.previous_addressstreet2")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }

                // An invalid previous address ends an unattended run.
                if (browser.SpanByTextExists("Invalid Address"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Address is invalid.  Please verify and run quote again.");

                        result = "Invalid Address";
                        valid = false;

                        browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Address is invalid, please verify to continue, or close site to continue quoting.", LogFileName, true);
                        // The attended wait reuses the same unit box condition.
                        while (browser.TextBoxByIdExists("personal_information.previous_addressstreet2") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("personal_information.previous_addressstreet2")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            // Hopefully this will decrease the number of timeouts we see on the next page
            CF.WaitUsingTicks(6);

            return "";
        }

        /// <summary>
        /// Accepts the found claims and continues. The Continue button is clicked again every
        /// second after 30 seconds.
        /// </summary>
        private string ClaimsFoundPage()
        {
            infoBox.Update(browser.SafehWnd(), "Claims Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                // The claims page is continued with the id page-continue, while its page marker is
                // page-continue-claim-details.
                if (browser.ButtonByIdClick("page-continue", new string[] { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Claims Found and Click Continue", LogFileName, true);
            }

            DateTime dtTimeStarted = DateTime.Now;
            while (browser.ButtonByIdExists("page-continue-claim-details") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // After 30 seconds, page-continue is clicked on every pass, in both modes.
                if (CF.ElapsedTime(dtTimeStarted) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                    if (browser.ButtonByIdClick("page-continue", new string[] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Opens the plan editor once and sets the date, deductibles, coverage limits, liability
        /// and medical payments, then saves. The tab order differs by form. Ho3 sets the home tab
        /// first, because coverages B, C and D are derived from the coverage A the site accepts.
        /// Ho6 sets the belongings tab first, because its D is derived from C.
        /// </summary>
        private string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName, false);

            if (!CoveragesPageVisited)
            {
                // Set before Edit Plan, so the editor is filled once. Later calls only read the
                // premium and wait.
                CoveragesPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Edit Plan", LogFileName, false);
                // Opens the plan editor.
                if (browser.ButtonByIdClick("edit-plan", new string[] { "NoRegEx", "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";

                // Three seconds and a load wait for the editor to appear.
                CF.WaitUsingTicks(3);
                browser.WaitForComplete(10);

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The digits-only date is set with the FireJQChg option, the same option used for
                // the other editor text boxes.
                if (browser.TextBoxByIdSetValue("coverage_effective_date_editCoverageField", policyEffectiveDate, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);

                // Opens the deductible tab before the deductible dropdowns are set.
                browser.SpanByTextClick("Deductible");

                CF.WaitUsingTicks(1);

                // Ho3 has separate AOP, wind/hail and hurricane deductibles. Other forms have a
                // single deductible dropdown.
                if (formType.Contains("Ho3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName, false);
                    if (ListItemByTextClick("general_deductible_editCoverageField", aopDeductible, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";

                    // SC skips the wind and hurricane deductibles. They are also skipped when the
                    // site forced a wind exclusion, as DiscountsPage recorded in addDesc.
                    if (ho.State != "SC" && (string.IsNullOrEmpty(addDesc) || !addDesc.Contains("Wind Coverage was Excluded")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind / Hail Deductible", LogFileName, false);
                        // ListRegEx accepts any list item whose text contains the value.
                        if (ListItemByTextClick("wind_or_hail_deductible_editCoverageField", windHailDeductible, new string[] { "Highlight", "NoRegEx", "ListRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                        if (ListItemByTextClick("hurricane_deductible_editCoverageField", hurricaneDeductible, new string[] { "Highlight", "ListRegEx", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName, false);
                    if (ListItemByTextClick("deductible_editCoverageField", aopDeductible, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (formType.Contains("Ho3"))
                {
                    CF.WaitUsingTicks(1);
                    // Coverage A's allowed range is read from the Your Home tab, so that tab is
                    // opened first.
                    browser.SpanByTextClick("Your Home");
                    // Coverage A is first clamped to the site's own minimum and maximum, and every
                    // later limit is derived from the clamped value.
                    coverageA = CheckForSiteMinMaxCovA();
                    // B, C and D below are all derived from the clamped A.
                    coverageB = SetCoverageB(coverageA);

                    // A "Custom" C skips the 75% check and goes straight to the 70% floor.
                    if (ho.CoverageCPercent == "Custom")
                    {
                        coverageC = SetCoverageC(coverageA);
                    }
                    else
                    {
                        // When the entered C is 75% of A it is kept at 75% and rounded up to
                        // 1,000. For example, A 300,000 gives C 225,000. Any other C goes through
                        // the 70% floor in SetCoverageC.
                        string strCovCPct = CF.GetCoverageCPercent(coverageA, CF.RoundUp(ho.CoverageC, 1000));

                        if (strCovCPct == "75%")
                            coverageC = CF.RoundUp((CF.ConvertStringToDouble(coverageA) * .75).ToString(), 1000);
                        else
                            coverageC = SetCoverageC(coverageA);
                    }

                    // D is derived from the clamped A, like B and C.
                    coverageD = SetCoverageD(coverageA);
                    // Ordinance or law becomes a dollar share of the clamped A.
                    ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance, coverageA);
                    lossAssessment = GetLossAssessment(ho.LossAssessment);

                    SetCoverageFieldIDs();
                    if (FillOutHomeCoverageTab() == "NoPage")
                        return "Closed Unexpectedly";
                    // After the home tab, the belongings tab gets coverage C and the yes/no
                    // options.
                    browser.SpanByTextClick("Your belongings");
                    SetCoverageFieldIDs();
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                    if (FillOutBelongingsTab() == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    // Ho6 limits are set before either tab is filled.
                    SetHO6Coverages();
                    lossAssessment = GetLossAssessment(ho.LossAssessment);
                    // Uses the coverage A just set by SetHO6Coverages.
                    ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance, coverageA);

                    browser.SpanByTextClick("Your belongings");
                    SetCoverageFieldIDs();
                    if (FillOutBelongingsTab() == "NoPage")
                        return "Closed Unexpectedly";

                    browser.SpanByTextClick("Your Home");
                    SetCoverageFieldIDs();
                    if (FillOutHomeCoverageTab() == "NoPage")
                        return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                // The liability tab holds coverages E and F.
                browser.SpanByTextClick("Personal liability");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage E Personal Liability", LogFileName, false);
                if (ListItemByTextClick("personal_liability_editCoverageField", coverageE, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Coverage F Medical Payments", LogFileName, false);
                if (ListItemByTextClick("medical_payments_editCoverageField", coverageF, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);

                if (browser is AutomateChrome c4)
                {
                    try
                    {
                        // The notice is found by its ng-if. When it is absent, the lookup throws
                        // and the catch skips this check.
                        IWebElement coverage_feedback = c4.FindElementByXPath("//div[@ng-if=\"coverageHasExceeded\"]");

                        // The site shows a "coverage exceeded" notice starting with
                        // "Unfortunately,". Its text is used as the zero-quote reason.
                        if (coverage_feedback.Text.Contains("Unfortunately,"))
                        {
                            if (handsFree)
                            {
                                // The notice text becomes the zero-quote reason.
                                CreateZeroQuote(coverage_feedback.Text);

                                result = "Error";
                                valid = false;
                                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Fix the errors or Close Hippo to continue with next quote", LogFileName, true);
                                while (coverage_feedback.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                infoBox.Update(browser.SafehWnd(), "Clicked Save Changes", LogFileName, false);
                // Saves the edited plan.
                if (browser.ButtonByTextClick("Save Changes", new string[] { "Highlight" }) == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

            }

            // Premium runs on every call, including rescans, and saves only a new price.
            Premium();

            while (SpanByAltExists("Download your quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

        /// <summary>
        /// Fills the home tab. Each limit's text box is found from its title element. The code
        /// steps to the title's next sibling and back one, then takes the first descendant whose
        /// class contains "textfield". Any failure is logged, and the rest of the tab is skipped.
        /// </summary>
        private string FillOutHomeCoverageTab()
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    //Coverage A
                    ReadOnlyCollection<IWebElement> cov_title1 = c.FindElementsByXPath("//*[@id=\"home_rebuilding_coverage_editCoverageField\"]");
                    if (cov_title1.Count > 0)
                    {
                        IWebElement cov_entry1 = c.NextSibling(cov_title1[0], 1);
                        IWebElement cov_all = c.PreviousSibling(cov_entry1, 1);
                        foreach (IWebElement cov_eachitem1 in cov_all.FindElements(By.XPath(".//*")))
                        {
                            // The first descendant with "textfield" in its class gets the value,
                            // and the search stops there.
                            if (cov_eachitem1.GetAttribute("class").Contains("textfield"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                                if (c.TextBoxByElementSetValue(cov_eachitem1, coverageA, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return "Closed Unexpectedly";

                                break;
                            }
                        }
                    }
                    // Coverage A for HO6
                    cov_title1 = c.FindElementsByXPath("//*[@id=\"condo_damage_coverage_editCoverageField\"]");
                    // The condo title is present on Ho6 plans, and the same lookup sets A there.
                    if (cov_title1.Count > 0)
                    {
                        IWebElement cov_entry1 = c.NextSibling(cov_title1[0], 1);
                        IWebElement cov_all = c.PreviousSibling(cov_entry1, 1);
                        foreach (IWebElement cov_eachitem1 in cov_all.FindElements(By.XPath(".//*")))
                        {
                            if (cov_eachitem1.GetAttribute("class").Contains("textfield"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                                if (c.TextBoxByElementSetValue(cov_eachitem1, coverageA, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return "Closed Unexpectedly";

                                break;
                            }
                        }
                    }

                    // HO3 Specific
                    if (formType.Contains("Ho3"))
                    {
                        // Without the increased replacement cost option on the lead, extended
                        // replacement cost is set to None.
                        if (!ho.IncreaseReplacementCostOnDwelling)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Extended Replacement Cost", LogFileName, false);
                            if (ListItemByTextClick("extended_replacement_cost_editCoverageField", "None", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        cov_title1 = c.FindElementsByXPath("//*[@id=\"separate_structures_editCoverageField\"]");
                        if (cov_title1.Count > 0)
                        {
                            IWebElement cov_entry1 = c.NextSibling(cov_title1[0], 1);
                            IWebElement cov_all = c.PreviousSibling(cov_entry1, 1);
                            foreach (IWebElement cov_eachitem1 in cov_all.FindElements(By.XPath(".//*")))
                            {
                                if (cov_eachitem1.GetAttribute("class").Contains("textfield"))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName, false);
                                    if (c.TextBoxByElementSetValue(cov_eachitem1, coverageB, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                        return "Closed Unexpectedly";

                                    break;
                                }
                            }
                        }

                        if (formType.Contains("Ho3"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law", LogFileName, false);
                            if (ListItemByTextClick("ordinance_or_law_editCoverageField", ordinanceLaw, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }

                        // Service line is turned on only when the lead has it. There is no step
                        // here that turns it off.
                        if (ho.ServiceLine)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Service Line", LogFileName, false);
                            if (ListItemByTextClick("service_line_editCoverageField", "Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }

                    // Both HO3 and HO6
                    // Loss of Use Same in HO3 and HO6
                    cov_title1 = c.FindElementsByXPath("//*[@id=\"loss_of_use_editCoverageField\"]");
                    // Loss of use, coverage D, is set for both forms.
                    if (cov_title1.Count > 0)
                    {
                        IWebElement cov_entry1 = c.NextSibling(cov_title1[0], 1);
                        IWebElement cov_all = c.PreviousSibling(cov_entry1, 1);
                        foreach (IWebElement cov_eachitem1 in cov_all.FindElements(By.XPath(".//*")))
                        {
                            if (cov_eachitem1.GetAttribute("class").Contains("textfield"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage D Loss Of Use", LogFileName, false);
                                if (c.TextBoxByElementSetValue(cov_eachitem1, coverageD, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return "Closed Unexpectedly";
                                break;
                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName, false);
                    // The water backup field's data-testid contains "(incl._sump_pump)" exactly as
                    // written.
                    if (ListItemByTextClick("water_backup_(incl._sump_pump)_editCoverageField", waterBackup, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                    // Loss assessment is set for both forms.
                    if (ListItemByTextClick("loss_assessment_editCoverageField", lossAssessment, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                catch (Exception E)
                {
                    // An exception ends the tab at that field. The message is logged, and "" is
                    // returned as if the tab had finished.
                    Logging.writeLog(E.Message, LogFileName);
                }
            }

            return "";
        }

        /// <summary>
        /// Fills the belongings tab: coverage C, then the replacement cost and equipment breakdown
        /// choices, given as "Yes" or "No".
        /// </summary>
        private string FillOutBelongingsTab()
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    // Coverage C is found from its title the same way as the home tab limits.
                    ReadOnlyCollection<IWebElement> cov_title1 = c.FindElementsByXPath("//*[@id=\"personal_property_editCoverageField\"]");
                    if (cov_title1.Count > 0)
                    {
                        IWebElement cov_entry1 = c.NextSibling(cov_title1[0], 1);
                        IWebElement cov_all = c.PreviousSibling(cov_entry1, 1);
                        foreach (IWebElement cov_eachitem1 in cov_all.FindElements(By.XPath(".//*")))
                        {
                            if (cov_eachitem1.GetAttribute("class").Contains("textfield"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Coverage C Personal Property", LogFileName, false);
                                if (c.TextBoxByElementSetValue(cov_eachitem1, coverageC, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                                    return "Closed Unexpectedly";

                                break;
                            }
                        }
                    }
                }
                catch
                {
                }

                // A failure in the try above does not stop these dropdowns.
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                // "Yes" or "No" from replacementCost.
                if (ListItemByTextClick("personal_property_replacement_cost_editCoverageField", replacementCost, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName, false);
                if (ListItemByTextClick("equipment_breakdown_editCoverageField", equipmentBreakdown, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Reads the annual price from the Angular quote page and saves one quote per distinct
        /// premium. The field wo holds the last premium saved. A repeated reading or a reading of
        /// "0" never creates a second quote.
        /// </summary>
        private string Premium()
        {
            // Three seconds and a load wait before the price is read.
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(10);

            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);

            //Check for Call Us error message
            if (browser.DivByTextExists("Please call us to complete your application")) PleaseCallUsPage();

            string strTemp = "";
            // No policy number is read, so PolicyId is saved as "".
            string strPolicyNumber = "";
            if (browser is AutomateChrome i)
            {
                // The Angular page shows the yearly price in a p element with this ng-if.
                ReadOnlyCollection<IWebElement> divs = i.FindElementsByXPath("//p[@ng-if=\"quote.yearly_price\"]");
                if (divs.Count > 0)
                {
                    strTemp = divs[0].Text;
                    // Only digits and the decimal point are kept.
                    strTemp = CF.GetNumbersAndDecimalOnly(strTemp);
                }
            }

            // A price of "0" means the page has not rendered a real figure yet. A price equal to
            // wo was already saved on an earlier visit. Both cases skip saving, so a rescan of the
            // same page never duplicates the quote.
            if (strTemp != "0" && strTemp != wo)
            {
                // wo is updated before saving, so any later call sees this price as already saved.
                wo = strTemp;
                // Reads the saved limits into PQ before the quote is created.
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = strPolicyNumber;
                PQ.PremiumText = wo;

                if (handsFree)
                {
                    // Unattended runs save at once, then log out and close.
                    CreateQuote();

                    // Attaches to the top document again before logging out.
                    browser.AttachToPageByURL("myhippo.com", 1, true);
                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });

                    // Closes a browser dialog that the logout may raise.
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

                    CF.WaitUsingTicks(1);

                    // Closes only if the window is still there after the logout.
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);

                    // Attended runs show the prompt before CreateQuote and keep the site open
                    // afterwards.
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // In attended mode the agent may change coverages and reprice on the same page. This
            // loop ends as soon as a different non-zero figure shows, so the next scan can save
            // the new premium.
            while (browser.Exists && browser.ButtonByIdExists("page-continue-") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once a second.
                CF.WaitUsingTicks(1);
                string premium = "";

                if (browser is AutomateChrome c1)
                {
                    ReadOnlyCollection<IWebElement> divs = c1.FindElementsByXPath("//p[@ng-if=\"quote.yearly_price\"]");
                    if (divs.Count > 0)
                    {
                        // The figure here is halved and rounded to two places before it is
                        // compared with wo. A reading equal to twice the saved premium therefore
                        // counts as unchanged.
                        double prem = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(divs[0].Text));
                        prem = Math.Round(prem / 2, 2);
                        premium = prem.ToString();
                    }
                }

                // A changed, non-zero reading ends the wait, and the next scan comes back here to
                // save it.
                if (premium != wo && premium != "0")
                {
                    break;
                }
            }

            return "";
        }

        /// <summary>
        /// The same flow as Premium for the React quote page, where the price sits in the element
        /// with data-testid "annual-premium". The figure is not halved here, so it is compared with
        /// wo as read.
        /// </summary>
        private string NewPremiumPage()
        {
            CF.WaitUsingTicks(3);
            browser.WaitForComplete(10);

            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);

            //Check for Call Us error message
            if (browser.DivByTextExists("Please call us to complete your application")) PleaseCallUsPage();

            string strTemp = "";
            string strPolicyNumber = "";

            try
            {
                if (browser is AutomateChrome c1)
                {
                    try
                    {
                        // The React page marks the price with data-testid annual-premium.
                        ReadOnlyCollection<IWebElement> divs = c1.FindElementsByXPath("//*[@data-testid=\"annual-premium\"]");
                        if (divs.Count > 0)
                        {
                            strTemp = divs[0].Text;
                            strTemp = CF.GetNumbersAndDecimalOnly(strTemp);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            // The same save rule as Premium: a reading of "0" or a price equal to wo is skipped.
            if (strTemp != "0" && strTemp != wo)
            {
                wo = strTemp;
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                PQ.PolicyId = strPolicyNumber;
                PQ.PremiumText = wo;

                if (handsFree)
                {
                    // The same close steps as Premium for unattended runs.
                    CreateQuote();

                    browser.AttachToPageByURL("myhippo.com", 1, true);
                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });

                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();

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

            // The loop stays on this page while "Annual Premium" is shown. It exits early once a
            // new non-zero price appears, so an agent's repricing is picked up by the next scan.
            while (browser.ElementByTextExists("Annual Premium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string premium = "";

                try
                {
                    if (browser is AutomateChrome c1)
                    {
                        try
                        {
                            ReadOnlyCollection<IWebElement> divs = c1.FindElementsByXPath("//*[@data-testid=\"annual-premium\"]");
                            if (divs.Count > 0)
                            {
                                premium = CF.GetNumbersAndDecimalOnly(divs[0].Text);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                // A different non-zero price ends the wait, so the next scan saves it.
                if (premium != wo && premium != "0")
                {
                    break;
                }
            }

            return "";
        }

        /// <summary>
        /// Attended runs wait until both call-us texts are gone or the agent skips.
        /// </summary>
        private string PleaseCallUsPage()
        {
            // Unattended runs end with a zero quote. Attended runs create no zero quote here and
            // only wait.
            if (handsFree)
            {
                CreateZeroQuote("Please call us to complete your application");

                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                // The wait uses the same two texts that ScanForPage matches for this page.
                while ((browser.DivByTextExists("Please call us to complete your application") || browser.ElementByTextExists("Please call us to finish your", new string[] { "UseRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Creates a zero quote in both modes, then closes an unattended run or waits on the
        /// vacancy text.
        /// </summary>
        private string NotEligibleVacantPage()
        {
            CreateZeroQuote("Policy is not eligible due to it being vacant.");

            if (handsFree)
            {
                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                // Waits while the vacancy text is shown, or until the agent skips or cancels.
                while (browser.ElementByTextExists("Policy is not eligible due to it being vacant.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Same shape as the vacant page. The wait looks for the wildfire sentence without its
        /// leading "Unfortunately, the".
        /// </summary>
        private string NotEligibleWildFirePage()
        {
            CreateZeroQuote("Unfortunately, the policy is not eligible because of the proximity of this home to brush and/or wildfire.");

            if (handsFree)
            {
                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                while (browser.ElementByTextExists("Policy is not eligible because of the proximity of this home to brush and/or wildfire.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Uses the first h5 that contains "not eligible" as the zero-quote reason. An ineligible
        /// page without such an h5 only falls through to the loading message.
        /// </summary>
        private string NotEligiblePage()
        {
            // Only an h1 containing "is not eligible" leads to the h5 search.
            if (browser.ElementByTagAndTextExists("h1", "is not eligible", new string[] { "UseRegEx" }))
            {
                if (browser is AutomateChrome c)
                {
                    ReadOnlyCollection<IWebElement> h5 = c._driver.FindElements(By.TagName("h5"));
                    // The h5 elements are searched in page order.
                    for (int i = 0; i < h5.Count; i++)
                    {
                        if (h5[i].Text.Contains("not eligible"))
                        {
                            // Highlights the reason on the page for the agent.
                            c.HighlightElement(h5[i]);
                            CreateZeroQuote(h5[i].Text);
                            if (handsFree)
                            {
                                result = "Ineligible";
                                valid = false;

                                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Ineligible, Log Out and/or close site to continue with next quote", LogFileName, true);
                                // Attended runs wait in 0.1-second steps while the text is shown.
                                while (browser.DivByTextExists("is not eligible", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(.1);
                            }
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Zero quote for loss history, made in both modes.
        /// </summary>
        private string NotEligibleClaimsPage()
        {
            CreateZeroQuote("Policy is not eligible because of the loss history in the last 5 years.");

            if (handsFree)
            {
                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                while (browser.ElementByTagAndTextExists("h1", "Policy is not eligible because of the loss", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Zero quote when the site asks for a phone call. Attended runs then wait on the call-us
        /// text.
        /// </summary>
        private string NotEligibleOnline()
        {
            CreateZeroQuote("Quote not available for this risk online. Contact Hippo to provide additional information needed to get a quote.");

            if (handsFree)
            {
                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Close Hippo site to continue with next quote", LogFileName, true);
                while (browser.DivByTextExists("Please call us to complete your application", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Zero quote for capacity restrictions, made in both modes.
        /// </summary>
        private string CapacityRestrictionsPage()
        {
            CreateZeroQuote("Unfortunately, the property is not eligible to be written by Hippo due to capacity restrictions of our carrier.");

            if (handsFree)
            {
                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                while (browser.ElementByTextExists("Unfortunately, the property is not eligible to be written by Hippo due to capacity restrictions", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Only unattended runs record the message and a zero quote. Attended runs wait for the
        /// agent.
        /// </summary>
        private string WindExclusionErrorPage()
        {
            if (handsFree)
            {
                // The full notice goes to pqMessages, and the zero quote gets the shorter
                // sentence.
                pqMessages += "Due to proximity to the Gulf Coast, this policy does not cover losses from wind, hail or hurricane damage. Customer will be notified via email on an opportunity to purchase wind/hail/hurricane coverage after purchase from one of Hippo's partners.\n";

                CreateZeroQuote("Due to proximity to the Gulf Coast, this policy does not cover losses from wind, hail or hurricane damage.");

                result = "Error";
                valid = false;

                browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);

                // The wait also ends when a Continue button appears, the case that ScanForPage
                // does not treat as an error.
                while (browser.ElementByTextExists("Due to proximity to the Gulf Coast, this policy does not cover losses from wind, hail or hurricane damage", new[] { "UseRegEx" }) && (!browser.ButtonByTextExists("Continue")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Reads the first displayed active Angular field error. Unattended runs end the quote with
        /// its text, or with a generic text when it is empty. Attended runs prompt the agent and
        /// pause one second.
        /// </summary>
        private void CheckForError()
        {
            if (browser is AutomateChrome c)
            {
                // Field errors on the Angular pages are spans with this ng-if.
                ReadOnlyCollection<IWebElement> spans = c.FindElementsByXPath("//span[@ng-if=\"form[field.deepKey].$error\"]");

                try
                {
                    if (spans.Count > 0)
                    {
                        foreach (IWebElement error in spans)
                        {
                            // Only a displayed span whose class contains ng-active counts as an
                            // active error.
                            if (error.Displayed && error.GetAttribute("class").Contains("ng-active"))
                            {
                                // This may cause a site error at some point due to text being empty
                                string errorMsg = error.Text;

                                // An empty error text is replaced with a general message.
                                if (String.IsNullOrWhiteSpace(errorMsg))
                                    errorMsg = "Error setting fields.";

                                if (handsFree)
                                {
                                    CreateZeroQuote(errorMsg);

                                    result = "Error";
                                    valid = false;

                                    browser.SpanByTextClick("Logout", new string[] { "HighLight", "NoRegEx", "NoWait" });
                                    browser.Close();
                                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);

                                    return;
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Fix errors or Close Hippo to continue with next quote", LogFileName, true);
                                    // The one-second pause happens only while the error is still
                                    // active.
                                    if (error.Displayed && error.GetAttribute("class").Contains("ng-active"))
                                        CF.WaitUsingTicks(1);
                                }

                                // Only the first active error is handled per call.
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private void SetCoverageFieldIDs()
        {
            try
            {
                if (browser is AutomateChrome c)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tiles toggle when clicked, so a click happens only when the tile's state differs from
        /// the one wanted.
        /// </summary>
        private void AddDiscount(string altText)
        {
            if (!IsDiscountAlreadySelected(altText))
                ClickSpanUsingAlt(altText);
        }

        /// <summary>
        /// Clicks only a tile that reads as selected. A missing tile is left alone.
        /// </summary>
        private void RemoveDiscount(string altText)
        {
            if (IsDiscountAlreadySelected(altText))
                ClickSpanUsingAlt(altText);
        }

        /// <summary>
        /// Reads the saved limits from the quote summary by label text. Any deductible the page
        /// does not show falls back to the value that was entered. All three deductibles then go
        /// through DeductibleFormatter, even after a failed read.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            try
            {
                // Ho3 reads the home coverage label and Ho6 the condo label.
                if (formType.Contains("Ho3"))
                    PQ.CoverageA = GetCoverageText("Home Coverage (Coverage A)");
                else if (formType.Contains("Ho6"))
                    PQ.CoverageA = GetCoverageText("Condo Damage Coverage");

                // Falls back to the home coverage label when the first read found nothing.
                if (string.IsNullOrWhiteSpace(PQ.CoverageA))
                {
                    PQ.CoverageA = GetCoverageText("Home Coverage (Coverage A)");
                }

                PQ.CoverageB = GetCoverageText("Separate Structures (Coverage B)");
                PQ.CoverageC = GetCoverageText("Personal Property (Coverage C)");
                PQ.CoverageD = GetCoverageText("Loss of Use (Coverage D)");
                PQ.CoverageE = GetCoverageText("Personal Liability (Coverage E)");
                PQ.CoverageF = GetCoverageText("Medical Payments (Coverage F)");

                // Ho3 reads the general deductible from the page. Ho6 uses the entered AOP
                // deductible.
                if (formType.Contains("Ho3"))
                    PQ.AllOtherPerils = GetCoverageTextNoDiv("General Deductible");
                else if (formType.Contains("Ho6"))
                    PQ.AllOtherPerils = CF.GetNumbersOnly(aopDeductible);

                // Wind and hurricane deductibles are read by their labels for both forms.
                PQ.HurricaneDeductible = GetCoverageTextNoDiv("Hurricane Deductible");
                PQ.WindHailDeductible = GetCoverageTextNoDiv("Wind Deductible");

                // Read failures fall back to the values that were entered.
                if (string.IsNullOrEmpty(PQ.AllOtherPerils)) PQ.AllOtherPerils = CF.GetNumbersOnlyOrReturnEmpty(aopDeductible);
                if (string.IsNullOrEmpty(PQ.HurricaneDeductible)) PQ.HurricaneDeductible = CF.GetNumbersOnly(hurricaneDeductible);
                if (string.IsNullOrEmpty(PQ.WindHailDeductible)) PQ.WindHailDeductible = CF.GetNumbersOnly(windHailDeductible);
            }
            catch
            {
            }
            // DeductibleFormatter formats the final text, whether it came from the page or from
            // the fallback.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Turns the lead's data into the site's option texts before any page is filled. Everything
        /// returning true means the quote can go ahead.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The lead's effective date is normalised first and clamped below.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // The effective date is clamped to between 1 and 90 days from today. The early bird
            // discount applies when it is more than 7 days out.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 90)
                policyEffectiveDate = DateTime.Now.AddDays(90).ToString("MM/dd/yyyy");
            else if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) < 1)
                policyEffectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");

            // The date is given as digits only, for example 03/15/2025 becomes 03152025.
            if (browser is AutomateChrome) policyEffectiveDate = CF.GetNumbersOnly(policyEffectiveDate);

            // Example: an effective date 10 days out turns on the early bird discount; exactly 7
            // days does not.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 7)
                earlyBirdDiscount = true;

            // Example: "HO-6: Condo Owners Policy" gives "Ho6".
            formType = GetFormType(ho.FormType);
            formTypeValue = GetFormType(ho.FormType);
            // Example: "Rental" gives the tile alt "A Renter".
            usageType = GetUsageType(ho.UsageType);

            // Example: "12 Oak St", unit "4B", city Austin, state TX gives "12 Oak St Unit 4B
            // Austin, TX".
            addressWithCity = !string.IsNullOrWhiteSpace(ho.Address2) ? ho.Address + " Unit " + ho.Address2 + " " + ho.City + ", " + ho.State : ho.Address + " " + ho.City + ", " + ho.State;

            // unitNumber stays null when there is no second address line.
            if (!string.IsNullOrWhiteSpace(ho.Address2))
                unitNumber = ho.Address2;

            // A flat roof uses the site's flat-roof option instead of the roof material.
            if (ho.RoofShape == "Flat")
                roofType = "Flat roof of any kind";
            else
                roofType = GetRoofMaterial(ho.RoofMaterial);

            familyUnits = GetFamilies(ho.Families);
            stories = GetStories(ho.Stories);
            // A blank pool or "None" gives "No"; any other text gives "Yes".
            swimmingPool = string.IsNullOrWhiteSpace(ho.Pool) || ho.Pool == "None" ? "No" : "Yes";
            constructionType = GetConstruction(ho.ConstructionType);
            homeQuality = GetQualityGrade(ho.QualityGrade);

            // An empty mortgage field is treated as having a mortgage. A message notes that the
            // no-mortgage discount can be added by hand.
            if (string.IsNullOrWhiteSpace(ho.Mortgage))
            {
                noMortgageDiscount = false;
                pqMessages += "Mortgage was empty in QuoteRUSH. If there is no Mortgage, the carrier offers a discount and it can be added to the quote on the site before binding.\r\n";
            }
            else
                noMortgageDiscount = ho.Mortgage == "No";

            // Priority: main phone, then alternate, then cell.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt);
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell);

            // Either alarm reported to a central station qualifies for the smart home discount.
            smartHomeDiscount = ho.BurglarAlarm == "Rep to Central Station" || ho.FireAlarm == "Rep to Central Station";
            // FL uses one set of opening protection answers, and every other state uses the TX
            // answers.
            shuttersDiscount = ho.State == "FL" ? GetOpeningProtection(ho.OpeningProtection) : GetOpeningProtectionTX(ho.OpeningProtection);
            sprinklersDiscount = ho.Sprinklers == "Partial" || ho.Sprinklers == "Full";

            // Only TX and SC set the hail roof flag, when ImpactResistantRoof contains "Class",
            // for example "Class 4".
            if (ho.State == "TX" || ho.State == "SC")
                hailResistantRoofDiscount = ho.ImpactResistantRoof.Contains("Class");

            // Any usage other than "Primary", Secondary and Seasonal included, counts as not owner
            // occupied.
            nonOwnerOccupied = ho.UsageType != "Primary";
            unconventionalHome = ho.underwriting.OverWater || ho.FoundationType == "Piers (elevated)";
            // && binds tighter than ||. A counted wood stove, oil heat or no heat is each enough
            // on its own.
            uncommonHeatSource = ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" || ho.PrimaryHeatSource.Contains("Oil") || ho.PrimaryHeatSource.Contains("None");
            // Set for a business or a daycare on the premises.
            businessOnSite = ho.BusinessOnPremises == "Business" || ho.BusinessOnPremises == "Daycare";
            poolFenced = ho.PoolFence ? "Fence" : "Free Range Pool";
            poolFenced2 = ho.PoolFence ? 0 : 1;

            // Previous Address
            if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
            {
                // Months between the lead's effective and purchase dates; fewer than 12 needs a
                // previous address.
                var intMonths = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate);
                if (intMonths < 12) fillPreviousAddress = true;
            }
            else if (ho.NewPurchase == "Yes")
            {
                // A new purchase without a purchase date also needs one.
                fillPreviousAddress = true;
            }
            else
            {
                // Otherwise a home built within the last year needs one.
                var intYears = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
                if (intYears < 1) fillPreviousAddress = true;
            }

            if (fillPreviousAddress)
            {
                // With false, the mailing address is used only when its digits differ from the
                // property's.
                GetFullAddress(false);
            }

            // coverageA is still unset here, so a percentage AOP deductible is worked out from an
            // empty value.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);

            // TX and GA only
            if (ho.State == "TX" || ho.State == "GA")
            {
                // TX and GA get a wind/hail deductible, and the hurricane deductible follows from
                // it.
                windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);

                // A "10%" wind/hail deductible gives a "10%" hurricane deductible; any other gives
                // "5%".
                if (windHailDeductible == "10%")
                {
                    hurricaneDeductible = "10%";
                }
                else
                {
                    hurricaneDeductible = "5%";
                }
            }

            waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            // The belongings tab answers as "Yes" or "No".
            replacementCost = ho.OptionalPersonalPropertyReplacementCost ? "Yes" : "No";
            equipmentBreakdown = ho.EquipmentBreakdown ? "Yes" : "No";

            // Ho6 quotes always use the extra_coverage package, whatever the default.
            if (formType.Contains("Ho6"))
                package = "extra_coverage";

            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(package))
                    package = "higher_deductible";
            }

            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            // Always returns true; no lead is refused here.
            return true;
        }

        /// <summary>
        /// Prefers the previous address stored for the client. Without one it uses the mailing
        /// address when that differs by digits from the property address, or when useSameAddress is
        /// set. Otherwise fillPreviousAddress is cleared. The state is written out in full.
        /// </summary>
        private void GetFullAddress(bool useSameAddress = false)
        {
            // Asks the service for the client's stored previous address, by client id.
            var previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

            // Since Previous Address in QR has priority, check it first
            if (previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
            {
                priorAddress = previousAddress.Address;
                priorAddress2 = previousAddress.Address2;
                priorCity = previousAddress.City;
                // The stored state is written out in full.
                priorState = CF.GetStateFromAbrev(previousAddress.State);
                // Example: "5 Elm Rd", "Apt 2", Dallas, TX gives "5 Elm Rd Apt 2, Dallas, Texas".
                if (!String.IsNullOrWhiteSpace(priorAddress2))
                    fullPreviousAddress = priorAddress + " " + priorAddress2 + ", " + priorCity + ", " + priorState;
                else
                    fullPreviousAddress = priorAddress + ", " + priorCity + ", " + priorState;
            }
            else
            {
                // With useSameAddress true, the mailing address is used even when it matches the
                // property.
                if (useSameAddress || CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address))
                {
                    priorAddress = client.Address;
                    priorAddress2 = client.Address2;

                    priorCity = client.City;
                    priorState = CF.GetStateFromAbrev(client.State);
                    if (!String.IsNullOrWhiteSpace(priorAddress2))
                        fullPreviousAddress = priorAddress + " " + priorAddress2 + ", " + priorCity + ", " + priorState;
                    else
                        fullPreviousAddress = priorAddress + ", " + priorCity + ", " + priorState;
                }
                else
                {
                    // No distinct address was found, so the claims check box is not filled from
                    // this path.
                    fillPreviousAddress = false;
                }
            }
        }

        /// <summary>
        /// B is kept between 20% of A and A itself, or between 10% and A in SC, and the floor is
        /// rounded up to 100. For example, A 250,000 with B 10,000 gives 50,000. If a value cannot
        /// be parsed, the entered B is returned.
        /// </summary>
        private string SetCoverageB(string covA)
        {
            try
            {
                double cov_a = CF.ConvertStringToDouble(covA);
                double cov_b = CF.ConvertStringToDouble(ho.CoverageB);
                // Floor fraction: 10% of A in SC and 20% elsewhere.
                double dblCheck = ho.State == "SC" ? .1 : .2;

                if (cov_b < (cov_a * dblCheck))
                {
                    double tmp = (cov_a * dblCheck);
                    return CF.RoundUp(tmp.ToString(), 100);
                }
                else if (cov_b > cov_a)
                {
                    // A B above A is cut down to A.
                    return cov_a.ToString();
                }
                else
                {
                    return ho.CoverageB;
                }
            }
            catch
            {
                // A parse exception returns the entered B unchanged.
                return ho.CoverageB;
            }
        }

        /// <summary>
        /// C is kept between 70% of A and A itself, and the floor is rounded up to 100. For
        /// example, A 300,000 with C 100,000 gives 210,000.
        /// </summary>
        private string SetCoverageC(string covA)
        {
            try
            {
                double cov_a = CF.ConvertStringToDouble(covA);
                double cov_c = CF.ConvertStringToDouble(ho.CoverageC);

                // Floor at 70% of A.
                if (cov_c < (cov_a * .7))
                {
                    double tmp = (cov_a * .7);
                    return CF.RoundUp(tmp.ToString(), 100);
                }
                else if (cov_c > cov_a)
                {
                    // A C above A is cut down to A.
                    return cov_a.ToString();
                }
                else
                {
                    return ho.CoverageC;
                }
            }
            catch
            {
                return ho.CoverageC;
            }
        }

        /// <summary>
        /// D is kept between 30% of A and A itself, and the floor is rounded up to 100. For
        /// example, A 200,000 with D 20,000 gives 60,000.
        /// </summary>
        private string SetCoverageD(string covA)
        {
            try
            {
                double cov_a = CF.ConvertStringToDouble(covA);
                double cov_d = CF.ConvertStringToDouble(ho.CoverageD);

                // Floor at 30% of A.
                if (cov_d < (cov_a * .3))
                {
                    double tmp = (cov_a * .3);
                    return CF.RoundUp(tmp.ToString(), 100);
                }
                else if (cov_d > (cov_a))
                {
                    return cov_a.ToString();
                }
                else
                {
                    return ho.CoverageD;
                }
            }
            catch
            {
                return ho.CoverageD;
            }
        }

        /// <summary>
        /// Reads the allowed range from the first span after the coverage A title. The minimum is
        /// the text before "-" and the maximum is the text from "MAX" on. The entered A is clamped
        /// to that range and a note goes to addDesc. If the range cannot be read, the entered A is
        /// used as is.
        /// </summary>
        private string CheckForSiteMinMaxCovA()
        {
            try
            {
                if (browser is AutomateChrome c1)
                {
                    // Throws when the title is missing, and the catch then returns the entered A.
                    IWebElement cov_title = c1.FindElementByXPath("//*[@id=\"home_rebuilding_coverage_editCoverageField\"]");
                    IWebElement cov_entry = c1.NextSibling(cov_title, 1);

                    // The first span under the entry holds the range text.
                    IWebElement cov_minmax = cov_entry.FindElements(By.XPath(".//span"))[0];
                    // The text before "-" gives the minimum. With no "-", Substring throws and the
                    // entered A is used.
                    double dblMin = CF.ConvertStringToDouble(CF.GetNumbersOnly((cov_minmax.Text.Substring(0, cov_minmax.Text.IndexOf("-")))));
                    // The text from "MAX" onward gives the maximum.
                    double dblMax = CF.ConvertStringToDouble(CF.GetNumbersOnly((cov_minmax.Text.Substring(cov_minmax.Text.IndexOf("MAX")))));
                    double dblCovA = CF.ConvertStringToDouble(ho.CoverageA);

                    // Example: an A of 100,000 with a site minimum of 150,000 returns "150000" and
                    // adds a note.
                    if (dblCovA < dblMin)
                    {
                        addDesc += "Coverage A was increased to the site's minimum of " + dblMin + ". If more coverage is required, call 1-877-838-8866 to request.";
                        return dblMin.ToString();
                    }
                    else if (dblCovA > dblMax)
                    {
                        addDesc += "Coverage A was reduced to the site's max of " + dblMax + ". If more coverage is required, call 1-877-838-8866 to request.";
                        return dblMax.ToString();
                    }
                    else
                    {
                        // Within range, the parsed A is returned as a plain number without
                        // separators.
                        return dblCovA.ToString();
                    }
                }
            }
            catch
            {
            }
            return ho.CoverageA;
        }

        /// <summary>
        /// Ho6 limits are clamped to A from 5,000 to 250,000 and C from 10,000 to 500,000. D must
        /// be at least half of the clamped C. For example, C 40,000 with custom D 10,000 gives D
        /// 20,000.
        /// </summary>
        private void SetHO6Coverages()
        {
            // An A above 250,000 is cut and one below 5,000 is raised, with a note added to
            // addDesc.
            if (CF.ConvertStringToInteger(ho.CoverageA) > 250000)
            {
                coverageA = "250000";
                addDesc += "Coverage A was reduced to the site's max of 250k. If more coverage is required, call Hippo to request. ";
            }
            else if (CF.ConvertStringToInteger(ho.CoverageA) < 5000)
            {
                coverageA = "5000";
                addDesc += "Coverage A was increased to the site's min of 5k. ";
            }
            else
            {
                coverageA = ho.CoverageA;
            }

            // C is kept between 10,000 and 500,000.
            if (CF.ConvertStringToInteger(ho.CoverageC) > 500000)
            {
                coverageC = "500000";
                addDesc += "Coverage C was reduced to the site's max of 500k. ";
            }
            else if (CF.ConvertStringToInteger(ho.CoverageC) < 10000)
            {
                coverageC = "10000";
                addDesc += "Coverage C was increased to the site's min of 10k. ";
            }
            else
            {
                coverageC = ho.CoverageC;
            }

            // cov_c is the clamped C, and cov_d is the entered D.
            double cov_c = CF.ConvertStringToDouble(coverageC);
            double cov_d = CF.ConvertStringToDouble(ho.CoverageD);

            if (ho.CoverageDPercent == "Custom")
            {
                if (cov_d < cov_c * .5)
                {
                    coverageD = CF.RoundUp((cov_c * .5).ToString(), 100);
                    addDesc += "Coverage D was increased to the site's min of " + coverageD + ". ";
                }
                else if (cov_d > cov_c + 50000)
                {
                    coverageD = cov_c.ToString();
                    addDesc += "Coverage D was reduced to the site's max of " + coverageD + ". ";
                }
                else
                {
                    coverageD = ho.CoverageD;
                }
            }
            else
            {
                // A percentage D is converted back from the percentage of C, rounded up to 1,000.
                // The 50% floor applies after that.
                coverageD = CF.GetCoverageDPercent(coverageC, CF.RoundUp(ho.CoverageD, 1000));
                coverageD = GetCoverageDPct(coverageD, coverageC);

                // The floor compares the entered D, not the converted one, with half of C and
                // rounds up to 1,000. Example: C 45,000 and D 15,000 give 23,000.
                if (cov_d < cov_c * .5)
                {
                    coverageD = CF.RoundUp((cov_c * .5).ToString(), 1000);
                    addDesc += "Coverage D was increased to the site's min of " + coverageD + ". ";
                }
            }
        }

        /// <summary>
        /// Maps the lead's quality grade to the tile alt. Economy and Standard share one tile, and
        /// unknown grades fall to Standard Condition.
        /// </summary>
        private string GetQualityGrade(string Submitted)
        {
            switch (Submitted)
            {
                case "Economy":
                case "Standard":
                    return "Standard Condition";
                case "Above Average":
                case "Custom":
                    return "Above average Condition";
                case "Premium":
                    return "Premium Condition";
                default:
                    return "Standard Condition";
            }
        }

        /// <summary>
        /// Blank or 1 is single family, and 5 to 9 share "5 units or more". Anything else, such as
        /// "10", falls back to single family.
        /// </summary>
        private string GetFamilies(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "1":
                    return "Single family";
                case "2":
                    return "2 units";
                case "3":
                    return "3 units";
                case "4":
                    return "4 units";
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return "5 units or more";
                default:
                    return "Single family";
            }
        }

        /// <summary>
        /// Condos and apartments are always sent as 1 story. Bi-Level maps to "2.5 (attic)".
        /// </summary>
        private string GetStories(string Submitted)
        {
            if (ho.StructureType == "Condo" || ho.StructureType == "Apartment") return "1";
            else
            {
                switch (Submitted)
                {
                    case "1":
                        return "1";
                    case "1.5":
                        return "1.5 (attic)";
                    // "2.5" is sent as "2", while "1.5" keeps its attic option.
                    case "2":
                    case "2.5":
                        return "2";
                    case "Bi-Level":
                        return "2.5 (attic)";
                    case "Tri-Level":
                    case "3":
                    case "4":
                        return "3+";
                    default:
                        return "1";
                }
            }
        }

        /// <summary>
        /// Maps construction to the site's four types. Veneer and siding types count as Frame,
        /// except Brick Veneer, which has its own option.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block":
                case "Concrete Block - Stucco":
                    return "Concrete";
                case "Solid Brick":
                case "Solid Stone":
                case "Superior":
                    return "Masonry";
                case "Frame":
                case "Frame - Stucco":
                case "Logs":
                case "Asbestos":
                case "Aluminum Siding":
                case "Vinyl Siding":
                case "Wood Siding":
                case "Hardiplank Siding":
                case "Masonry Veneer":
                case "Stone Veneer":
                    return "Frame";
                case "Brick Veneer":
                    return "Brick veneer";
                case "Masonry 75% - Frame 25%":
                    // Mixed construction types are resolved through the separate masonry or frame
                    // type. An unknown sub-type falls to "Masonry".
                    return GetConstruction(ho.MasonryConstruction);
                // The 67% and 50% mixes use FrameConstruction instead; for example, "Vinyl Siding"
                // there gives "Frame".
                case "Masonry 67% - Frame 33%":
                case "Masonry 50% - Frame 50%":
                    return GetConstruction(ho.FrameConstruction);
                default:
                    // Any unknown construction gives "Masonry".
                    return "Masonry";
            }
        }

        /// <summary>
        /// Only HO-3 and HO-6 are supported. Every other form maps to "", which no product tile
        /// matches.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Ho3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "";
                case "HO-6: Condo Owners Policy":
                    return "Ho6";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    return "";
                case "DP-3 Dwelling Fire/Renters":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the roof material to the site's roof option text. Unknown materials give "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Wood Shingle":
                    return "Wood shingle or shake";
                case "Composite Shingle":
                case "Asphalt Shingle":
                    return "Asphalt / fiberglass shingles";
                case "Architectural Shingles":
                    return "Architectural shingles";
                case "Tile-Concrete":
                    return "Concrete tile";
                case "Metal":
                    return "Steel or metal";
                case "Flat Tile":
                    return "Slate tile";
                case "Barrel Tile":
                case "Tile":
                    return "Clay tile";
                case "Superior Construction w/Poured Concrete":
                case "Tar and Gravel":
                case "Poured Concrete":
                case "Rubber":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Returns the occupancy tile alt. Secondary and Seasonal share "Me" with Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                case "Secondary":
                case "Seasonal":
                    return "Me";
                case "Rental":
                    return "A Renter";
                case "Vacant":
                    return "It's vacant";
                default:
                    return "Me";
            }
        }

        /// <summary>
        /// Turns a D percentage label into dollars of the amount passed as covA, rounded up to
        /// 1,000. SetHO6Coverages passes coverage C here. Example: "20%" of 45,000 gives 9,000. "0%
        /// - Excluded" and unknown labels use 10%.
        /// </summary>
        private string GetCoverageDPct(string Submitted, string covA)
        {
            double tempCovA = CF.ConvertStringToDouble(covA);

            switch (Submitted)
            {
                case "0% - Excluded":
                case "10%":
                    return CF.RoundUp((tempCovA * .1).ToString(), 1000);
                case "20%":
                    return CF.RoundUp((tempCovA * .2).ToString(), 1000);
                case "25%":
                    return CF.RoundUp((tempCovA * .25).ToString(), 1000);
                case "30%":
                    return CF.RoundUp((tempCovA * .3).ToString(), 1000);
                default:
                    return CF.RoundUp((tempCovA * .1).ToString(), 1000);
            }
        }

        /// <summary>
        /// Picks an offered liability limit: $0 goes up to $100,000, and $400,000 or more is capped
        /// at $500,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$100,000":
                    return "$100,000";
                case "$200,000":
                    return "$200,000";
                case "$300,000":
                    return "$300,000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "$500,000";
                default:
                    return "$100,000";
            }
        }

        /// <summary>
        /// Medical payments: $0 becomes $1,000, and $3,000 or more becomes $5,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// A dollar deductible is turned into a percentage of A and rounded up to the next offered
        /// step. For example, $3,000 on 200,000 is 1.5%, so "2%". "Excluded" and unknown values
        /// give "2%".
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                // The percentage is the dollar deductible divided by A, times 100.
                double Percentage = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;

                if (Percentage <= 1) return "1%";
                else if (Percentage <= 2) return "2%";
                else if (Percentage <= 3) return "3%";
                else if (Percentage <= 4) return "4%";
                else if (Percentage <= 5) return "5%";
                else return "10%";
            }
            else
            {
                // The listed percentages pass through unchanged. "Excluded" maps to 2%, and the
                // exclusion itself is ticked on the discount pages.
                switch (Submitted)
                {
                    case "Excluded":
                        return "2%";
                    case "1%":
                    case "2%":
                    case "3%":
                    case "4%":
                    case "5%":
                    case "10%":
                        return Submitted;
                }
            }
            // Unlisted text falls through to 2%.
            return "2%";
        }

        /// <summary>
        /// A percentage AOP deductible is sized from 1% of coverage A, whatever percentage was
        /// chosen. For example, A 180,000 gives 1,800, so "$2,500".
        /// </summary>
        private string GetAOPDeductible(string Submitted, string covA)
        {
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                    double Percentage = Convert.ToDouble(CF.GetNumbersOnly(covA)) * .01;

                    if (Percentage <= 1000) return "$1,000";
                    if (Percentage <= 1500) return "$1,500";
                    if (Percentage <= 2500) return "$2,500";
                    if (Percentage <= 3500) return "$3,500";
                    if (Percentage <= 5000) return "$5,000";
                    if (Percentage <= 10000) return "$10,000";
                    if (Percentage <= 25000) return "$25,000";
                    return "$50,000";
                // Small dollar deductibles are raised to $1,000, the lowest option used here.
                case "$100":
                case "$250":
                case "$500":
                case "$1,000":
                    return "$1,000";
                case "$2,500":
                    return "$2,500";
                case "$5,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// FL answers: Basic or Hurricane Protection qualify for the shutters discount.
        /// </summary>
        private bool GetOpeningProtection(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return false;
                case "Basic":
                case "Hurricane Protection":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Answers used outside FL: all openings or only the windows protected qualify.
        /// </summary>
        private bool GetOpeningProtectionTX(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return false;
                case "All Openings protected":
                case "Only Windows protected":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Law and ordinance is a share of A given as dollars. An unknown choice uses 10%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted, string covA)
        {
            // Example: A 300,000 with "25%" gives 75,000 as a formatted dollar amount.
            double cov_a = CF.ConvertStringToDouble(covA);

            switch (Submitted)
            {
                //Accepted: “10%”, “25%”, “50%”
                case "10%":
                    return CF.GetFormattedDollarAmount((cov_a * .1).ToString());
                case "25%":
                    return CF.GetFormattedDollarAmount((cov_a * .25).ToString());
                case "50%":
                    return CF.GetFormattedDollarAmount((cov_a * .5).ToString());
                default:
                    return CF.GetFormattedDollarAmount((cov_a * .1).ToString());
            }
        }

        /// <summary>
        /// Blank and $2,000 become $5,000, and $15,000 or more becomes $15,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$2,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                    return "$10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    return "$15,000";
                default:
                    return "$5,000";
            }
        }

        /// <summary>
        /// Rounds up to an offered amount: $3,000 becomes $5,000, $15,000 becomes $25,000, and
        /// blank becomes $1,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    return "$1,000";
                case "$2,000":
                    return "$2,000";
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "$5,000";
                case "$10,000":
                    return "$10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$25,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// Opens a dropdown by clicking the parent of its input, found by data-testid, then clicks
        /// the item whose text matches. "NoRegEx" means an exact match on data-testid, and
        /// "ListRegEx" allows a partial match on the item text. It returns "NoPage" only when the
        /// browser is gone, and "" when the item is missing.
        /// </summary>
        private string ListItemByTextClick(string listName, string identifier, params string[] args)
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    // Logs each attempt with the wanted text.
                    Logging.writeLog("Attempting to CLICK LIST ITEM with a TEXT of " + identifier, LogFileName);

                    // The dropdown input is found by data-testid: an exact match with "NoRegEx", a
                    // containment match otherwise.
                    ReadOnlyCollection<IWebElement> divs = args.Contains("NoRegEx") ? c.FindElementsByXPath("//input[@data-testid=\"" + listName + "\"]") : c.FindElementsByXPath("//input[contains(@data-testid,\"" + listName + "\")]");
                    if (divs.Count > 0)
                    {
                        // The input's parent is clicked to open the list.
                        IWebElement div = c.Parent(divs[0], 1, "*");
                        c.ClickElement(div);

                        // Half a second for the list to open.
                        CF.WaitUsingTicks(.5);

                        // The items are searched in the whole document.
                        ReadOnlyCollection<IWebElement> listItems = args.Contains("ListRegEx") ? c.FindElementsByXPath("//li[contains(text(), \"" + identifier + "\")]") : c.FindElementsByXPath("//li[text()=\"" + identifier + "\"]");

                        if (listItems.Count > 0)
                        {
                            if (args.Contains("Highlight"))
                                c.HighlightElement(listItems[0]);

                            // The first matching item is clicked.
                            c.ClickElement(listItems[0]);
                        }
                        else
                        {
                            Logging.writeLog("ListItem not found with a TEXT of " + identifier, LogFileName);
                            Logging.writeLog("*****************************************  ERROR List Item not found *****************************************", LogFileName);
                            // Logs every non-empty li text found on the page.
                            StringBuilder strText = new StringBuilder();
                            strText.AppendLine("ListItem Id found on Page");
                            foreach (IWebElement ele in c.FindElementsByXPath("//li"))
                            {
                                if (!string.IsNullOrEmpty(ele.Text))
                                    strText.AppendLine(ele.Text);
                            }
                            Logging.writeLog(strText.ToString(), LogFileName);

                            return "";
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    // Only these two driver messages count as a closed browser.
                    if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("no such window: target window already closed"))
                        return "NoPage";

                    // "Failed" is not "NoPage", so callers go on to the next field.
                    return "Failed";
                }
            }

            // Also returned when no input matched, without any click.
            return "";
        }

        /// <summary>
        /// The same as ListItemByTextClick for dropdowns found by aria-labelledby. The option is
        /// searched only inside the first matching list.
        /// </summary>
        private string ListItemByLabelAndTextClick(string label, string identifier, params string[] args)
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    Logging.writeLog("Attempting to CLICK LIST ITEM with a TEXT of " + identifier, LogFileName);

                    // The clickable div whose aria-labelledby contains the label opens the list.
                    ReadOnlyCollection<IWebElement> divs = c.FindElementsByXPath("//div[contains(@aria-labelledby,\"" + label + "\")]");
                    if (divs.Count > 0)
                    {
                        c.ClickElement(divs[0]);

                        CF.WaitUsingTicks(.5);
                    }
                    else
                    {
                        // No matching div, so the method returns without a click.
                        return "";
                    }

                    // The list itself is matched exactly with "NoRegEx" and by containment
                    // otherwise.
                    ReadOnlyCollection<IWebElement> listItems = args.Contains("NoRegEx") ? c.FindElementsByXPath("//ul[@aria-labelledby=\"" + label + "\"]") : c.FindElementsByXPath("//ul[contains(@aria-labelledby,\"" + label + "\")]");

                    if (listItems.Count > 0)
                    {
                        ReadOnlyCollection<IWebElement> spans = args.Contains("ListRegEx") ? listItems[0].FindElements(By.XPath(".//li[contains(text(), \"" + identifier + "\")]")) : listItems[0].FindElements(By.XPath(".//li[text()=\"" + identifier + "\"]"));

                        if (spans.Count > 0)
                        {
                            if (args.Contains("Highlight"))
                                c.HighlightElement(spans[0]);

                            c.ClickElement(spans[0]);
                        }
                        else
                        {
                            Logging.writeLog("ListItem not found with a TEXT of " + identifier, LogFileName);
                            Logging.writeLog("*****************************************  ERROR List Item not found *****************************************", LogFileName);
                            StringBuilder strText = new StringBuilder();
                            strText.AppendLine("ListItem Id found on Page");
                            foreach (IWebElement ele in c.FindElementsByXPath("//li"))
                            {
                                if (!string.IsNullOrEmpty(ele.Text))
                                    strText.AppendLine(ele.Text);
                            }
                            Logging.writeLog(strText.ToString(), LogFileName);

                            return "";
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("ERROR " + e.Message, LogFileName);
                    if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("no such window: target window already closed"))
                        return "NoPage";

                    return "Failed";
                }
            }

            return "";
        }

        /// <summary>
        /// The selected state sits on an ancestor: the span's parent, then two levels above that. A
        /// missing tile counts as not selected.
        /// </summary>
        private bool IsDiscountAlreadySelected(string ID)
        {
            try
            {
                if (browser is AutomateChrome c)
                {
                    // FindElementByXPath throws for a missing tile, which the catch turns into
                    // false.
                    IWebElement w = c.Parent(c.FindElementByXPath("//span[@alt=\"" + ID + "\"]"), 1, "*");
                    w = c.Parent(w, 2, "*");

                    // The tile counts as selected when the class contains "selected".
                    if (w.GetAttribute("class").Contains("selected")) return true;
                    else return false;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }

        /// <summary>
        /// A failed click is retried once with a fresh lookup, because the first element may have
        /// gone stale after a re-render. The prompt flag is not used.
        /// </summary>
        private void ClickSpanUsingAlt(string alt, bool promptIfSpanDoesntExist = false)
        {
            if (browser is AutomateChrome c)
            {
                // Only the first span with the alt is clicked.
                ReadOnlyCollection<IWebElement> spans = c.FindElementsByXPath("//span[@alt=\"" + alt + "\"]");
                try
                {
                    if (spans.Count > 0)
                    {
                        c.ClickElement(spans[0]);
                    }
                }
                catch
                {
                    // Looks the span up again before the retry.
                    spans = c.FindElementsByXPath("//span[@alt=\"" + alt + "\"]");
                    try
                    {
                        if (spans.Count > 0)
                        {
                            c.ClickElement(spans[0]);
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// The amount is read from the h6 inside the element after the exact label text, and only
        /// its digits are kept. "" is returned when it is not found.
        /// </summary>
        private string GetCoverageText(string identifier)
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    // The label must match the p text exactly.
                    IWebElement cov_title = c.FindElementByXPath("//p[text()=\"" + identifier + "\"]");
                    IWebElement cov_entry = c.NextSibling(cov_title, 1);

                    // The amount is the h6 inside the element that follows the label.
                    IWebElement cov_amt = cov_entry.FindElement(By.XPath(".//h6"));

                    return CF.GetNumbersOnly(cov_amt.Text);
                }
                catch
                {
                    // ignored
                }
            }

            return "";
        }

        /// <summary>
        /// Like GetCoverageText, but keeps the digits of the whole next sibling with no h6 lookup.
        /// Returns "" when the label is missing.
        /// </summary>
        private string GetCoverageTextNoDiv(string identifier)
        {
            if (browser is AutomateChrome c)
            {
                try
                {
                    IWebElement cov_title = c.FindElementByXPath("//p[text()=\"" + identifier + "\"]");
                    IWebElement cov_entry = c.NextSibling(cov_title, 1);


                    return CF.GetNumbersOnly(cov_entry.Text);
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            return "";
        }

        /// <summary>
        /// Lookup by id on input elements only. A missing element throws, and that is read as
        /// false.
        /// </summary>
        private bool TextFieldByIdExists(string identifier)
        {
            // Only used on main pages, not the coverage page
            if (browser is AutomateChrome c)
            {
                try
                {
                    // Only input elements count, so a div with the same id does not.
                    IWebElement spanElement = c.FindElementByXPath("//input[@id=\"" + identifier + "\"]");

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Like TextFieldByIdExists, but by data-testid. UseRegEx allows a partial match.
        /// </summary>
        private bool TextFieldByDataTestIdExists(string identifier, bool UseRegEx = false)
        {
            // Only used on main pages, not the coverage page
            if (browser is AutomateChrome c)
            {
                try
                {
                    IWebElement spanElement;

                    if (UseRegEx)
                        spanElement = c.FindElementByXPath("//input[contains(@data-testid, \"" + identifier + "\")]");
                    else
                        spanElement = c.FindElementByXPath("//input[@data-testid=\"" + identifier + "\"]");

                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else return false;
        }
    }
}
