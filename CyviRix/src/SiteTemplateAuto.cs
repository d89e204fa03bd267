/*
 * Drives one carrier's auto-quote website through a browser. ScanForPage attaches to an open
 * window, decides what state the site is in, and returns the handler to run next: CreateSite,
 * DNSErrorPage, LoginPage, or null when nothing is matched. LoginPage and FillLogin enter the
 * credentials and wait for the login form to go away. TemplateMethod shows the pattern for an
 * ordinary page: one optional question, then next, then wait. PremiumPage records the quoted
 * figure. Flags on the instance (firstRun, pageFound, LoginVisited, TemplateVisited, siteMaxed,
 * wo) keep a step from being repeated on a later call. CarrierSpecificTranslator fills the state
 * field that the Texas-aware helpers and LoginPage read, so it must run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    //******** REGION: Template Auto Carrier Class ********
    /// <summary>
    /// Carrier access for Auto
    /// </summary>
    public sealed class SiteTemplateAuto : WebSiteAutoCarrier
    {
        //******** REGION: Class Level Variables ********
        private bool TemplateVisited;
        /// <summary>
        /// Set by the first ScanForPage call that finds an open window. Maximize and BringToFront
        /// are therefore attempted at most once per instance, and a failed attempt is not retried.
        /// </summary>
        private bool siteMaxed;
        /// <summary>
        /// Garage state copied from autoPolicy in CarrierSpecificTranslator. It is null until that
        /// method runs. GetBodilyInjury and GetPriorLiability compare it with "TX", and the
        /// invalid-login branch of LoginPage calls ToUpper on it, so those paths need the
        /// translator to have run first.
        /// </summary>
        private string state;
        //******** ENDREGION: Class Level Variables ********

        public override string CarrierName { get { throw new NotImplementedException(); } }
        public override Guid Carrier_Id { get { throw new NotImplementedException(); } }
        //******** REGION: Constructors ********

        /// <summary>
        /// class initialize
        /// </summary>
        public SiteTemplateAuto(FormQuoteRush quoteRush, Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, BrowserType browserType = BrowserType.Chrome) : base(quoteRush, C, H, AP, D, A, HandsFree, browserType)
        {
        }

        /// <summary>
        /// Carrier specific translations
        /// </summary>
        /// <returns></returns>
        protected override bool CarrierSpecificTranslator()
        {
            // Nothing below changes passed, so the method returns true whatever the policy holds.
            bool passed = true;
            // Kept exactly as stored on the policy. The later comparisons with "TX" are
            // case-sensitive and ordinal, so a value such as "tx" takes the non-Texas branches of
            // the helpers.
            state = autoPolicy.GarageState;
            if (handsFree)
            {
            }
            return passed;
        }

        /// <summary>
        /// Based on the screen detected goes to method to fill
        /// </summary>
        /// <returns></returns>
        protected override PageCallback ScanForPage()
        {
            // Cleared at the start of every scan so a true value from an earlier scan cannot carry
            // over. It becomes true again only when the site is about to be created, or whenever
            // any window is attached, even if no known page is recognised.
            pageFound = false;
            
            // Tries the primary URL first and the secondary URL only if that attach leaves no
            // window. Each attempt is given AttachToPageTimeoutLength, so a scan that finds
            // neither waits through both attempts.
            browser.AttachToPageByURL("homepage.url", AttachToPageTimeoutLength,true);
            if(!browser.Exists)  browser.AttachToPageByURL("Secondarypage.url", AttachToPageTimeoutLength, true);
            // Runs only on the very first scan. A window that was already open before this run may
            // not hold the current lead, so it is either reused or closed before anything is
            // filled.
            if (firstRun && browser.Exists)
            {
                // Hands-free mode has no one to ask, so it always logs out and closes the existing
                // window. The !browser.Exists branch below then creates a fresh site on this same
                // scan, because firstRun is still true.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName, false);
                    // Logging out before closing ends the site session as well as the window. The
                    // Exists check stops Close from being called if the logout itself left no
                    // window.
                    browser.LinkByTextClick("Logout");
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName,true);
                    // A new Form with TopMost set is passed as the owner, so the Yes/No box opens
                    // above the browser window instead of behind it.
                    DialogResult dr = MessageBox.Show(new System.Windows.Forms.Form { TopMost = true }, "QuoteRUSH has detected that you already have " + CarrierName + " open." + System.Environment.NewLine + System.Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + System.Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Yes leaves the window open, and control falls through to the existing-window
                    // branch, which fills that page. No logs out and closes the window, so the
                    // site is created anew below.
                    if (dr == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName,false);
                        browser.LinkByTextClick("Logout");
                        if (browser.Exists)
                            browser.Close();
                    }
                }
            }

            // Reached with no window either because neither URL matched or because the first-run
            // block above has just closed one.
            if (!browser.Exists)
            {
                // Only the first scan may create the site. firstRun is cleared before returning,
                // so if the window disappears on a later scan the method returns null instead of
                // opening the site a second time.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    // The handler is returned, not called, so the caller controls when CreateSite
                    // runs.
                    return CreateSite;
                }
                else
                {
                    // Returning null with pageFound false separates this case (no window at all)
                    // from the final return, where a window is attached but no page matched and
                    // pageFound is true.
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // Runs on the first scan that finds a window. siteMaxed is set before the attempt,
                // so a window that throws while resizing is not tried again on later scans.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    // Any exception from either call is discarded. If Maximize throws,
                    // BringToFront is skipped as well.
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }

                // A window exists from here on, so pageFound is true and firstRun is cleared even
                // if none of the checks below matches a known page.
                pageFound = true;
                firstRun = false;

                // Checked before the login field because an error page contains no form. The text
                // matched is the address of the browser's built-in DNS error page.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;

                // The presence of this text box is the only test used to identify the login page.
                if (browser.TextBoxByIdExists("whateverTheIdNameIs", LogFileName))
                {
                    return LoginPage;
                }

                // A hands-free run quotes only after going through LoginPage, which sets
                // LoginVisited. A window that shows no login box before that has happened is
                // logged out first. If the login box still does not appear after one wait tick,
                // the run records a zero quote with the reason and closes the window.
                if (LoginVisited==false && handsFree)
                {
                    browser.LinkByTextClick("Logout", LogFileName);  //Added here, to logout if this site was not originally designed to have the Login Button option
                    // One tick gives the logout time to bring up the login form before it is
                    // checked.
                    CF.WaitUsingTicks(1);
                    if (!browser.TextBoxByIdExists("whateverTheIdNameIs", LogFileName))
                    {
                        // Records a zero quote with this message instead of a premium. The window
                        // is then closed, and the scan returns null with pageFound still true.
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }
            }

            // Reached when a window is attached but no rule above returned a handler: an
            // interactive run past the login page, a run where LoginVisited is already set, or a
            // hands-free logout that did bring back the login box. In that last case a following
            // scan finds the box and returns LoginPage.
            return null;
        }

        //******** ENDREGION: Constructors ********

        /// <summary>
        /// Carrier defaults
        /// </summary>
        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Opens a policy by its id
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
        }

        //******** REGION: Page Automation Methods ********
        /// <summary>
        /// Login Page for most sites  
        /// </summary>
        /// <returns></returns>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited makes the credentials get typed once per run even if ScanForPage routes
            // to this page again. ScanForPage also reads this flag to decide whether a hands-free
            // run must log out before quoting.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName, false);
            // Local to this call, so the interactive credential prompt opens at most once while
            // this wait loop runs. A second invalid-login message seen in the same loop does not
            // reopen it.
            bool firstInvalidLogin = false;
            // Waits as long as the submit button is still present, which means the login has not
            // gone through. Either global flag, NextSite or CancelQuoting, ends the wait at once.
            while (browser.ButtonByIdExists("WhateverIdWeNeedforSubmit", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once per tick. If no error span is found, the loop simply waits again
                // until the button is gone.
                CF.WaitUsingTicks(1);
                // The error is detected by an exact match on the span text, so different wording
                // on the page is not recognised as a failed login.
                if (browser.SpanByTextExists("Sorry, but username or password is invalid.", LogFileName))
                {
                    // Hands-free mode cannot ask for new credentials. It records a zero quote with
                    // the reason, sets result to "Invalid Logins" and valid to false, and closes
                    // the window.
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
                        if (!firstInvalidLogin)
                        {
                            // Set before prompting, so later ticks that still show the same error
                            // message do not prompt again.
                            firstInvalidLogin = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // Holds the credentials that were in use before the prompt, for the
                            // comparison below.
                            QRFrontDoor.CarrierLoginInfo oldlogin = CLI;
                            // Asks for credentials for this carrier and the upper-cased garage
                            // state. For example, a stored state of "oh" is passed as "OH". state
                            // must not be null here.
                            LoginCheck.CheckForCredentials(CarrierName, true, state.ToUpper());
                            // Reloads CLI after the prompt so the comparison below sees whatever
                            // was entered.
                            GetQuotingLogins();

                            bool needtoupdate = false;
                            // The login is retried only when the username or the password actually
                            // differs. Example: the same username with a new password sets
                            // needtoupdate, and FillLogin runs once more. If identical values are
                            // re-entered, the form is left alone and the loop keeps waiting.
                            if (oldlogin.Username != CLI.Username || oldlogin.Password != CLI.Password) needtoupdate = true;
                            if (needtoupdate) FillLogin();
                        }
                    }

                }
            }


            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // Every path returns an empty string. The loop above has ended because the submit
            // button is gone or a global flag was set, and both cases are treated as the next page
            // loading.
            return "";
        }


        /// <summary>
        /// Log in method for new site
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName,false);
            // A "NoPage" result stops the method at once, so neither the password nor the submit
            // is tried on a page that is no longer there.
            if (browser.TextBoxByIdSetValue("WhateverIdWeNeedForUsername", CLI.Username, LogFileName, "Highlight", "NoRegEx") == "NoPage")
            {
                return;
            }

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName,false);
            // Same stop rule as the username. The only difference is the extra "Password"
            // argument, which is passed for this field alone.
            if (browser.TextBoxByIdSetValue("WhateverIdWeNeedForPassword", CLI.Password, LogFileName, "Highlight", "NoRegEx", "Password") == "NoPage")
            {
                return;
            }

            // One tick passes between typing the credentials and clicking submit.
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            // The click is the last step, so the method ends after it whatever the result.
            if (browser.ButtonByIdClick("WhateverIdWeNeedforSubmit", LogFileName, "Highlight", "NoRegEx") == "NoPage")
            {
  
            }
        }


        /// <summary>
        /// Template page
        /// </summary>
        /// <returns></returns>
        private string TemplateMethod()
        {

            infoBox.Update(browser.SafehWnd(), "Template Page", LogFileName, false);
            // TemplateVisited makes the question dialog appear only on the first visit to this
            // page. The next-button handling below runs on every visit.
            if (!TemplateVisited)
            {
                TemplateVisited = true;

                // Only interactive runs show the dialog. In hands-free runs the page goes straight
                // to the next button.
                if (!handsFree)
                {
                    // Runs before the dialog is built, because the dialog is placed at xCoordinate
                    // and yCoordinate.
                    SetCoordinates();
                    // The dialog is created new on each first visit and stored in CB, so it
                    // replaces any earlier instance held in that field.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Ask Question";
                    CB.cboComboBox.DataSource = new List<string> { "Fill with options using browswer automation or List" };
                    CB.lblEntry.Text = "Label for answer";
                    CB.cboComboBox.SelectedItem = "Default answer";
                    CB.TopMost = true;
                    // ShowDialog blocks until the user closes the dialog, so the combo text read
                    // on the next line is the final answer.
                    CB.ShowDialog();
                    string CB_Return = CB.cboComboBox.Text;
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                    }
                }
            }


            // Hands-free mode clicks next itself. A "NoPage" result means the window is gone, and
            // it is reported as "Closed Unexpectedly". Interactive mode only tells the user to
            // check the entries and click next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                if (browser.ButtonByIdClick("buttonIdGoesHere", LogFileName, "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

    
            // Waits for the page to move on. The loop polls until the button is gone or a global
            // flag is set. This check looks the button up by name, while LoginPage and FillLogin
            // look up the same string as an id.
            while (browser.ButtonByNameExists("WhateverIdWeNeedforSubmit", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            // Shown once the wait ends, for any of the three reasons in the loop condition.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }


        /// <summary>
        /// Premium page
        /// </summary>
        /// <returns></returns>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            // Premium is passed through CF.GetNumbersAndDecimalOnly before it is compared, so the
            // checks below and the value saved all use that filtered form.
            string Premium = "";
            Premium = CF.GetNumbersAndDecimalOnly(Premium);
            // The term is fixed at "6" and written to every quote this page saves.
            const string term = "6";
            // A quote is saved only when the figure is neither "0" nor equal to wo, the last
            // premium saved. Example: if wo holds "512.00" and the page shows 512.00 again,
            // nothing is saved a second time.
            if (Premium != "0" && Premium != wo)
            {
                //SaveOut Premium
                wo = Premium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                // Fill in Policy Id if applicable based on carrier
                AQ.PolicyId = "";
                AQ.Term = term;
                AQ.PremiumText = wo;

                // Hands-free mode saves the quote, clicks Logoff with the "NoWait" option, closes
                // a dialog titled "Message from webpage" if one is present, waits one tick, and
                // closes the window if it is still open.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("Logoff", LogFileName, "HighLight", "NoRegEx", "NoWait");
                    // The dialog is looked for once, right after Logoff. A dialog that appears
                    // later is not handled here.
                    if (CF.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close(); //Close Browser session for HandsFree
                }
                else
                {
                    // Interactive mode shows the instruction before CreateQuote, then asks the
                    // user to log out and close the site after it.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // Holds the method until a global flag is set or a different non-zero figure is read.
            // In that case the loop breaks and the method returns, which lets a changed premium be
            // handled on a later call.
            while (!QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string checkValue = "";
                // Filtered the same way as Premium, so the comparison with wo uses the same form
                // of the number.
                checkValue = CF.GetNumbersAndDecimalOnly(checkValue);
                // Both conditions must hold to leave early. A reading equal to the saved figure,
                // or "0", keeps the loop waiting.
                if (checkValue != wo && checkValue != "0")
                {
                    break;
                }
            }

            return "";
        }

        //******** ENDREGION: Page Automation Methods ********

        //******** REGION: Helpers ********
        /// <summary>
        /// Get Current Carrier
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private string GetCurrentCarrier(string p)
        {
            // Switches on autoPolicy.CurrentCarrier. Every listed carrier name, the empty name and
            // any unlisted name return an empty string.
            switch (autoPolicy.CurrentCarrier)
            {
                // Matching is exact and case-sensitive. A name with different case or spacing,
                // such as "state farm", falls through to default.
                case "Other Standard": return "";
                case "Other Non-Standard": return "";
                // The empty name has its own case, separate from default, although both currently
                // return the same value.
                case "": return "";
                case "21st Century": return "";
                case "A.Central": return "";
                case "AAA": return "";
                case "AARP": return "";
                case "Acadia": return "";
                case "Ace": return "";
                case "Acuity": return "";
                case "Adirondack Ins Exchange": return "";
                case "AIC": return "";
                case "Aegis": return "";
                case "AIG": return "";
                case "Alfa Alliance": return "";
                case "Allied": return "";
                case "Allstate": return "";
                case "America First": return "";
                case "American Commerce": return "";
                case "American Family": return "";
                case "Amica": return "";
                case "ASI Lloyds": return "";
                case "Austin Mutual": return "";
                case "Autoone": return "";
                case "Auto-Owners": return "";
                case "Badger Mutual": return "";
                case "Balboa": return "";
                case "Bankers": return "";
                case "Beacon National": return "";
                case "Brethern Mutual": return "";
                case "Bristol West": return "";
                case "Capital Insurance Group": return "";
                case "Celina": return "";
                case "Central Mutual of OH": return "";
                case "Chubb": return "";
                case "Cincinnati": return "";
                case "CNA": return "";
                case "Colonial Penn": return "";
                case "Colorado Casualty": return "";
                case "Columbia": return "";
                case "Commerce West": return "";
                case "Constitutional Casualty": return "";
                case "Cornerstone": return "";
                case "Countrywide": return "";
                case "CSE": return "";
                case "Cumberland": return "";
                case "Dairyland": return "";
                case "Deerbrook": return "";
                case "Direct": return "";
                case "Donegal": return "";
                case "Drive": return "";
                case "Electric": return "";
                case "EMC": return "";
                case "Encompass": return "";
                case "Erie": return "";
                case "Esurance": return "";
                case "Explorer": return "";
                case "Farm Bureau": return "";
                case "Farmers": return "";
                case "Fidelity": return "";
                case "Firemans Fund": return "";
                case "First American": return "";
                case "Foremost": return "";
                case "Geico": return "";
                case "General Casualty": return "";
                case "Germantown Mutual": return "";
                case "GMAC": return "";
                case "Grange": return "";
                case "Great American": return "";
                case "Grinnell": return "";
                case "Guide One": return "";
                case "Hanover": return "";
                case "Harbor": return "";
                case "Harleysville": return "";
                case "Hartford OMNI": return "";
                case "Hartford": return "";
                case "Hastings Mutual": return "";
                case "Hawkeye Security": return "";
                case "HDI": return "";
                case "Horace Mann": return "";
                case "Houston General": return "";
                case "IFA": return "";
                case "Imperial Casualty": return "";
                case "Indiana Farmers": return "";
                case "Indiana": return "";
                case "Infinity": return "";
                case "Insurequest": return "";
                case "Integon": return "";
                case "Integrity": return "";
                case "Kemper": return "";
                case "Liberty Mutual": return "";
                case "Liberty Northwest": return "";
                case "Main Street America": return "";
                case "Mapfre": return "";
                case "Mendota": return "";
                case "Merchants Group": return "";
                case "Mercury": return "";
                case "MetLife": return "";
                case "Metropolitan": return "";
                case "Mid-Continent": return "";
                case "Midwestern Indemnity": return "";
                case "Montgomery": return "";
                case "Mt. Washington": return "";
                case "MSA": return "";
                case "Mutual Benefit": return "";
                case "Nationwide": return "";
                case "New York Central Mutual": return "";
                case "NJ Manufacturers": return "";
                case "NJ Skylands": return "";
                case "Northstar": return "";
                case "Occidental": return "";
                case "Ohio Casualty": return "";
                case "Omaha P/C": return "";
                case "One Beacon": return "";
                case "Oregon Mutual": return "";
                case "Palisades": return "";
                case "Peerless/Montgomery": return "";
                case "Pekin": return "";
                case "Pemco": return "";
                case "Penn National": return "";
                case "Plymouth Rock": return "";
                case "Preferred Mutual": return "";
                case "Proformance": return "";
                case "Progressive": return "";
                case "Prudential": return "";
                case "Republic": return "";
                case "Rockford Mutual": return "";
                case "Royal and Sun Alliance": return "";
                case "Safeco": return "";
                case "SECURA": return "";
                case "Selective": return "";
                case "Southern County": return "";
                case "Southern Mutual": return "";
                case "Southern Trust": return "";
                case "St. Paul/Travelers": return "";
                case "Standard Mutual": return "";
                case "Star Casualty": return "";
                case "State Auto": return "";
                case "State Farm": return "";
                case "Travelers": return "";
                case "TWFG": return "";
                case "Unigard": return "";
                case "United Fire and Casualty": return "";
                case "Unitrin": return "";
                case "Universal": return "";
                case "USAA": return "";
                case "Utica National": return "";
                case "Victoria": return "";
                case "West Bend": return "";
                case "Western National": return "";
                case "Western Reserve Group": return "";
                case "Westfield": return "";
                case "White Mountains": return "";
                case "Wilson Mutual": return "";
                case "Windsor": return "";
                case "Zurich": return "";
                // C# does not allow duplicate case labels, so each carrier name can appear only
                // once in this switch.
                default: return "";
            }
        }

        /// <summary>
        /// Retrieve Industry for carriers that require
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetIndustry(string Submitted)
        {
            // Maps an industry group to the site's value. Every listed group and any other input
            // return an empty string. A null argument matches no case and goes to default without
            // throwing.
            switch (Submitted)
            {
                // The non-working statuses are listed in the same table as the industries, so they
                // take the same path as a real industry.
                case "Homemaker/House person": return "";
                case "Retired": return "";
                case "Disabled": return "";
                case "Unemployed": return "";
                case "Agriculture/Forestry/Fishing": return "";
                case "Art/Design/Media": return "";
                case "Banking/Finance/Real Estate": return "";
                case "Business/Sales/Office": return "";
                case "Construction/Energy Trades": return "";
                case "Education/Library": return "";
                case "Engineer/Architect/Science/Math": return "";
                case "Government/Military": return "";
                case "Information Technology": return "";
                case "Insurance": return "";
                case "Legal/Law Enforcement/Security": return "";
                case "Maintenance/Repair/Housekeeping": return "";
                case "Manufacturing/Production": return "";
                case "Medical/Social Services/Religion": return "";
                case "Personal Care/Service": return "";
                case "Restaurant/Hotel Services": return "";
                case "Sports/Recreation": return "";
                // Student is a single entry here, while GetOccupationTitle lists separate student
                // levels.
                case "Student": return "";
                case "Travel/Transportation/Warehousing": return "";
                // "Other" has its own case even though it returns the same value as default.
                case "Other": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Used by carriers with Drop Down for Occupation
        /// </summary>
        /// <param name="occupation"></param>
        /// <returns></returns>
        private static string GetOccupationTitle(string occupation)
        {
            // Static, so it reads no instance state. Every title, the statuses at the top and
            // default all return an empty string.
            switch (occupation)
            {
                // These four statuses have the same wording as the first four cases of
                // GetIndustry, so the same input string can be passed to both helpers.
                case "Homemaker/House person": return "";
                case "Retired": return "";
                case "Disabled": return "";
                case "Unemployed": return "";
                // The student levels are separate exact strings. "Graduate Student" does not match
                // "Graduate Teaching Assistant" further down.
                case "High school": return "";
                case "Undergraduate": return "";
                case "Graduate Student": return "";
                case "Other": return "";
                // From here the titles run in the same group order as GetIndustry's groups,
                // starting with agriculture, forestry and fishing.
                case "Agriculture Inspector/Grader": return "";
                case "Arborist": return "";
                case "Clerk": return "";
                case "Equipment Operator": return "";
                case "Farm/Ranch Owner": return "";
                case "Farm/Ranch Worker": return "";
                case "Fisherman": return "";
                case "Florist": return "";
                case "Laborer/Worker": return "";
                case "Landscaper/Nursery Worker": return "";
                // "Landscaper" and "Landscaper/Nursery Worker" are distinct case labels. C#
                // rejects duplicate labels, so similar titles must stay distinct strings.
                case "Landscaper": return "";
                case "Logger": return "";
                case "Mill worker": return "";
                case "Ranger": return "";
                case "Supervisor": return "";
                case "Timber Grader/Scale": return "";
                // Art, design and media titles. Administrative Assistant and
                // Receptionist/Secretary sit in this group.
                case "Actor": return "";
                case "Administrative Assistant": return "";
                case "Announcer/Broadcaster": return "";
                case "Artist/Animator": return "";
                case "Author/Writer": return "";
                case "Choreography/Dancer": return "";
                case "Composer/Director": return "";
                case "Curator": return "";
                case "Designer": return "";
                case "Editor": return "";
                case "Journalist/Reporter": return "";
                case "Musician/Singer": return "";
                case "Printer": return "";
                case "Producer": return "";
                case "Production Crew": return "";
                case "Projectionist": return "";
                case "Receptionist/Secretary": return "";
                case "Ticket Sales/Usher": return "";
                // Banking, finance and real-estate titles.
                case "Accountant/Auditor": return "";
                case "Analyst/Broker": return "";
                case "Bookkeeper": return "";
                case "Branch Manager": return "";
                case "Collections": return "";
                case "Consultant": return "";
                case "Controller": return "";
                case "CSR/Teller": return "";
                case "Director/Administrator": return "";
                case "Executive": return "";
                case "Financial Advisor": return "";
                case "Investment Banker": return "";
                case "Investor": return "";
                case "Loan/Escrow Processor": return "";
                case "Manager-Credit/Loan": return "";
                case "Manager-Portfolio/Production": return "";
                case "Manager-Property": return "";
                case "Realtor": return "";
                case "Sales Agent/Representative": return "";
                case "Trader, Financial Instruments": return "";
                case "Underwriter": return "";
                // Business, sales and office titles. The several "Manager - ..." and "Sales-..."
                // entries each need their exact punctuation, such as "Manager - District" with
                // spaces and "Sales-Retail/Wholesale" without.
                case "Account Executive": return "";
                case "Buyer": return "";
                case "Clerk-Office": return "";
                case "Customer Service Representative": return "";
                case "H.R. Representative": return "";
                case "Manager - Department/Store": return "";
                case "Manager - District": return "";
                case "Manager - Finance": return "";
                case "Manager - General Operations": return "";
                case "Manager - H.R./Public Relations": return "";
                case "Manager - Marketing/Sales": return "";
                case "Manager/Supervisor - Office": return "";
                case "Marketing Researcher": return "";
                case "Messenger/Courier": return "";
                case "Sales-Counter/Rental": return "";
                case "Sales-Home Based": return "";
                case "Sales-Manufacture Rep": return "";
                case "Sales-Retail/Wholesale": return "";
                case "Sales-Route/Vendor": return "";
                // Construction and energy-trade titles.
                case "Boiler Operator/Maker": return "";
                case "Bricklayer/Mason": return "";
                case "Carpenter": return "";
                case "Carpet Installer": return "";
                case "Concrete Worker": return "";
                case "Construction - Project Manager": return "";
                case "Contractor": return "";
                case "Crane Operator": return "";
                case "Electrician/Linesman": return "";
                case "Elevator Technician/Installer": return "";
                case "Floor Layer/Finisher": return "";
                case "Foreman/Supervisor": return "";
                case "Handyman": return "";
                case "Heat/Air Technician": return "";
                case "Inspector": return "";
                case "Metalworker": return "";
                case "Miner": return "";
                case "Oil/Gas Driller/Rig Operator": return "";
                case "Painter": return "";
                case "Plaster/Drywall/Stucco": return "";
                case "Plumber": return "";
                case "Roofer": return "";
                // Education titles. "Professor, College" and "Teacher, College" include a comma
                // and must be matched with it.
                case "Audio-Visual Tech.": return "";
                case "Child/Daycare Worker": return "";
                case "Counselor": return "";
                case "Graduate Teaching Assistant": return "";
                case "Instructor-Vocation": return "";
                case "Librarian/Curator": return "";
                case "Professor, College": return "";
                case "Superintendent": return "";
                case "Teacher, College": return "";
                case "Teacher, K-12": return "";
                case "Teaching Assistant/Aide": return "";
                case "Tutor": return "";
                // Engineering, architecture, science and math titles. The generic "Engineer" entry
                // is separate from the "Engineer-Hardware" family further down.
                case "Actuary": return "";
                case "Analyst": return "";
                case "Architect": return "";
                case "Clinical Data Coordinator": return "";
                case "Drafter": return "";
                case "Engineer": return "";
                case "Manager-Project": return "";
                case "Manager-R&D": return "";
                case "Mathematician": return "";
                case "Research Program Director": return "";
                case "Researcher": return "";
                case "Scientist": return "";
                case "Sociologist": return "";
                case "Surveyor/Mapmaker": return "";
                case "Technician": return "";
                // Government and military titles. The military grades carry their bracketed ranges
                // as part of the string, for example "NCO (E5-9)".
                case "Attorney": return "";
                case "Chief Executive": return "";
                case "Commissioner": return "";
                case "Council member": return "";
                case "Enlisted Military Personnel (E1-4)": return "";
                case "Legislator": return "";
                case "Mayor/City Manager": return "";
                case "Meter Reader": return "";
                case "Officer-Commissioned": return "";
                case "NCO (E5-9)": return "";
                case "Officer-Warrant": return "";
                case "Park Ranger": return "";
                case "Planner": return "";
                case "Postmaster": return "";
                case "Regulator": return "";
                case "US Postal Worker": return "";
                // Information technology titles.
                case "Engineer-Hardware": return "";
                case "Engineer-Software": return "";
                case "Engineer-Systems": return "";
                case "Manager-Systems": return "";
                case "Network Administrator": return "";
                case "Programmer": return "";
                case "Project Coordinator": return "";
                case "Support Technician": return "";
                case "Systems Security": return "";
                case "Technical Writer": return "";
                case "Web Developer": return "";
                // Insurance titles.
                case "Actuarial Clerk": return "";
                case "Agent/Broker": return "";
                case "Claims Adjuster": return "";
                case "Product Manager": return "";
                case "Sales Representative": return "";
                // Legal, law-enforcement and security titles.
                case "Airport Security Officer": return "";
                case "Animal Control Officer": return "";
                case "Bailiff": return "";
                case "Corrections Officer": return "";
                case "Court Clerk/Reporter": return "";
                case "Deputy Sheriff": return "";
                case "Dispatcher": return "";
                case "Examiner": return "";
                case "Federal Agent/Marshall": return "";
                case "Fire Chief": return "";
                case "Fire Fighter/Supervisor": return "";
                case "Gaming Officer/Investigator": return "";
                case "Highway Patrol Officer": return "";
                case "Judge/Hearing Officer": return "";
                case "Legal Assistant/Secretary": return "";
                case "Paralegal/Law Clerk": return "";
                case "Police Chief": return "";
                case "Police Detective/Investigator": return "";
                case "Police Officer/Supervisor": return "";
                case "Private Investigator/Detective": return "";
                case "Process Server": return "";
                case "Security Guard": return "";
                case "Sheriff": return "";
                // Maintenance and repair titles. "Electrician" here is a different string from
                // "Electrician/Linesman" in the construction group.
                case "Building Maintenance Engineer": return "";
                case "Custodian/Janitor": return "";
                case "Electrician": return "";
                case "Field Service Technician": return "";
                case "Heat/Air Conditioner Repairman": return "";
                case "Housekeeper/Maid": return "";
                case "Landscape/Grounds Maintenance": return "";
                case "Maintenance Mechanic": return "";
                case "Mechanic": return "";
                // Manufacturing and production titles.
                case "Factory Worker": return "";
                case "Furniture Finisher": return "";
                case "Jeweler": return "";
                case "Machine Operator": return "";
                case "Packer": return "";
                case "Plant Manager": return "";
                case "Printer/Bookbinder": return "";
                case "Quality Control": return "";
                case "Refining Operator": return "";
                case "Shoemaker": return "";
                case "Tailor/Custom Sewer": return "";
                case "Textile Worker": return "";
                case "Upholsterer": return "";
                // Medical, social-service and religious titles.
                case "Assistant - Medic/Dent/Vet": return "";
                case "Clergy": return "";
                case "Client Care Worker": return "";
                case "Dental Hygienist": return "";
                case "Dentist": return "";
                case "Doctor": return "";
                case "Hospice Volunteer": return "";
                case "Mortician": return "";
                case "Nurse - C.N.A.": return "";
                case "Nurse - LPN": return "";
                case "Nurse - RN": return "";
                case "Nurse Practitioner": return "";
                case "Optometrist": return "";
                case "Paramedic/E.M.Technician": return "";
                case "Pharmacist": return "";
                case "Social Worker": return "";
                case "Support Services": return "";
                case "Veterinarian": return "";
                case "Therapist": return "";
                // Personal-care titles. "Housekeeper" is distinct from "Housekeeper/Maid" above.
                case "Caregiver": return "";
                case "Dry Cleaner/Laundry": return "";
                case "Hair Stylist/Barber": return "";
                case "Housekeeper": return "";
                case "Manicurist": return "";
                case "Masseuse": return "";
                case "Nanny": return "";
                case "Pet Services": return "";
                // Restaurant and hotel titles. The bare "Manager" case matches only that exact
                // word, not any of the longer manager titles.
                case "Baker": return "";
                case "Bartender": return "";
                case "Bellhop": return "";
                case "Bus Person": return "";
                case "Caterer": return "";
                case "Chef": return "";
                case "Concessionaire": return "";
                case "Concierge": return "";
                case "Cook/Worker-Fast Food": return "";
                case "Cook - Restaurant/Cafeteria": return "";
                case "Delivery Person": return "";
                case "Desk Clerk": return "";
                case "Dishwasher": return "";
                case "Food Production/Packing": return "";
                case "Host/Maitre d'": return "";
                case "Manager": return "";
                case "Valet": return "";
                case "Waiter/Waitress": return "";
                case "Wine Steward": return "";
                // Sports and recreation titles.
                case "Activity/Recreational Assistant": return "";
                case "Agent": return "";
                case "Athlete": return "";
                case "Camp Counselor/Lead": return "";
                case "Coach": return "";
                case "Director, Program": return "";
                case "Event Manager/Promoter": return "";
                case "Life Guard": return "";
                case "Manager - Fitness Club": return "";
                case "Sales-Ticket/Membership": return "";
                case "Sports Broadcaster/Journalist": return "";
                case "Trainer/Instructor": return "";
                case "Umpire/Referee": return "";
                // Travel, transportation and warehousing titles, the last group before default.
                case "Air Traffic Control": return "";
                case "Airport Operations Crew": return "";
                case "Bellhop/Porter": return "";
                case "Crane Loader/Operator": return "";
                case "Driver - Bus/Streetcar": return "";
                case "Driver-Taxi/Limo": return "";
                case "Driver-Truck/Delivery": return "";
                case "Flight Attendant": return "";
                case "Forklift Operator": return "";
                case "Laborer": return "";
                case "Longshoreman": return "";
                case "Mate/Sailor": return "";
                case "Manager - Warehouse/District": return "";
                case "Parking Lot Attend": return "";
                case "Pilot/Captain/Engineer": return "";
                case "Railroad Worker": return "";
                case "Shipping/Receiving Clerk": return "";
                case "Subway/Light Rail Operator": return "";
                case "Ticket Agent": return "";
                case "Transportation Specialist": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Driver Relationship
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetDriverRelationship(string Submitted)
        {
            // Each relation, including "Insured", returns an empty string, as does any unlisted or
            // null value.
            switch (Submitted)
            {
                case "Insured": return "";
                case "Spouse": return "";
                case "Child": return "";
                case "Parent": return "";
                case "Relative": return "";
                case "Domestic Partner": return "";
                case "Employee": return "";
                case "Other": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Driver Violation
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetDriverViolation(string Submitted)
        {
            // Each violation wording is a separate exact string. An unlisted wording or a case
            // difference goes to default.
            switch (Submitted)
            {
                case "Accident - At Fault": return "";
                case "Accident - Not At Fault": return "";
                case "Careless/Reckless driving": return "";
                case "Carpool violation": return "";
                // The comprehensive-claim cases put "<" and ">" around $1000 inside the label, so
                // matching depends on those characters and the dollar sign.
                case "Comprehensive Claim < $1000": return "";
                case "Comprehensive Claim > $1000": return "";
                case "Drag Racing": return "";
                case "Driving Under The Influence": return "";
                case "Driving With A Suspended/Revoked License": return "";
                case "Failure To Report Accident": return "";
                case "Failure to stop for a school bus": return "";
                case "Failure to Yield": return "";
                case "Failure to Obey Traffic Device": return "";
                case "Felony Involving a Motor Vehicle": return "";
                case "Following Too Closely": return "";
                case "Improper child restraint": return "";
                case "Improper Passing": return "";
                case "Improper Turn": return "";
                case "Leave Scene of Accident": return "";
                case "Open Container": return "";
                case "Other Major Violations": return "";
                case "Other Minor Violation": return "";
                case "Seat belt violation": return "";
                // Speeding bands are matched by their whole label, spaces included. "Speeding
                // 11-15 Over Limit" without spaces would not match.
                case "Speeding 1 - 5 Over Limit": return "";
                case "Speeding 6 - 10 Over Limit": return "";
                case "Speeding 11 - 15 Over Limit": return "";
                case "Speeding 16 - 20 Over Limit": return "";
                case "Speeding 21+ Over Limit": return "";
                case "Unsafe vehicle/equipment": return "";
                case "Vehicular Manslaughter": return "";
                case "Wrong way/wrong lane": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get License Status
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetLicenseStatus(string Submitted)
        {
            // Seven license statuses are listed. Every one of them, and default, returns an empty
            // string.
            switch (Submitted)
            {
                case "Valid": return "";
                case "Permit": return "";
                case "Expired": return "";
                case "Suspended": return "";
                case "Cancelled": return "";
                case "Not Licensed": return "";
                case "Permanently Revoked": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Ownership Status
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetOwnershipStatus(string Submitted)
        {
            // Three ownership statuses are listed, and an unlisted or null value goes to default.
            switch (Submitted)
            {
                case "Owned": return "";
                case "Leased": return "";
                case "Lien": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Length of Ownership
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetLengthOfOwnership(string Submitted)
        {
            // The bands are matched as whole labels, not parsed as numbers. "6 months to 1 year"
            // and "1 to 2 years" both mention one year, but each is a distinct string.
            switch (Submitted)
            {
                case "Less than 6 months": return "";
                case "6 months to 1 year": return "";
                case "1 to 2 years": return "";
                case "2 to 5 years": return "";
                case "5 or more years": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Currently Insured
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetCurrentlyInsured(string Submitted)
        {
            // The lapse bands are distinguished only by their full text, so the number of days is
            // never read from the string.
            switch (Submitted)
            {
                case "Continuous Insurance - 6+ months": return "";
                case "Lapse within last 30 days - 7 days or less": return "";
                case "Lapse within last 30 days - 8 to 14 days": return "";
                case "Lapse within last 30 days - 15 to 30 days": return "";
                case "More than 30 days lapse in last 6 months": return "";
                case "No Prior Insurance": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Bodily Injury
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetBodilyInjury(string Submitted)
        {
            // Texas has its own list, which starts at 30/60 and adds 500/500. The other list
            // starts at 10/20 and has no 500/500. Example: "25/50" with state "TX" is not in the
            // Texas list and falls to that list's default.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    // An empty request has its own case in both lists.
                    case "": return "";
                    case "No Coverage": return "";
                    case "30/60": return "";
                    case "50/100": return "";
                    case "100/300": return "";
                    case "250/500": return "";
                    case "500/500": return "";
                    case "50 CSL": return "";
                    case "100 CSL": return "";
                    case "300 CSL": return "";
                    case "500 CSL": return "";
                    default: return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "": return "";
                    case "No Coverage": return "";
                    case "10/20": return "";
                    case "15/30": return "";
                    case "25/50": return "";
                    case "50/100": return "";
                    case "100/300": return "";
                    case "250/500": return "";
                    case "50 CSL": return "";
                    case "100 CSL": return "";
                    case "300 CSL": return "";
                    case "500 CSL": return "";
                    // Outside Texas, an unlisted value is returned unchanged, unlike every other
                    // default in these helpers. For example, "20/40" comes back as "20/40", and a
                    // null argument comes back as null.
                    default: return Submitted;
                }
            }
        }

        /// <summary>
        /// Get Uninsured Motorist
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetUninsuredMotorist(string Submitted, bool Stacked)
        {
            // Stacked chooses the table. A stacked request returns from inside the first switch,
            // so the second switch is reached only when Stacked is false.
            if (Stacked)
            {
                switch (Submitted)
                {
                    case "No Coverage": return "";
                    case "10/20": return "";
                    case "15/30": return "";
                    case "25/50": return "";
                    case "30/60": return "";
                    case "50/100": return "";
                    case "100/300": return "";
                    case "250/500": return "";
                    // 500/500 is the only entry the stacked list has that the unstacked list
                    // lacks. Unstacked, "500/500" falls to default.
                    case "500/500": return "";
                    case "50 CSL": return "";
                    case "100 CSL": return "";
                    case "300 CSL": return "";
                    case "500 CSL": return "";
                    default: return "";
                }
            }

            switch (Submitted)
            {
                case "No Coverage": return "";
                case "10/20": return "";
                case "15/30": return "";
                case "25/50": return "";
                case "30/60": return "";
                case "50/100": return "";
                case "100/300": return "";
                case "250/500": return "";
                case "50 CSL": return "";
                case "100 CSL": return "";
                case "300 CSL": return "";
                case "500 CSL": return "";
                default: return "";
            }
        }


        /// <summary>
        /// Amounts are whole-dollar strings with no separators or currency sign. "7,500" or "$7500"
        /// would fall through to default.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamage(string Submitted)
        {
            switch (Submitted)
            {
                case "7500": return "";
                case "10000": return "";
                case "15000": return "";
                case "20000": return "";
                case "25000": return "";
                case "50000": return "";
                case "100000": return "";
                case "200000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get PropertyDamage
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetPropertyDamage(string Submitted)
        {
            // "State Minimum" is a named option listed alongside the plain dollar amounts. Any
            // other wording of it goes to default.
            switch (Submitted)
            {
                case "State Minimum": return "";
                case "10000": return "";
                case "15000": return "";
                case "25000": return "";
                case "50000": return "";
                case "100000": return "";
                case "250000": return "";
                case "500000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get PIPCoverage
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private static string GetPIPCoverage(string Submitted)
        {
            // Static, like GetOccupationTitle and GetPIPAddlCoverage, so it reads no instance
            // state such as state.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "2500": return "";
                case "5000": return "";
                case "10000": return "";
                case "25000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get PIPAddlCoverage
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private static string GetPIPAddlCoverage(string Submitted)
        {
            // This list starts at 10000 and has no "No Coverage" entry. A request for no
            // additional coverage therefore takes the default path.
            switch (Submitted)
            {
                case "10000": return "";
                case "20000": return "";
                case "30000": return "";
                case "40000": return "";
                case "50000": return "";
                case "75000": return "";
                case "100000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get PIPDeductible
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetPIPDeductible(string Submitted)
        {
            // The "+ Rel" entries are separate strings from the plain amounts, so "250 + Rel"
            // never matches "250". "0" and "No Coverage" are also separate entries.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "0": return "";
                case "250": return "";
                case "500": return "";
                case "1000": return "";
                case "250 + Rel": return "";
                case "500 + Rel": return "";
                case "1000 + Rel": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Vehicle Use
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetVehicleUse(string Submitted)
        {
            // Five vehicle uses are listed, each matched by exact wording, including the capital
            // letters in "To Work" and "To School".
            switch (Submitted)
            {
                case "Business": return "";
                case "Farming": return "";
                case "Pleasure": return "";
                case "To Work": return "";
                case "To School": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Comprehensive
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        public string GetComprehensive(string Submitted)
        {
            // Public, unlike most of these helpers, so it can be called from outside the class. It
            // also reads no instance state.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "0": return "";
                case "50": return "";
                case "100": return "";
                case "200": return "";
                case "250": return "";
                case "500": return "";
                case "1000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Collision
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetCollision(string Submitted)
        {
            // Has the same amounts as GetComprehensive plus 2500 and 5000, so those two values are
            // recognised only for collision.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "0": return "";
                case "50": return "";
                case "100": return "";
                case "200": return "";
                case "250": return "";
                case "500": return "";
                case "1000": return "";
                case "2500": return "";
                case "5000":  return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Rental
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetRental(string Submitted)
        {
            // Each option is two amounts joined by a slash, for example "30/900", and the whole
            // string must match.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "20/600": return "";
                case "30/900": return "";
                case "40/1200": return "";
                case "50/1500": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Towing
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        public static string GetTowing(string Submitted)
        {
            // Public and static, so it can be called without an instance of this class.
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "25": return "";
                case "50": return "";
                case "75": return "";
                case "100": return "";
                case "200": return "";
                case "Unlimited": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Prior Liability
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetPriorLiability(string Submitted)
        {
            // Uses the same Texas split as GetBodilyInjury and adds "None Needed" to both lists.
            // Here the non-Texas default returns an empty string, not the input.
            if (state == "TX")
            {
                switch (Submitted)
                {
                    case "None Needed": return "";
                    case "No Coverage": return "";
                    case "30/60": return "";
                    case "50/100": return "";
                    case "100/300": return "";
                    case "250/500": return "";
                    case "500/500": return "";
                    case "50 CSL": return "";
                    case "100 CSL": return "";
                    case "300 CSL": return "";
                    case "500 CSL": return "";
                    default: return "";
                }
            }

            // Reached only when state is not "TX", because the Texas switch returns from every
            // case, including its default.
            switch (Submitted)
            {
                case "None Needed": return "";
                case "No Coverage": return "";
                case "10/20": return "";
                case "15/30": return "";
                case "25/50": return "";
                case "50/100": return "";
                case "100/300": return "";
                case "250/500": return "";
                case "50 CSL": return "";
                case "100 CSL": return "";
                case "300 CSL": return "";
                case "500 CSL": return "";
                default: return "";
            }
        }


        /// <summary>
        /// Get Medical Payment
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetMedicalPayment(string Submitted)
        {
            // This helper uses "None" where the coverage helpers use "No Coverage", so a "No
            // Coverage" argument falls to default here.
            switch (Submitted)
            {
                case "None": return "";
                case "500": return "";
                case "1000": return "";
                case "2000": return "";
                case "2500": return "";
                case "5000": return "";
                case "10000": return "";
                case "15000": return "";
                case "25000": return "";
                case "50000": return "";
                case "100000": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Residence Type
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        private string GetResidenceType(string Submitted)
        {
            // "Home (owned)" and "Condo (owned)" include the bracketed word in the label, so
            // "Home" alone does not match.
            switch (Submitted)
            {
                case "Home (owned)": return "";
                case "Condo (owned)": return "";
                case "Apartment": return "";
                case "Rental Home/Condo": return "";
                case "Mobile Home": return "";
                case "Live With Parents": return "";
                case "Other": return "";
                default: return "";
            }
        }

        /// <summary>
        /// Get Martial Status
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        public string GetMaritalStatus(string Submitted)
        {
            // Public. "Domestic Partner" appears here and in GetDriverRelationship as separate
            // tables, so the same input string can be passed to either one.
            switch (Submitted)
            {
                case "Single": return "";
                case "Married": return "";
                case "Widowed": return "";
                case "Divorced": return "";
                case "Separated": return "";
                case "Domestic Partner": return "";
                default: return "";
            }
        }

        /// <summary>
        /// GetAntiTheft
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        public string GetAntiTheft(string Submitted)
        {
            // Public. The "VIN# Etching" label includes the "#" character, and "Alarm Only" is
            // listed separately from the active and passive options.
            switch (Submitted)
            {
                case "None": return "";
                case "Vehicle Recovery System": return "";
                case "Active": return "";
                case "Alarm Only": return "";
                case "Passive": return "";
                case "Both Active and Passive": return "";
                case "VIN# Etching":return "";
                default:return "";
            }
        }

        /// <summary>
        /// GetPassiveRestraint
        /// </summary>
        /// <param name="Submitted"></param>
        /// <returns></returns>
        public string GetPassiveRestraint(string Submitted)
        {
            // Public. The labels use abbreviated wording such as "Drvr" and "Stbelts", and the
            // argument must use the same abbreviations to match.
            switch (Submitted)
            {
                case "None": return "";
                case "Automatic Seatbelts": return "";
                case "Airbag (Drvr Side)": return "";
                case "Auto Stbelts/Drvr Airbag": return "";
                case "Airbag Both Sides": return "";
                case "Auto Stbelts/Airbag Both": return "";

                // Unlisted and null values land here and return an empty string, as in every
                // helper except GetBodilyInjury outside Texas.
                default:
                    return "";
            }
        }

        //******** ENDREGION: Helpers ********
    }
}
