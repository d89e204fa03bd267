/*
 * Drives the Centauri carrier web site through a browser wrapper to start a property quote.
 * ScanForPage attaches to the centauri-ins.com window and picks a page handler by which control is
 * present on screen, returning LoginPage, LocationTab or the handlers for the later tabs.
 * LoginPage types the credentials once through FillLogin and then waits for the password box to
 * go; LocationTab fills the first quote tab once and waits for Save/Next to move on. The private
 * fields hold values the handlers type into the site, element ids chosen at run time, and one-shot
 * flags that keep fields from being refilled when a page is scanned again. A fatal site condition
 * in a hands-free run ends with CreateZeroQuote, valid cleared, result set and the window closed,
 * while attended runs record the zero quote and wait for the user.
 */
#pragma warning disable IDE1006 // Naming Styles
#region Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;
#endregion

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : WebSitePropertyCarrier
    {
        #region Properties and Variables
        /// <summary>
        /// Fixed carrier name for this site; it is read-only and has no backing state.
        /// </summary>
        public override string CarrierName => "Centauri";

        /// <summary>
        /// A new Guid is built from the same literal on every read, so every read yields an equal
        /// value. LocationTab stamps it on each CarrierDefault it saves from the agency and
        /// companion-policy prompts, which ties a saved answer to this carrier.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fed2cc-33b1-11ea-b9f6-000d3a7ae61a");

        private bool ApplicantVisited;
        private bool CoveragesVisited;
        /// <summary>
        /// Set at the very start of the first LocationTab pass and never reset in this class, so
        /// the Location page fields are filled at most once for this instance, however many times
        /// ScanForPage returns LocationTab.
        /// </summary>
        private bool LocationTabVisited;
        private bool PropertyVisited;
        private bool age2002OrNewer;
        private bool cappingMsg;
        private bool closed;
        private bool earthquakeCoverageChecked;
        private bool excludeWater;
        private bool mailingAddressDifferent;
        private bool noEmail;
        private bool noPackage;
        private bool onePackageOnly;
        private bool runPackage;
        private bool starAdvantagePackageRun;
        private bool starPackageRun;
        /// <summary>
        /// warning and closed are both cleared each time LocationTab starts its Save/Next wait.
        /// This way the one-time Underwriting Referral retry and the fatal error check start fresh
        /// on every call, not just the first.
        /// </summary>
        private bool warning;
        private bool zeroPremiumSaved;
        private int ageOfHome;
        private int currentDay;
        private string IBHS;
        private string IBHSType;
        private string accreditedBuilder;
        private string accreditedBuilderID;
        /// <summary>
        /// Receives the option text picked from selAddresses in a hands-free run, or the "ADDRESS
        /// NOT FOUND" marker. The validation wait in LocationTab tests this field and stops at once
        /// on the marker. In attended mode it is not assigned here, so it keeps whatever value it
        /// already had.
        /// </summary>
        private string address;
        /// <summary>
        /// Agency name to select in ddAgency. LocationTab may rewrite it several times: the hyphen
        /// spacing, the attended prompt's answer, or the option text chosen in a hands-free run.
        /// After that step it holds the text that was last sent to the list.
        /// </summary>
        private string agency;
        private string aopDeductible;
        private string autoPolicyInHouse;
        private string burglarAlarm;
        private string centauriFloodPolicy;
        private string circuitBreakers;
        private string coAppGender;
        private string coAppMaritalStatus;
        private string coAppMiddleInitial;
        private string coAppOccupation;
        private string coAppRelationship;
        private string coApplicant;
        private string construction;
        private string constructionControlId;
        private string constructionMethod;
        private string country;
        private string covBPct;
        private string covCPct;
        private string coverageA;
        private string coverageBPct;
        private string coverageC;
        private string coverageCPct;
        private string coverageDPct;
        private string coverageE;
        private string coverageF;
        private string creditPermission;
        private string creditScore;
        private string deadBolts;
        private string distanceToCoast;
        private string earthquakeDeductible;
        private string electricType;
        private string emailAddress;
        private string errorMessage;
        private string fireAlarm;
        private string fireExtinguisher;
        private string fireStationDistance;
        private string flatTile;
        private string floodLoss;
        private string floodPolicy;
        private string floor;
        private string formType;
        private string foundation;
        private string fungiCheckBoxID;
        private string fungiSelectBoxID;
        private string fungusMold;
        private string gableEndBracing;
        private string gatedCommunity;
        private string gender;
        private string homeOrDwellingPolicy;
        private string houseNumber;
        private string hurricaneDeductible;
        private string hydrantDistance;
        private string inspectorType;
        private string leaseTerm;
        private string liabilityClaim;
        private string limitedWaterID;
        private string lossAssessment;
        private string lossAssessmentID;
        private string lossAssessmentLimitID;
        private string losses;
        /// <summary>
        /// lossesID, priorInsuranceID, accreditedBuilderID, priorLiabilityID and rolloverID hold
        /// element ids that LocationTab assigns from ho.FormType before using them. A DP-3 form
        /// uses named controls, and every other form type uses the txthope and ddhope controls, so
        /// these must be set before the loss and prior-insurance steps.
        /// </summary>
        private string lossesID;
        private string mailingHouseNumber;
        private string mailingStreetName;
        private string maritalStatus;
        private string middleInitial;
        private string mitigationForm;
        private string monthsOwnerOccupied;
        private string newQuote;
        private string numberOfFamilies;
        private string numberOfUnits;
        private string occupancy;
        private string occupation;
        private string openingProtection;
        private string package;
        private string phoneNumber;
        private string pid;
        private string primaryHeatType;
        private string priorCoverageE;
        private string priorInsurance;
        private string priorInsuranceID;
        private string priorLiabilityID;
        private string propertyPolicyEffectiveDate;
        private string protectionClass;
        private string replacementCostID;
        private string rolloverID;
        private string roofCover;
        private string roofDeckAttachment;
        private string roofGeometry;
        private string roofMaterial;
        private string roofShape;
        private string roofWallConnection;
        private string screenCoverage;
        private string screenedEnclosure;
        private string secondaryHeatType;
        private string secondaryWaterResistance;
        private string sprinklers;
        private string stories;
        private string streetName;
        private string structureType;
        private string svQuote;
        private string territory;
        /// <summary>
        /// Last error text, either read from the site or built for a zero quote. LocationTab reuses
        /// it for the agency dialog, the state and form-type checks, the address validation div and
        /// the errors container, so its value means something only right after it is assigned.
        /// </summary>
        private string testError;
        private string theQuote;
        private string umbrellaPolicy;
        private string usage;
        private string waterBackupID;
        private string windHailDeductible;
        private string within1000Feet;
        private string within1500Feet;
        private string within2500Feet;
        private string woodStove;
        private string workPhone;
        private string[] coAppDateOfBirth;
        private string[] dateOfBirth;
        private string[] effectiveDate;
        private string[] expirationDate;
        private string[] mitigationDate;
        private string[] purchaseDate;
        /// <summary>
        /// Set on the first scan that finds a browser, so the window is maximised and brought to
        /// front only once per instance, even if that attempt throws.
        /// </summary>
        private bool siteMaxed;
        /// <summary>
        /// Set once the invalid-login message has been shown in LoginPage, so the three error divs
        /// are no longer read and the message is not repeated during the rest of that wait.
        /// </summary>
        private bool isDisplayed;
        #endregion

        /// <summary>
        /// Every argument goes straight to the base constructor; this class adds no setup of its
        /// own, so all fields start at their default values and are filled later as the page
        /// handlers run.
        /// </summary>
        public Site_Centauri_Home(FormQuoteRush quoteRush, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
            : base(quoteRush, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Types the agency code, user name and password, then clicks Sign In. Each step is checked
        /// for the "NoPage" result and the method returns at the first one, so nothing is typed or
        /// clicked once the page has gone. Only the password call passes the extra "Password"
        /// option.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Agency Code", LogFileName, false);
            if (browser.TextBoxByIdSetValue("txtAgencyCd", CLI.AgencyId, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("txtUserId", CLI.Username, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
            if (browser.TextBoxByIdSetValue("txtPassword", CLI.Password, "Highlight", "Password") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName, false);
            if (browser.ButtonByIdClick("btnSignIn", "Highlight") == "NoPage") return;
        }

        /// <summary>
        /// The site has no policy search that this class fills; the agent is left on the site.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }

        /// <summary>
        /// The login is filled once. The page then waits until the password box goes away; invalid
        /// credentials stop a hands-free run with a zero quote and warn the user once otherwise.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited is set before FillLogin runs, so when ScanForPage returns LoginPage
            // again while the password box is still there, the credentials are not typed a second
            // time.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // Cleared on every call, so a new visit to the login page can show the invalid-login
            // message again.
            isDisplayed = false;
            // The wait ends when txtPassword is gone, or when the run is moved to the next site or
            // cancelled. In each of these cases the method falls through to the same empty return,
            // so the caller cannot tell them apart from the result.
            while (browser.TextBoxByIdExists("txtPassword") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!isDisplayed)
                {
                    // The three error divs are read in order: user id, then password, then agency
                    // code. The first one with text wins, and only that text is tested for the
                    // three known failure phrases. A null or empty text from all three skips the
                    // test.
                    var t = browser.DivByIdGetText("hdnUserIdErrorMsg");
                    if (string.IsNullOrEmpty(t)) t = browser.DivByIdGetText("hdnPasswordErrorMsg");
                    if (string.IsNullOrEmpty(t)) t = browser.DivByIdGetText("hdnAgencyCdErrorMsg");

                    if (t != null && (t.Contains("Invalid UserId-AgencyCd combination") || t.Contains("Invalid Login") || t.Contains("User has been Disabled")))
                    {
                        if (handsFree)
                        {
                            // Hands-free stop: the zero quote is recorded, result names the cause,
                            // the browser is closed and valid is cleared. The caller must read
                            // valid and result, because the return value is the same empty string
                            // as on success.
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            result = "Invalid Logins";
                            browser.Close();
                            valid = false;
                            return "";
                        }
                        // Attended mode leaves the browser open and stays in the loop. The user
                        // can correct the credentials and sign in, or close the site, and either
                        // way the password box goes away and the wait ends.
                        isDisplayed = true;
                        infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Login page complete.", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Each scan reattaches to the centauri-ins.com window and then tests for pages in a fixed
        /// order: DNS error, login box, and then the quote tabs by a list each one owns. If a page
        /// carried more than one of these lists, the first test in this order would win. pageFound
        /// is false whenever null is returned.
        /// </summary>
        protected override PageCallback ScanForPage()
        {
            pageFound = false;
            browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);

            if (!browser.Exists)
            {
                // With no browser, the first scan creates the site; later scans report that no
                // page was found.
                if (firstRun)
                {
                    // firstRun is cleared here, so only the very first scan without a browser asks
                    // for the site to be created. Later scans with no browser return null.
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                return null;
            }

            pageFound = true;
            firstRun = false;

            if (!siteMaxed)
            {
                siteMaxed = true;
                // Errors from maximising or bringing the window to front are swallowed. The scan
                // goes on either way, and siteMaxed is already set, so the attempt is not
                // repeated.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }

            // DNS error page
            if ((browser.GETURL()).Contains("res://ieframe.dll/dnserror.htm#"))
                return DNSErrorPage;

            // A visible password box means the session is not signed in. It is tested before any
            // quote tab, so the login page takes precedence over everything except the DNS error.
            if (browser.TextBoxByIdExists("txtPassword"))
                return LoginPage;

            // The quote tabs are filled inside frame main, as WaitForSpinner does.
            if (browser.GETURL().Contains("centauri-ins.com/Main/PolicyTabs"))
                browser.FrameAttachById("main");

            // Coverages is tested first and LocationTab last. For example, a page that shows both
            // dd_Deductible and ddProgram is treated as Coverages.
            if (browser.SelectListByIdExists("dd_Deductible"))
                return Coverages;
            if (browser.SelectListByIdExists("ddFeetToHydrant"))
                return Property;
            if (browser.SelectListByIdExists("ddMailingAddressSame"))
                return Applicant;
            if (browser.SelectListByIdExists("ddProgram") || browser.SelectListByIdExists("ddAgency"))
                return LocationTab;

            pageFound = false;
            return null;
        }
        /// <summary>
        /// Fills the Location page once per visit and then waits for the page to be left by
        /// Save/Next. It returns "Closed Unexpectedly" when any field setter reports "NoPage".
        /// Otherwise it returns an empty string, both on success and after a zero quote has been
        /// recorded, so callers must check valid and result to tell these apart.
        /// </summary>
        private string LocationTab()
        {
            //ADDRESS
            //STREET
            infoBox.Update(browser.SafehWnd(), "Location Page", LogFileName);
            // LocationTabVisited is set before any field is touched, so a later call skips
            // straight to the Save/Next wait. Fields are never refilled on a return visit, even if
            // this pass stopped part way.
            if (!LocationTabVisited)
            {
                LocationTabVisited = true;
                //SET AGENCY//////////////////////////////
                if (browser.SelectListByIdExists("ddAgency") && browser.SelectListByIdGetSelection("ddAgency") == "Select Agency")
                {
                    // With no stored agency, the partial match is skipped and the placeholder
                    // check below decides what happens next.
                    if (!String.IsNullOrWhiteSpace(agency))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                        // Turns a bare hyphen into " - " so a stored agency such as "A-B" can
                        // partly match a list entry written "A - B". A value that already holds "
                        // - " is left as it is, so the spacing is never doubled.
                        if (!agency.Contains(" - ") && agency.Contains("-")) agency = agency.Replace("-", " - ");
                        // A "NoPage" result from the setter ends the whole pass at once. The
                        // visited flag is already set, so a later call does not refill this page.
                        if (browser.SelectListByIdSetBySelectionPartialMatch("ddAgency", agency, "Highlight", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    }
                    // Checked again after the partial-match attempt, because the attempt can leave
                    // the placeholder selected when no option matches.
                    if (browser.SelectListByIdGetSelection("ddAgency") == "Select Agency")
                    {
                        //pop up box to fix
                        if (!handsFree)
                        {
                            // Attended path: the user chooses from the live ddAgency options, with
                            // the stored agency pre-selected. ShowDialog blocks until the prompt
                            // is closed, and then the combo text becomes the new agency.
                            infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select an Agency";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddAgency");
                            CB.lblEntry.Text = "Agency";
                            CB.cboComboBox.SelectedItem = agency;
                            CB.TopMost = true;
                            CB.ShowDialog();
                            agency = CB.cboComboBox.Text;
                            // With "always use" ticked, the choice is saved as the CentauriAgency
                            // default. The Id of an already loaded default with that name is
                            // reused, and 0 is sent when none exists, so a default that already
                            // exists goes back with its own Id.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CentauriAgency",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriAgency")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            // CB is cleared after each prompt, and every later prompt builds a
                            // fresh FormFixComboBox.
                            CB = null;
                            // The user's choice is matched partly, in the same way as the stored
                            // value above, and a "NoPage" result ends the pass.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("ddAgency", agency, "Highlight", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                        }
                        else // handsfree here
                        {
                            // The hands-free agency search reads option texts straight through the
                            // Selenium driver, so it only runs when the host is AutomateChrome. On
                            // any other host the placeholder stays selected here.
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome host = browser as AutomateChrome;
                                // The XPath looks ddAgency up by id. When several elements match,
                                // only the first is used. When none match, nothing is selected and
                                // the placeholder stays.
                                var agencyElements = host._driver.FindElements(OpenQA.Selenium.By.XPath("//select[@id=\"ddAgency\"]"));
                                if (agencyElements.Count > 0)
                                {
                                    var agencyElement = agencyElements[0];
                                    var select = new OpenQA.Selenium.Support.UI.SelectElement(agencyElement);
                                    var options = select.Options;
                                    List<string> strOptions = new List<string>();
                                    foreach (var option in options)
                                    {
                                        strOptions.Add(option.Text);
                                    }
                                    // Spaces are stripped from the stored name so that it compares
                                    // like the stripped option texts below. A null agency becomes
                                    // empty, so no search runs and the first real option is used.
                                    // For example, a stored "A-B" became "A - B" above and is
                                    // matched here as "A-B".
                                    string agencyToMatch = (agency ?? "").Replace(" ", "");
                                    // agency is cleared so that an unmatched name leaves it empty,
                                    // which triggers the fallback test after the loop.
                                    agency = "";
                                    // Index 0 is skipped throughout because the first option is
                                    // the "Select Agency" placeholder. With only the placeholder
                                    // present, agency stays empty.
                                    if (strOptions.Count > 1)
                                    {
                                        if (!string.IsNullOrWhiteSpace(agencyToMatch))
                                        {
                                            for (int i = 1; i < strOptions.Count; i++)
                                            {
                                                // Spaces are removed from the option text before
                                                // comparing, so "A - B" is tested as "A-B".
                                                var replacementString = strOptions[i].Replace(" ", "");
                                                // This is a containment test, not equality. The
                                                // first option whose stripped text contains the
                                                // stored name is taken. For example, a stored "AB"
                                                // matches an earlier option "ABC Agency" before a
                                                // later option "AB".
                                                if (replacementString.Contains(agencyToMatch))
                                                {
                                                    agency = strOptions[i];
                                                    break;
                                                }
                                            }
                                        }
                                        // Falls back to the first real option, at index 1, when no
                                        // name match was made.
                                        if (string.IsNullOrWhiteSpace(agency)) agency = strOptions[1];
                                    }
                                    infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                                    // The selection is exact this time, because agency now holds
                                    // option text read from the list itself, or is empty when the
                                    // list held only the placeholder.
                                    if (browser.SelectListByIdSetBySelection("ddAgency", agency, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                                    WaitForSpinner(2);
                                    // After the agency changes, the site can raise a browser
                                    // dialog. Its text decides whether the chosen agency is
                                    // active.
                                    if (browser.DialogBoxExist("Message from webpage"))
                                    {
                                        // The dialog text is read through the window title, and
                                        // the dialog is closed before the text is compared. This
                                        // leaves the page free for the next agency selection.
                                        string script = browser.GetDialogText(browser.Title);
                                        browser.CloseDialogNoTitle();
                                        if (script == "The agency cannot be used because it is no longer active" )
                                        {
                                            // Options 0 and 1 are already used up, so another
                                            // agency is tried only when at least three entries
                                            // exist. The loop walks the rest in order and stops at
                                            // the first one that raises no dialog, or a dialog
                                            // with other text.
                                            if (strOptions.Count > 2)
                                            {
                                                for (int j = 2; j < strOptions.Count; j++)
                                                {
                                                    agency = strOptions[j];
                                                    infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);

                                                    if (browser.SelectListByIdSetBySelection("ddAgency", agency, "Highlight", "FireJQChg") == "NoPage")
                                                        return "Closed Unexpectedly";
                                                    WaitForSpinner(2);
                                                    if (browser.DialogBoxExist("Message from webpage"))
                                                    {
                                                        script = browser.GetDialogText(browser.Title);
                                                        browser.CloseDialogNoTitle();
                                                        if (script != "The agency cannot be used because it is no longer active")
                                                        {
                                                            // The note is appended to addDesc, so it adds to any
                                                            // text already there. It names the agency actually
                                                            // used, because that agency differs from the one
                                                            // first chosen.
                                                            addDesc += " The agency was set to \"" + agency + "\" in order to quote. Run in Execute to save a default agency.";
                                                            break;
                                                        }
                                                        // Only the last option ends the attempt. An inactive
                                                        // result on any earlier option just moves on to the
                                                        // next one.
                                                        if (j == strOptions.Count - 1)
                                                        {
                                                            testError = "The agency cannot be used because it is no longer active";
                                                            infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                                                            if (handsFree)
                                                            {
                                                                // Hands-free stop: valid is cleared and the zero
                                                                // quote recorded. The window is closed, then the
                                                                // site is attached again so the logout image can be
                                                                // clicked, and then the window is closed once more.
                                                                // The same sequence is used for every fatal
                                                                // condition on this page.
                                                                valid = false;
                                                                CreateZeroQuote(testError);
                                                                result = "Invalid agency";
                                                                browser.Close();
                                                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                                                browser.Close();
                                                                return "";
                                                            }
                                                            else
                                                            {
                                                                // Attended stop: the zero quote is still recorded,
                                                                // but valid is left unchanged. The method waits
                                                                // until the user leaves the Centauri site or the
                                                                // agency list disappears, and then returns.
                                                                CreateZeroQuote(testError);
                                                                infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                                                                while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddAgency")) CF.WaitUsingTicks(1);
                                                                return "";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No dialog after this agency means the site
                                                        // accepted it, so the loop stops here and keeps this
                                                        // agency.
                                                        addDesc += " The agency was set to \"" + agency + "\" in order to quote. Run in Execute to save a default agency.";
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the list has fewer than three
                                                // entries, so after index 1 fails there is no other
                                                // agency left to try.
                                                testError = "The agency cannot be used because it is no longer active";
                                                infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                                                if (handsFree)
                                                {
                                                    valid = false;
                                                    CreateZeroQuote(testError);
                                                    result = "Invalid agency";
                                                    browser.Close();
                                                    browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                                    browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                                    browser.Close();
                                                    return "";
                                                }
                                                else
                                                {
                                                    // The wait checks ddAgency, the list the failure
                                                    // came from. It ends once the user closes the site
                                                    // or that list disappears.
                                                    CreateZeroQuote(testError);
                                                    infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                                                    while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddAgency")) CF.WaitUsingTicks(1);
                                                    return "";
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No dialog after the first selection means the agency was
                                        // accepted. The note tells the user which agency the quote
                                        // was run under.
                                        addDesc += " The agency was set to \"" + agency + "\" in order to quote. Run in Execute to save a default agency.";
                                    }
                                }
                            }
                        }
                    }
                }

                // Clears any dialog left over from the agency step, which could otherwise block
                // the text entries that follow.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                }
                infoBox.Update(browser.SafehWnd(), "Setting Applicant First Name", LogFileName);
                // Only letters are kept and the first one is capitalised, so punctuation or digits
                // in the client name never reach the site field.
                if (browser.TextBoxByIdSetValue("txtFirstName", CF.MakeFirstLetterCapital(CF.GetLettersOnly(client.NameFirst)), "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                // Optional fields such as the middle initial, suffix and work phone are typed only
                // when present. The first name, last name and home phone are always typed, even
                // when empty.
                if (!String.IsNullOrWhiteSpace(middleInitial))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtMiddleInitial", middleInitial, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Applicant Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtLastName", CF.MakeFirstLetterCapital(CF.GetLettersOnly(client.NameLast)), "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                if (!String.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Suffix", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtSuffix", client.NameSuffix, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Home Telephone", LogFileName);
                if (browser.TextBoxByIdSetValue("txtHomePhone", phoneNumber, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                if (!String.IsNullOrWhiteSpace(workPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Telephone", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtWorkPhone", workPhone, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // The site takes either an email address or the "No Email" box, never both.
                if (!noEmail)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtEmailAddress", emailAddress, "Highlight", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking No Email Address", LogFileName);
                    // Ticking chkNoEmail leaves txtEmailAddress untouched, so any text already in
                    // that box stays as it is.
                    if (browser.CheckBoxByIdCheck("chkNoEmail", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                // The program is forced to "Preferred". Changing it reloads parts of the form,
                // hence the spinner wait.
                if (browser.SelectListByIdGetSelection("ddProgram") != "Preferred")
                {
                    // The setter's result is checked only for "NoPage". A program list without a
                    // "Preferred" entry is not detected here.
                    if (browser.SelectListByIdSetBySelection("ddProgram", "Preferred", "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }
                // Repeated after each step that reloads the form, because any postback can bring
                // up the inactive-agency prompt. An empty return here means quoting has already
                // been stopped.
                if (CheckForInactiveAgencyPrompt()) return "";

                //STATE
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The list shows the full state name while ho.State holds the abbreviation. For
                // that reason the comparison converts the abbreviation, and the setter selects by
                // upper-cased value.
                if (browser.SelectListByIdGetSelection("ddPEStateCd") != CF.GetStateFromAbrev(ho.State))
                {
                    // Both a disabled state list and a missing option mean these credentials
                    // cannot quote in that state, which is treated as fatal.
                    if (browser.SelectListByIdIsDisabled("ddPEStateCd") || browser.SelectListByIdSetByValue("ddPEStateCd", ho.State.ToUpper(), "Highlight", "FireJQChg") == "OptionNotFound")
                    {
                        // The message shows the state as ho.State holds it, as the abbreviation,
                        // not the full name read from the list.
                        testError = "Login Credentials don't have access to quote in " + ho.State;
                        infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                        if (handsFree)
                        {
                            valid = false;
                            CreateZeroQuote(testError);
                            // result names the cause of the stop. It is the field the caller uses
                            // to tell this stop from a completed page.
                            result = "Invalid quote State";
                            browser.Close();
                            browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                            browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            // Attended: the zero quote is recorded, and the method waits until
                            // ddProgram disappears or the user leaves the site.
                            CreateZeroQuote(testError);
                            infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                            while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddProgram")) CF.WaitUsingTicks(1);
                            return "";
                        }
                    }
                    // Reached only after a successful state change. The spinner wait lets the
                    // reload caused by the state finish before the form-type list is read.
                    WaitForSpinner(2);
                }
                //FormType
                try //if the options don't exist it triggers unending printscreens, so exceptions are caught 
                {
                    // The visible texts of ddFormType are read first, so that a type the login
                    // cannot quote is reported before anything is selected.
                    List<string> options = browser.SelectListByIdGetAllSelectionsReturnList("ddFormType");
                    // The match is exact, so formType must equal the visible option text.
                    if (!options.Contains(formType))
                    {
                        testError = "Login Credentials don't have access to quote " + formType;
                        infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                        if (handsFree)
                        {
                            valid = false;
                            CreateZeroQuote(testError);
                            // The stop sequence is the same as for a bad state, but result reads
                            // "Invalid quote formtype".
                            result = "Invalid quote formtype";
                            browser.Close();
                            browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                            browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            CreateZeroQuote(testError);
                            infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                            while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddFormType")) CF.WaitUsingTicks(1);
                            return "";
                        }
                    }
                }
                catch { }
                if (CheckForInactiveAgencyPrompt()) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName);
                // This runs even when the form-type check above threw and the error was swallowed.
                // In that case a missing option is left for the setter to deal with.
                if (browser.SelectListByIdSetBySelection("ddFormType", formType, "Highlight", "Change", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
                WaitForSpinner(2);
                if (CheckForInactiveAgencyPrompt()) return "";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                // This is the first zip field, on the binding-restrictions section. The property
                // zip further down goes into a separate field, txtPostalCode.
                if (browser.TextBoxByIdSetValue("txtPostalCdBindingRestrictions", ho.Zip, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                // The effective date is set after the binding zip. Nothing it returns is checked
                // here, so a page that closes during it is caught by the next setter that reports
                // "NoPage".
                SetEffectiveDate();


                //Occupancy***OUTSIDE SITE DEPENDS ON PROGRAM TYPE
                if (!ho.FormType.Contains("DP-3"))
                {
                    // ho.FormType, not the formType field, decides which ids are used. Any type
                    // text without "DP-3" uses the hope controls. For example, "HO-3" takes
                    // txthope9 for losses and ddhope10 for prior insurance.
                    lossesID = "txthope9";
                    priorInsuranceID = "ddhope10";
                    accreditedBuilderID = "ddhope15";
                    priorLiabilityID = "ddhope19";
                    rolloverID = "ddhope14";
                }
                else
                {
                    lossesID = "txtNumberOfPriorLosses";
                    priorInsuranceID = "ddlPriorInsuranceInd";
                    accreditedBuilderID = "ddlAccreditedBuilderCd";
                    priorLiabilityID = "ddlPriorLiabilityLimit";
                    rolloverID = "ddlBookRolloverInd";
                }

                //RECONFIRM STATE
                if (browser.SelectListByIdGetSelection("ddPEStateCd") != CF.GetStateFromAbrev(ho.State))
                {
                    // This is the same check and stop path as before the form type, run again now
                    // that the form-type selection has reloaded the page.
                    if (browser.SelectListByIdIsDisabled("ddPEStateCd") || browser.SelectListByIdSetByValue("ddPEStateCd", ho.State.ToUpper(), "Highlight", "FireJQChg") == "OptionNotFound")
                    {
                        testError = "Login Credentials don't have access to quote in " + ho.State;
                        infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                        if (handsFree)
                        {
                            valid = false;
                            CreateZeroQuote(testError);
                            result = "Invalid quote State";
                            browser.Close();
                            browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                            browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            CreateZeroQuote(testError);
                            infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                            while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddProgram")) CF.WaitUsingTicks(1);
                            return "";
                        }
                    }
                    WaitForSpinner(2);
                }

                // A short pause before the loss count, giving the form time to settle after the
                // earlier reloads.
                CF.WaitUsingTicks(2);
                //LOSS HISTORY***
                infoBox.Update(browser.SafehWnd(), "Setting Number of Losses during the last 3 years", LogFileName);
                // The loss count is typed without the Change option used on most other fields of
                // this page.
                if (browser.TextBoxByIdSetValue(lossesID, losses, "Highlight") == "NoPage") return "Closed Unexpectedly";
                WaitForSpinner(2);
                // The first value can be wiped out by the reload that follows it, so it is written
                // once more if the box reads back empty.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(lossesID)))
                {
                    if (browser.TextBoxByIdSetValue(lossesID, losses, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForSpinner(2);
                }
                if (!String.IsNullOrWhiteSpace(liabilityClaim))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting if loss was prior liability?", LogFileName);
                    // Set only when a liability-claim answer exists. The short tick after it gives
                    // the page a moment before the next select.
                    if (browser.SelectListByIdSetBySelection("ddlPersonalLiablityLossInd", liabilityClaim, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                //PRIOR
                infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance coverage?", LogFileName);
                // The branch below tests the stored priorInsurance value, not what the page shows,
                // so the two must agree for the dependent lists to be filled.
                if (browser.SelectListByIdSetBySelection(priorInsuranceID, priorInsurance, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                // Prior liability limit and accredited builder apply only when prior insurance is
                // "Yes" or "New Purchase".
                if (priorInsurance == "Yes" || priorInsurance == "New Purchase")
                {
                    // Accredited builder also needs a stored value and its list on the page. The
                    // prior liability limit is set in either case, even when priorCoverageE is
                    // empty.
                    if (!String.IsNullOrWhiteSpace(accreditedBuilder) && browser.SelectListByIdExists(accreditedBuilderID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                        if (browser.SelectListByIdSetBySelection(accreditedBuilderID, accreditedBuilder, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection(priorLiabilityID, priorCoverageE, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                // The heat source and screened enclosure lists exist only on some forms, so each
                // one is set only when its list is found.
                if (browser.SelectListByIdExists("ddlStoveOrSpaceHeaterInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlStoveOrSpaceHeaterInd", woodStove, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("ddlScreenedEnclosureInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlScreenedEnclosureInd", screenedEnclosure, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                //TIDAL WATERS
                if (browser.SelectListByIdExists("ddlOpenWaterInd"))
                {
                    // Only one tidal-water question is answered in this block. The 1000-feet list
                    // takes precedence when both lists exist.
                    infoBox.Update(browser.SafehWnd(), "Setting Within 1000 feet of Tidal Water?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlOpenWaterInd", within1000Feet, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SelectListByIdExists("ddlCoastalZoneWindInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Within 2500 feet of Tidal Water?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlCoastalZoneWindInd", within2500Feet, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                ////POLICY NOTE***OUTSIDE SITE DEPENDS ON PROGRAM TYPE
                if (browser.SelectListByIdExists(rolloverID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Agency a Rollover", LogFileName);
                    // The rollover answer is always "No".
                    if (browser.SelectListByIdSetBySelection(rolloverID, "No", "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }

                // When ddlCoastalZoneWindInd exists, it is set here a second time, and this later
                // within1500Feet value replaces the within2500Feet value chosen above.
                if (browser.SelectListByIdExists("ddlCoastalZoneWindInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Withing 1500 of the coast", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlCoastalZoneWindInd", within1500Feet, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }                

                // Each companion-policy question is asked only when its list appears on the page.
                // Hands-free runs answer "No" without prompting. Attended runs open a prompt whose
                // answer can be saved as a carrier default.
                if (browser.SelectListByIdExists("ddhope35"))
                {
                    // A value already held in autoPolicyInHouse is used as it is. The hands-free
                    // "No" or the prompt fills it only when it is blank, and because it is a
                    // field, the question is asked at most once per instance.
                    if (String.IsNullOrWhiteSpace(autoPolicyInHouse))
                    {
                        if (handsFree) autoPolicyInHouse = "No";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Does the Agency currently write an Auto Policy?", LogFileName, true);
                            SetCoordinates();//ask to save entry
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Does the Agency currently write an Auto Policy?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Auto Policy In-House";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            autoPolicyInHouse = CB.cboComboBox.Text;
                            // Saved under CentauriAutoPolicy. The Flood, Umbrella and Home
                            // questions below save under CentauriFloodPolicy,
                            // CentauriUmbrellaPolicy and CentauriHomePolicy in the same way, each
                            // reusing the loaded default's Id or sending 0.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CentauriAutoPolicy",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriAutoPolicy")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Does the Agency currently write an Auto Policy?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddhope35", autoPolicyInHouse, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    // The auto limit list only matters when the agency writes the auto policy.
                    // Hands-free picks the lowest limit text.
                    if (autoPolicyInHouse == "Yes")
                    {
                        string autoLimit = "";
                        // This text must equal an option of ddhope36, since the list is set by
                        // exact selection.
                        if (handsFree) autoLimit = "Lower than $300,000 limit";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Auto policy limit", LogFileName, true);
                            SetCoordinates();//ask to save entry
                            // This prompt is built with false as its third argument, unlike the
                            // others. Its answer is never saved as a default.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Auto policy limit";
                            // The prompt lists ddhope36's own options, with the same text the
                            // hands-free path uses pre-selected.
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddhope36");
                            CB.cboComboBox.SelectedItem = "Lower than $300,000 limit";
                            CB.lblEntry.Text = "Auto policy limit";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            autoLimit = CB.cboComboBox.Text;
                            CB = null;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Auto policy limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddhope36", autoLimit, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                //Centauri Flood
                if (browser.SelectListByIdExists("ddCompanionFlood"))
                {
                    if (String.IsNullOrWhiteSpace(centauriFloodPolicy))
                    {
                        // Once answered, centauriFloodPolicy keeps its value, so later passes on
                        // this instance neither ask the question nor change the answer.
                        if (handsFree) centauriFloodPolicy = "No";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Does the Agency currently write a Centauri Flood Policy?", LogFileName, true);
                            SetCoordinates();//ask to save entry
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Does the Agency currently write a Centauri Flood Policy?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Centauri Flood Policy?";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            centauriFloodPolicy = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CentauriFloodPolicy",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriFloodPolicy")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Does the Agency currently write a Centauri Flood Policy?", LogFileName);
                    // The setter is called even when the answer is blank, which can only happen in
                    // attended mode if the prompt returned no text.
                    if (browser.SelectListByIdSetBySelection("ddCompanionFlood", centauriFloodPolicy, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                //Centauri Umbrella
                if (browser.SelectListByIdExists("ddCompanionUmbrella"))
                {
                    if (String.IsNullOrWhiteSpace(umbrellaPolicy))
                    {
                        // The umbrella answer follows the same rule: hands-free answers "No", and
                        // attended runs prompt once and may save the answer as a default.
                        if (handsFree) umbrellaPolicy = "No";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Does the Agency currently write an Umbrella Policy?", LogFileName, true);
                            SetCoordinates();//ask to save entry
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Does the Agency currently write an Umbrella Policy?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Umbrella Policy?";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            umbrellaPolicy = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CentauriUmbrellaPolicy",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriUmbrellaPolicy")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Does the Agency currently write an Umbrella Policy?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddCompanionUmbrella", umbrellaPolicy, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                //Centauri Home Policy
                if (browser.SelectListByIdExists("ddCompanionHome"))
                {
                    if (String.IsNullOrWhiteSpace(homeOrDwellingPolicy))
                    {
                        // The home or dwelling answer follows the same pattern. Its default is
                        // saved under CentauriHomePolicy.
                        if (handsFree) homeOrDwellingPolicy = "No";
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Does the Agency currently write a Homeowners or Dwelling Fire Policy?", LogFileName, true);
                            SetCoordinates();//ask to save entry
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Does the Agency currently write a Homeowners or Dwelling Fire Policy?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.cboComboBox.SelectedItem = "No";
                            CB.lblEntry.Text = "Homeowners or Dwelling Fire Policy?";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            homeOrDwellingPolicy = CB.cboComboBox.Text;
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var carrierDefaults = new List<CarrierDefault>();
                                carrierDefaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "CentauriHomePolicy",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CentauriHomePolicy")?.Id ?? 0
                                });
                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                            }
                            CB = null;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Does the Agency currently write a Homeowners or Dwelling Fire Policy?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddCompanionHome", homeOrDwellingPolicy, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                //***NO ORIGINAL YEAR BUILT FIELD***

                //HOUSE NUMBER STREET NAME APT SUITE
                infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName);
                // House number and street name come from fields of this class. The unit, city and
                // zip are read straight from ho.
                if (browser.TextBoxByIdSetValue("txtHouseNumber", houseNumber, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                if (browser.TextBoxByIdSetValue("txtStreetName", streetName, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                if (!String.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtAptSuite", ho.Address2, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("txtCityName", ho.City, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                // This is the property zip, typed into a separate box from the
                // binding-restrictions zip set earlier.
                if (browser.TextBoxByIdSetValue("txtPostalCode", ho.Zip, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                // The site checks the address and may offer a list of matches in selAddresses.
                // That list can appear late, so it is looked up a second time after a short wait.
                infoBox.Update(browser.SafehWnd(), "Clicked Validate Address", LogFileName);
                // Clicking the validation link starts the site's address lookup. A "NoPage" result
                // ends the pass before any match list is read.
                if (browser.LinkByIdClick("ancValidateAddress", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                WaitForSpinner(3);
                // A dialog after validation is closed before the match list is read, so it cannot
                // block the lookup.
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                if (browser is AutomateChrome)
                {
                    AutomateChrome host = browser as AutomateChrome;
                    // The match list is read only through the Selenium driver. On any other host
                    // this step is skipped, and the validation wait below decides the outcome.
                    var addressSelects = host._driver.FindElements(OpenQA.Selenium.By.XPath("//select[@id=\"selAddresses\"]"));
                    if (addressSelects.Count == 0)
                    {
                        CF.WaitUsingTicks(3);
                        addressSelects = host._driver.FindElements(OpenQA.Selenium.By.XPath("//select[@id=\"selAddresses\"]"));
                    }
                    if (addressSelects.Count > 0)
                    {
                        var addressSelect = addressSelects[0];
                        var select = new OpenQA.Selenium.Support.UI.SelectElement(addressSelect);
                        var options = select.Options;
                        List<string> strOptions = new List<string>();
                        foreach (var option in options)
                        {
                            strOptions.Add(option.Text);
                        }
                        if (handsFree)
                        {
                            // An empty match list skips selection altogether, and the validation
                            // wait that follows decides what happens next.
                            if (strOptions.Count > 0)
                            {
                                bool found = false;
                                infoBox.Update(browser.SafehWnd(), "Selected Address", LogFileName);
                                for (int i = 0; i < strOptions.Count; i++)
                                {
                                    // A candidate matches when it contains the first ten
                                    // characters of ho.Address, or all of it when the address is
                                    // shorter, together with the city, ignoring case. For example,
                                    // "123 Main Street" is tested with "123 MAIN S".
                                    if (strOptions[i].ToUpper().Contains(ho.Address.ToUpper().Substring(0, Math.Min(10, ho.Address.Length)))
                                        && strOptions[i].ToUpper().Contains(ho.City.ToUpper()))
                                    {
                                        // address takes the whole option text, which is then used
                                        // for an exact selection in selAddresses.
                                        address = strOptions[i];
                                        found = true;
                                        break;
                                    }
                                }
                                // The "ADDRESS NOT FOUND" option is chosen when nothing matches.
                                // The site then raises a dialog, which is closed between the two
                                // short waits.
                                if (!found) address = "ADDRESS NOT FOUND";
                                // The chosen option, or the not-found marker, is selected, and
                                // then "Use Selected Address" applies it.
                                if (browser.SelectListByIdSetBySelection("selAddresses", address, "Highlight") == "NoPage") return "Closed Unexpectedly";
                                if (browser.LinkByTextClick("Use Selected Address", "Hightlight", "NoWait") == "NoPage") return "Closed Unexpectedly";
                                if (address == "ADDRESS NOT FOUND")
                                {
                                    CF.WaitUsingTicks(1);//If address was NOT FOUND a dialog will pop up
                                    browser.CloseDialogNoTitle();
                                    CF.WaitUsingTicks(1);//If address was NOT FOUND a dialog will pop up
                                }
                                WaitForSpinner(2);
                            }
                        }
                        else
                        {
                            // In attended mode the user picks the address, and the loop below
                            // waits for validation.
                            infoBox.Update(browser.SafehWnd(), "Select Correct Address", LogFileName, true);
                        }
                    }
                }

                // Polls for up to 20 seconds until the verified box is checked. It stops early if
                // the user leaves the site, the address was not found, or the run is moved on or
                // cancelled.
                bool validated = false;
                // start is taken after the address step, so the 20 seconds are counted from here,
                // not from the start of the page.
                var start = DateTime.Now;
                while (browser.GETURL().Contains("centauri-ins.com") && address != "ADDRESS NOT FOUND" && !validated && CF.ElapsedTime(start) < 20 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // The state can be reset by the address lookup, so it is checked on every
                    // pass.
                    if (browser.SelectListByIdGetSelection("ddPEStateCd") != CF.GetStateFromAbrev(ho.State))
                    {
                        // This is the same state check and stop path as earlier, repeated inside
                        // the wait.
                        if (browser.SelectListByIdIsDisabled("ddPEStateCd") || browser.SelectListByIdSetByValue("ddPEStateCd", ho.State.ToUpper(), "Highlight", "FireJQChg") == "OptionNotFound")
                        {
                            testError = "Login Credentials don't have access to quote in " + ho.State;
                            infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                            if (handsFree)
                            {
                                valid = false;
                                CreateZeroQuote(testError);
                                result = "Invalid quote State";
                                browser.Close();
                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                browser.Close();
                                return "";
                            }
                            else
                            {
                                CreateZeroQuote(testError);
                                infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote", LogFileName, true);
                                while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddProgram")) CF.WaitUsingTicks(1);
                                return "";
                            }
                        }
                        WaitForSpinner(2);
                    }
                    // Only an AutomateChrome host can read cbVerified here. On other hosts
                    // validated stays false and the loop runs until its 20-second limit, or until
                    // the user leaves or the run moves on.
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome host = browser as AutomateChrome;
                        var validatedElements = host._driver.FindElements(OpenQA.Selenium.By.XPath("//input[@id=\"cbVerified\"]"));
                        if (validatedElements.Count > 0)
                        {
                            var validatedElement = validatedElements[0];
                            // The checked attribute reads "true" only when the box is ticked.
                            // Polling continues until that happens.
                            if (validatedElement.GetAttribute("checked") == "true") validated = true;
                            // Errors while reading the failure div are swallowed, such as a
                            // missing style attribute that makes ToLower fail, and the next tick
                            // tries again.
                            try
                            {
                                var validationError = host._driver.FindElements(OpenQA.Selenium.By.XPath("//div[@id=\"divValidationUnsuccessful\"]"));
                                if (validationError.Count > 0)
                                {
                                    // The failure div counts as an error only while it is drawn in
                                    // red and its text contains "unsuccessful". Otherwise the loop
                                    // keeps waiting.
                                    if (validationError[0].GetAttribute("style").ToLower().Contains("color: rgb(255, 0, 0);"))
                                    {
                                        // The visible text of the div is read through the browser
                                        // wrapper, not through the Selenium element found above.
                                        testError = browser.DivByIdGetText("divValidationUnsuccessful");
                                        if (!string.IsNullOrWhiteSpace(testError) && testError.Contains("unsuccessful"))
                                        {
                                            infoBox.Update(browser.SafehWnd(), testError, LogFileName);
                                            if (handsFree)
                                            {
                                                valid = false;
                                                CreateZeroQuote(testError);
                                                // result gets a fixed cause here, while testError,
                                                // holding the site's own text, goes into the zero
                                                // quote.
                                                result = "Unable to validate address";
                                                browser.Close();
                                                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                                browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                                browser.Close();
                                                return "";
                                            }
                                            else
                                            {
                                                // Attended: the zero quote is recorded, and the
                                                // method waits until ddProgram goes or the site is
                                                // left. The user may instead pick a better address
                                                // and save.
                                                CreateZeroQuote(testError);
                                                infoBox.Update(browser.SafehWnd(), "Close Centauri site to continue with next Quote or choose correct addressd and click Save/Next", LogFileName, true);
                                                while (browser.GETURL().Contains("centauri-ins") && browser.SelectListByIdExists("ddProgram")) CF.WaitUsingTicks(1);
                                                return "";
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                //DTC
                if (!browser.SelectListByIdIsDisabled("ddDistanceToCoast"))
                {
                    // Distance to coast is set only when the list is enabled. The short tick after
                    // it lets the page react before Save/Next.
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Coast", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddDistanceToCoast", distanceToCoast, "Highlight", "NoRegEx", "Change") == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
            }
            //CLICK SAVE/NEXT***
            if (handsFree)
            {
                // This runs on every call, first pass or not, so a return visit to a page that was
                // already filled goes straight to Save/Next.
                infoBox.Update(browser.SafehWnd(), "Location Page Complete.   Clicked Save/Next", LogFileName);
                // The Save/Next button is clicked from the top page, then the driver goes back
                // into the "main" frame where the form fields live.
                browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                browser.DivByIdClick("btnSaveNextText", "Highlight");
                browser.FrameAttachById("main");
            }
            else infoBox.Update(browser.SafehWnd(), "Location Page Complete. Verify Entries Then Click Save/Next", LogFileName, true);
            // Both flags are reset here, before the wait starts, rather than when the page is
            // first filled.
            warning = false;
            closed = false;
            // The page counts as left once ddProgram is gone. Until then, the error container is
            // read once per tick.
            while (browser.SelectListByIdExists("ddProgram") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!closed)
                {
                    try
                    {
                        // The error container is read every tick until a fatal error is seen.
                        // Errors thrown while reading it are swallowed and the next tick tries
                        // again.
                        testError = browser.DivByIdGetText("errorsContainer");
                        if (!String.IsNullOrWhiteSpace(testError))
                        {
                            // Only the first line of the error text is kept in sError, with each
                            // CRLF turned into "#" before the split.
                            string sError = testError.Replace("\r\n", "#").Split('#')[0];
                            // An Underwriting Referral warning that says nothing about Exposure or
                            // ineligibility is not fatal. In a hands-free run it is logged to
                            // pqMessages, and Save/Next is clicked once more. The warning flag
                            // stops this from happening a second time.
                            if (testError.Contains("Underwriting Referral") && !testError.Contains("Exposure") && !testError.ToLower().Contains("ineligible"))
                            {
                                // In attended mode the referral warning is left on screen for the
                                // user, and nothing is added to pqMessages.
                                if (handsFree && !warning)
                                {
                                    browser.CloseDialogNoTitle();
                                    // The full warning text, not just its first line, is appended
                                    // with a newline, so several quotes' messages can build up in
                                    // pqMessages.
                                    pqMessages += testError + Environment.NewLine;
                                    warning = true;
                                    infoBox.Update(browser.SafehWnd(), "Clicked Save/Next Again", LogFileName);
                                    browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                    browser.DivByIdClick("btnSaveNextText", "Highlight");
                                    browser.FrameAttachById("main");
                                    CF.WaitUsingTicks(1);
                                }
                            }
                            else
                            {
                                // closed is set so that after the first fatal error, the container
                                // is no longer read while the user fixes the page or closes it.
                                closed = true;
                                // error message - handsfree
                                if (handsFree)
                                {
                                    // Hands-free fatal error: result takes the full site error
                                    // text, so callers see it as the site worded it, and the usual
                                    // stop sequence follows.
                                    valid = false;
                                    infoBox.Update(browser.SafehWnd(), testError, LogFileName);

                                    CreateZeroQuote(testError);
                                    result = testError;
                                    // Any open dialog is closed before the window is closed.
                                    browser.CloseDialogNoTitle();
                                    browser.Close();
                                    browser.AttachToPageByURL("centauri-ins.com", AttachToPageTimeoutLength, true);
                                    browser.ImageByIdClick("imgToolbarLogout", "NoWait");
                                    browser.Close();

                                    return "";
                                }
                                else
                                {
                                    // Attended: the zero quote is recorded, but the wait goes on.
                                    // If the user fixes the errors and saves, or closes the site,
                                    // ddProgram disappears and the method returns the same empty
                                    // string as on success.
                                    CreateZeroQuote(testError);
                                    infoBox.Update(browser.SafehWnd(), "Fix Errors or Close Centauri to continue with next Quote", LogFileName, true);
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            // Reached once ddProgram is gone or the run has moved on or been cancelled. valid and
            // result are left as they were.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
