/*
 * Recognizes which page of the carrier's quoting site the browser is showing, runs the matching
 * page handler, and reads the final coverage values back into PQ. ScanForPage is the dispatcher:
 * each call reattaches to the carrier window, checks page markers in a fixed priority order, and
 * returns the handler delegate for the first match, or null when nothing matches or the session
 * has ended. The handlers share the per-run "Visited" flags, so each page's form actions run only
 * once. After that, every handler polls until its page's marker disappears, or until
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is set. GetCurrentCoverages reads amounts and
 * deductibles from the rating page, falling back to stored field values when a control can't be
 * found.
 */
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : CyviRix.Automation.WebSitePropertyCarrier, System.IDisposable
    {
        #region Overrides
        /// <summary>
        /// Sets pageFound and valid as side effects and returns a handler delegate or null. Checks
        /// are ordered and the first match wins, so a page carrying several markers maps to the
        /// earliest one. For example, the agentLogin link is tested before the username box, so a
        /// page with both is treated as Welcome.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Cleared at the start so a scan that returns early without recognizing anything
            // reports no page.
            pageFound = false;

            // When a window is already attached, CheckForMessages runs before anything else. A
            // false result ends the scan with null and pageFound false.
            if (browser.Exists)
            {
                valid = CheckForMessages();
                if (!valid)
                {
                    pageFound = false;
                    return null;
                }
            }
            // Reattaches by host name on every scan, waiting up to AttachToPageTimeoutLength, so
            // the checks below run against the carrier's current window.
            browser.AttachToPageByURL("stillwaterinsurance.com", AttachToPageTimeoutLength);
            // Only on the first scan of a run is an already-open window treated as a leftover
            // session. Later scans accept it as the page being quoted.
            if (firstRun && browser.Exists)
            {
                // Hands-free runs never reuse an open session: the site is logged out and closed,
                // and the browser-missing branch below then creates a new one.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName, false);
                    LogoutAndCloseSite();
                    valid = true;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Do you want to use open session?", LogFileName, true);
                    // Answering No closes the existing session so a new one is created. Answering
                    // Yes leaves the open page in place, and the rest of this scan classifies it
                    // so it can be filled.
                    if (System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)", CarrierName + " Already Open", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing Stillwater", LogFileName, false);
                        LogoutAndCloseSite();
                        valid = true;
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                    }
                }
            }
            // At this point a missing browser means one of two things: the first scan must create
            // the site, or a later scan has found the window gone.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    // firstRun is cleared before CreateSite is returned, so a later scan that
                    // finds no browser logs and returns null instead of opening the site again.
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    // A missing window after the first run ends detection with null. valid is
                    // refreshed from CheckForMessages so the caller can see why.
                    Logging.writeLog("null, not first run.", LogFileName);
                    valid = CheckForMessages();
                    if (!valid)
                        pageFound = false;
                    return null;
                }

            }
            else
            {
                // siteMaxed makes maximizing happen once per run. Any exception from Maximize or
                // BringToFront is ignored so detection continues.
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
                // A page-load wait that throws or times out is ignored, and detection proceeds
                // with whatever is loaded.
                try { browser.WaitForComplete(10); } catch { }
                pageFound = true;
                firstRun = false;
                // The browser's own DNS failure page is recognized by its URL, before any element
                // lookups that would fail on it.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;
                else if (browser.LinkByIdExists("agentLogin"))
                    return Welcome;
                else if (browser.TextBoxByNameExists("username"))
                {
                    // A text box named "username" marks the primary two-step login form handled by
                    // LoginPage and FillLogin.
                    return LoginPage;
                }
                else
                {
                    // In hands-free mode, reaching an unrecognized page before either login
                    // handler has run means a session was already signed in. It is logged out and
                    // sent back to agent login so quoting starts from this run's own credentials.
                    if (!LoginVisited && !AltLoginVisited && handsFree)
                    {
                        // The Log Out link is inside the frame named "main", so that frame is
                        // attached before clicking.
                        browser.FrameAttachByName("main");
                        browser.LinkByTextClick("Log Out");
                        // Short pauses let the logout and the agent-login click take effect before
                        // the next lookup.
                        CF.WaitUsingTicks(2);
                        browser.LinkByIdClick("btn-agent-login", "Highlight", "NoRegEx");
                        CF.WaitUsingTicks(2);
                        // Logging out changes the page, so the carrier window is reattached before
                        // checking for login controls.
                        browser.AttachToPageByURL("stillwaterinsurance.com", AttachToPageTimeoutLength);
                        // If neither the username box nor the agent-login button is present, the
                        // current session can't be replaced. A zero quote records why, the browser
                        // is closed, and the scan returns null.
                        if (!browser.TextBoxByNameExists("username") && !browser.LinkByIdExists("btn-agent-login"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }
                    // These checks run against the top-level document in priority order. The
                    // policyTypeContent div maps to BasicHomeInfo only while BasicInfoVisited is
                    // false; after that page has run, the same div falls through to the later
                    // checks.
                    if (browser.TextBoxByNameExists("j_username"))
                        return LoginAlternate;
                    else if (browser.RadioButtonByNameExists("customerType"))
                        return Dashboard;
                    else if (browser.TextBoxByIdExists("zipCodeNew"))
                        return Zip;
                    else if (browser.DivByIdIsVisible("policyTypeContent") && !BasicInfoVisited)
                        return BasicHomeInfo;
                    else if (browser.LabelByTextExists("What is the marital status of the Named Insured? * ") || browser.LabelByTextExists("Does the residence have a smoke alarm, dead bolt and fire extinguisher? * ") || browser.DivByIdIsVisible("optionalDiscountsContent"))
                        return OptionalDiscounts;
                    else if (browser.SelectListByNameExists("HomeLineBusiness.Coverages[0].Rate") || browser.SelectListByNameExists("HomeLineBusiness.PrimaryCoverages[0].Rate"))
                        return Coverages2;
                    else
                    {
                        // Older pages sit inside the "main" frame. Any exception while attaching
                        // or probing is swallowed, so the scan still reaches the technical-issues
                        // check below.
                        try
                        {
                            // FrameAttachByName reports whether the frame was attached. Inside it,
                            // two different markers (the preliminary-quote cell text and a "Click
                            // Here" link) both lead to Preliminary.
                            if (browser.FrameAttachByName("main"))
                            {
                                if (browser.SelectListByNameExists("quoteHomeState"))
                                    return Home;
                                else if (browser.TextBoxByIdExists("address"))
                                    return Address;
                                else if (browser.SelectListByNameExists("bindDateMM"))
                                    return BasicInfo;
                                else if (browser.TableCellByTextExists("    This is a preliminary quote only. Please click on the next button to continue."))
                                    return Preliminary;
                                else if (browser.LinkByTextExists("Click Here"))
                                    return Preliminary;
                                else if (browser.RadioButtonByNameExists("autoHomeDiscount"))
                                    return HomeDetails;
                                else if (browser.TableCellByTextExists("Dear Homeowner:"))
                                    return FinalRate;
                                else if (browser.SelectListByNameExists("DDA_D_1") || browser.SelectListByNameExists("DDC_D_1"))
                                    return Coverages;
                            }
                        }
                        catch { }
                        // When no page marker matched, the site's technical-issues banner is the
                        // only remaining outcome this method acts on.
                        if (browser.DivByTextExists("We're sorry, there are some technical issues on our website. We are working on it and apologize for the inconvenience!"))
                        {
                            // Hands-free: record a zero quote, set result to "Technical issues",
                            // log out, and return null.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Technical issues on the Stillwater Site.", LogFileName, false);
                                CreateZeroQuote("Technical issues on the Stillwater Site.");
                                result = "Technical issues";
                                LogoutAndCloseSite();
                                return null;
                            }
                            else
                            {
                                // Interactive: record a zero quote, then block until the user
                                // navigates away from the carrier's site or quoting is skipped or
                                // cancelled.
                                infoBox.Update(browser.SafehWnd(), "Risk Ineligible. Close Stillwater to continue with next quote", LogFileName, true);
                                CreateZeroQuote("Technical issues on the Stillwater Site.");
                                // Polls once per tick. Closing the carrier page, or setting either
                                // global flag, ends the wait.
                                while (browser.GETURL().Contains("stillwaterinsurance.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                                return null;
                            }
                        }
                        else
                        {
                            // The page is unrecognized and has no banner. CheckForMessages runs
                            // and null is returned without updating valid or pageFound, which
                            // stays true.
                            CheckForMessages();
                            return null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the quoted coverages into PQ along one of two paths. TX dwelling forms (DP1/DP3)
        /// are read from rating-table cells located by their label text. Every other state and form
        /// reads select lists found by their visible label, falling back to stored values such as
        /// coverageA when a control isn't found.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            switch (ho.State)
            {
                // The when-guard means TX matches this case only for DP1 or DP3; TX homeowner
                // forms go to the default case.
                case "TX" when DP1 || DP3:
                    {
                        // Everything here is inside one try. An exception leaves the PQ fields set
                        // so far, skips the rest of the block, and continues with the statements
                        // after the catch.
                        try
                        {
                            // Reading table cells needs AutomateChrome. With any other browser
                            // type, the PQ coverage fields in this block are left unchanged.
                            AutomateChrome chrome = browser as AutomateChrome;
                            if (chrome != null)
                            {
                                // Each amount is read by finding a td whose text is the label,
                                // taking its next sibling cell, and keeping only its digits.
                                // Alternate labels are tried one after another when the first
                                // label finds nothing.
                                var results = chrome.FindElementsByText("td", "COV A-DWELLING:");
                                if (results.Count == 0)
                                {
                                    results = chrome.FindElementsByText("td", "COV A - FIRE:");
                                }
                                // If neither Coverage A label exists, the stored coverageA value
                                // is used instead of "0".
                                if (results.Count > 0)
                                    PQ.CoverageA = CF.GetNumbersOnly(chrome.NextSibling(results[0], 1).Text.Trim());
                                else
                                    PQ.CoverageA = coverageA;


                                // Other Structures has a single label. When it is missing,
                                // PQ.CoverageB is "0".
                                results = chrome.FindElementsByText("td", "COV B-OTHR STRC:");
                                if (results.Count > 0)
                                    PQ.CoverageB = CF.GetNumbersOnly(chrome.NextSibling(results[0], 1).Text.Trim());
                                else
                                    PQ.CoverageB = "0";

                                results = chrome.FindElementsByText("td", "COV C-PERS PROP:");
                                if (results.Count == 0)
                                {
                                    results = chrome.FindElementsByText("td", "COV C - FIRE:");
                                }
                                if (results.Count > 0)
                                    PQ.CoverageC = CF.GetNumbersOnly(chrome.NextSibling(results[0], 1).Text.Trim());
                                else
                                    PQ.CoverageC = "0";

                                // Loss of use has four label variants, tried in order; the first
                                // that finds a cell is used. If none match, PQ.CoverageD is "0".
                                results = chrome.FindElementsByText("td", "COV D-LOSS USE:");
                                if (results.Count == 0)
                                {
                                    results = chrome.FindElementsByText("td", "FAIR RENTAL VAL:");
                                }
                                if (results.Count == 0)
                                {
                                    results = chrome.FindElementsByText("td", "ADDL LIVING EXP:");
                                }
                                if (results.Count == 0)
                                {
                                    results = chrome.FindElementsByText("td", "Loss of Use");
                                }
                                if (results.Count > 0)
                                    PQ.CoverageD = CF.GetNumbersOnly(chrome.NextSibling(results[0], 1).Text.Trim());
                                else
                                    PQ.CoverageD = "0";
                                // E and F come from the select lists CPL_W_1 and CMP_W_1 only when
                                // those lists exist. Otherwise PQ keeps whatever value it already
                                // held.
                                if (browser.SelectListByNameExists("CPL_W_1"))
                                {
                                    PQ.CoverageE = browser.SelectListByNameGetSelection("CPL_W_1").Trim();
                                }

                                if (browser.SelectListByNameExists("CMP_W_1"))
                                {
                                    PQ.CoverageF = browser.SelectListByNameGetSelection("CMP_W_1").Trim();
                                }

                                // DDA_D_1 is read without an existence check. If the read throws,
                                // control jumps to the catch and the hurricane, law-and-ordinance
                                // and wind-exclusion reads are skipped.
                                PQ.AllOtherPerils = browser.SelectListByNameGetSelection("DDA_D_1").Trim();
                                // The raw selection is passed through string.Format with
                                // DeductibleFormatter to produce the deductible text stored in PQ.
                                PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);

                                // Spaces are stripped from the hurricane selection. When HUR_D_1
                                // is absent, an empty string marks no hurricane deductible.
                                if (browser.SelectListByNameExists("HUR_D_1"))
                                    PQ.HurricaneDeductible = browser.SelectListByNameGetSelection("HUR_D_1").Trim().Replace(" ", "");
                                else
                                    PQ.HurricaneDeductible = "";

                                // HO3 reads the B50_L_1 selection's digits and appends "%". Every
                                // other form reports a fixed "25%".
                                if (HO3)
                                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByNameGetSelection("B50_L_1")).Trim() + "%";
                                else
                                    PQ.AdditionalLawOrdinance = "25%";

                                // This check comes last, so a wind/hail-exclusion cell overrides
                                // any hurricane deductible read above with "Excluded".
                                results = chrome.FindElementsByText("td", "WIND HAIL EXCL:");
                                if (results.Count > 0)
                                    PQ.HurricaneDeductible = "Excluded";
                            }
                        }
                        catch { }
                        // Replacement cost in this path is copied from the input record, not read
                        // from the page.
                        PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

                        if (ho.HurricaneDeductible == "Excluded" && ho.State == "FL")
                        {
                            PQ.HurricaneDeductible = "Excluded";
                        }
                        // Returning here skips the formatting and replacement-cost read that the
                        // default path performs after its switch block.
                        return;
                    }
                // These states have no logic of their own; they share the default path.
                case "MA":
                case "NH":
                case "SC":
                case "FL":
                default:
                    {

                        // GetSelectListIdByLabel gives a blank id when no select has that label. A
                        // blank id means the stored aopDeductible is used.
                        controlId = GetSelectListIdByLabel("Deductible");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            PQ.AllOtherPerils = browser.SelectListByIdGetSelection(GetSelectListIdByLabel("Deductible"), new[] { "NoRegEx" }).Trim();
                        }
                        else
                        {
                            PQ.AllOtherPerils = aopDeductible;
                        }

                        // In this path Coverage A always comes from the stored coverageA value,
                        // never from the page.
                        PQ.CoverageA = coverageA;
                        // HO3 reads B, C and D from select lists. Other forms clear B and read C
                        // from a text box.
                        if (HO3)
                        {
                            // Other Structures: a labelled select list first, then
                            // GetSiteCoverageB if only the label text exists. If neither is found,
                            // PQ.CoverageB keeps its prior value.
                            controlId = GetSelectListIdByLabel("Other Structures");
                            if (!string.IsNullOrWhiteSpace(controlId))
                            {
                                PQ.CoverageB = browser.SelectListByIdGetSelection(controlId, new[] { "NoRegEx" }).Trim();
                            }
                            else if (browser.LabelByTextExists("Other Structures"))
                            {
                                PQ.CoverageB = GetSiteCoverageB().Trim();
                            }

                            // Personal Property falls back to the stored coverageC value when no
                            // labelled select exists.
                            controlId = GetSelectListIdByLabel("Personal Property");
                            if (!string.IsNullOrWhiteSpace(controlId))
                            {
                                PQ.CoverageC = browser.SelectListByIdGetSelection(controlId, new[] { "NoRegEx" }).Trim();
                            }
                            else
                            {
                                PQ.CoverageC = coverageC;
                            }

                            // In FL, Loss of Use is computed rather than read: 10% of Coverage A.
                            // For example, if coverageA converts to 200000, PQ.CoverageD becomes
                            // "20000".
                            if (ho.State == "FL")
                            {
                                PQ.CoverageD = (CF.ConvertStringToDouble(coverageA) * 0.1).ToString();
                            }
                            else
                            {
                                // Outside FL, HO3 Loss of Use is set only when its select exists.
                                // Otherwise the prior PQ value stays.
                                controlId = GetSelectListIdByLabel("Loss of Use");
                                if (!string.IsNullOrWhiteSpace(controlId))
                                {
                                    PQ.CoverageD = browser.SelectListByIdGetSelection(controlId, new[] { "NoRegEx" }).Trim();
                                }
                            }
                        }
                        else
                        {
                            // B is set to empty, not "0". C is read from the text box labelled
                            // Personal Property.
                            PQ.CoverageB = "";
                            PQ.CoverageC = browser.TextBoxByIdGetValue(GetTextBoxIdByLabel("Personal Property"), new[] { "NoRegEx" }).Trim();

                            // Loss of Use is tried in three steps: a labelled select, then
                            // GetSiteCoverageD if only the label exists, then the input record's
                            // CoverageD.
                            controlId = GetSelectListIdByLabel("Loss of Use");
                            if (!string.IsNullOrWhiteSpace(controlId))
                            {
                                PQ.CoverageD = browser.SelectListByIdGetSelection(controlId, new[] { "NoRegEx" }).Trim();
                            }
                            else if (browser.LabelByTextExists("Loss of Use"))
                            {
                                PQ.CoverageD = GetSiteCoverageD().Trim();
                            }
                            else
                            {
                                PQ.CoverageD = ho.CoverageD;
                            }
                        }

                        // Liability and Medical Payments each use their labelled select when
                        // present, else the stored coverageE or coverageF.
                        controlId = GetSelectListIdByLabel("Liability");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            PQ.CoverageE = browser.SelectListByIdGetSelection(controlId, new[] { "NoRegEx" }).Trim();
                        }
                        else
                        {
                            PQ.CoverageE = coverageE;
                        }

                        controlId = GetSelectListIdByLabel("Medical Payments");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            PQ.CoverageF = browser.SelectListByIdGetSelection(GetSelectListIdByLabel("Medical Payments"), new[] { "NoRegEx" }).Trim();
                        }
                        else
                        {
                            PQ.CoverageF = coverageF;
                        }

                        // FL reports a hurricane deductible; every other state reports a wind/hail
                        // deductible instead. Both are formatted the same way.
                        if (ho.State == "FL")
                        {
                            // This value is cut at the first "%" before keeping digits. For
                            // example, a selection of "2% of Coverage A" becomes "2" and then
                            // passes through DeductibleFormatter.
                            PQ.HurricaneDeductible = browser.SelectListByIdGetSelection(GetSelectListIdByLabel("Hurricane Deductible"), new[] { "NoRegEx" });
                            if (PQ.HurricaneDeductible.Contains("%"))
                            {
                                PQ.HurricaneDeductible = PQ.HurricaneDeductible.Substring(0, PQ.HurricaneDeductible.IndexOf("%"));
                            }
                            PQ.HurricaneDeductible = CF.GetNumbersOnly(PQ.HurricaneDeductible);
                            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
                        }
                        else
                        {
                            // Wind/hail follows the same cut-at-"%" and digit steps. Without a
                            // labelled select it starts from the stored windHailDeductible, which
                            // is then also reduced to digits and formatted.
                            controlId = GetSelectListIdByLabel("Wind/Hail Deductible");
                            if (!string.IsNullOrWhiteSpace(controlId))
                            {
                                PQ.WindHailDeductible = browser.SelectListByIdGetSelection(GetSelectListIdByLabel("Wind/Hail Deductible"), new[] { "NoRegEx" });
                                if (!string.IsNullOrWhiteSpace(PQ.WindHailDeductible) && PQ.WindHailDeductible.Contains("%"))
                                {
                                    PQ.WindHailDeductible = PQ.WindHailDeductible.Substring(0, PQ.WindHailDeductible.IndexOf("%"));
                                }
                            }
                            else
                            {
                                PQ.WindHailDeductible = windHailDeductible;
                            }
                            PQ.WindHailDeductible = CF.GetNumbersOnly(PQ.WindHailDeductible);
                            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
                        }

                        // The AOP deductible is formatted once here, whichever source it came from
                        // above.
                        PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
                        // Replacement cost is true only when the selected text is exactly
                        // "Replacement"; any other text, or a missing control, gives false.
                        PQ.OptionalPersonalPropertyReplacementCost = browser.SelectListByIdGetSelection(GetSelectListIdByLabel("Actual Cash Value or Replacement"), new[] { "NoRegEx" }) == "Replacement";
                        break;
                    }
            }

        }
        /// <summary>
        /// Fills the login once per run (guarded by LoginVisited), then stays on this page while
        /// the username box is present. While waiting it checks for a credential error shown in an
        /// element with class "redtext". Always returns an empty string.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            // Limits the interactive credential re-prompt to once per call, so a persisting error
            // message doesn't reopen the prompt every tick.
            bool firstFlags = false;
            while (browser.TextBoxByNameExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string invalidLoginMessage = "";
                // The error text can only be read through AutomateChrome. FindElementByXPath
                // throwing when no error element exists is caught, leaving the message empty.
                AutomateChrome chrome = browser as AutomateChrome;
                if (chrome != null)
                {
                    try
                    {
                        var loginElement = chrome.FindElementByXPath("//div[contains(@class, 'redtext')]");
                        invalidLoginMessage = loginElement.Text;
                    }
                    catch
                    {

                    }
                }
                // Any of these three fragments in the error text is treated as rejected
                // credentials.
                if (!string.IsNullOrWhiteSpace(invalidLoginMessage) && (invalidLoginMessage.Contains("Entered") || invalidLoginMessage.Contains("Bad username or password") || invalidLoginMessage.Contains("Password cannot match username.")))
                {
                    // Hands-free: record a zero quote, set result to "Invalid Logins", mark the
                    // run invalid, and close the browser.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!firstFlags)
                        {
                            firstFlags = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // A copy of the current CLI is kept so the credentials can be compared
                            // after the user is prompted and the logins are reloaded.
                            QRFrontDoor.CarrierLoginInfo oldLogin = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            // The form is filled again only when the username or password actually
                            // changed. Unchanged credentials are not resubmitted.
                            bool logins_changed = false;
                            if (oldLogin.Username != CLI.Username || oldLogin.Password != CLI.Password)
                                logins_changed = true;
                            if (logins_changed)
                                FillLogin();
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Works as a two-step sign-in: enter the username, press Next, then enter the password and
        /// press Next again. Any action that reports "NoPage" ends the method at once.
        /// </summary>
        protected override void FillLogin()
        {
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
            if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
            if (browser.ButtonByValueClick("Next", "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(1);
            // The password box is looked up by id first, then by name. If neither exists, the
            // second Next click still runs.
            if (browser.TextBoxByIdExists("password"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByIdSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
                CF.WaitUsingTicks(1);
            }
            else if (browser.TextBoxByNameExists("password"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByValueClick("Next", "Highlight", "NoRegEx") == "NoPage")
            {
                return;
            }
        }
        #endregion Overrides

        #region PageLoads

        /// <summary>
        /// Clicks the agentLogin link once per run via WelcomeVisited, then waits until the link is
        /// gone or quoting is skipped or cancelled.
        /// </summary>
        string Welcome()
        {
            infoBox.Update(browser.SafehWnd(), "Welcome Page", LogFileName, false);
            if (!WelcomeVisited)
            {
                WelcomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Agent Login", LogFileName, false);
                if (browser.LinkByIdClick("agentLogin", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            while (browser.LinkByIdExists("agentLogin") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Handles the login form with j_username and j_password fields, submitting it once per
        /// run. AltLoginVisited is also checked by ScanForPage before its hands-free forced logout.
        /// </summary>
        string LoginAlternate()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            if (!AltLoginVisited)
            {
                AltLoginVisited = true;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("j_username", CLI.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName, false);
                if (browser.TextBoxByNameSetValue("j_password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
                if (browser.ButtonByNameClick("Submit", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            while (browser.TextBoxByNameExists("j_username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Chooses the state on the start page. Forms whose FormType contains "HO" use the
        /// quoteHomeState list; other forms use quoteFireState. If the state's full name followed
        /// by a space isn't among the options, the state can't be quoted.
        /// </summary>
        string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
            if (!HomeVisited)
            {
                HomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting State to Quote", LogFileName, false);
                if (ho.FormType.Contains("HO"))
                {
                    // The option list is checked for the state name from CF.GetStateFromAbrev plus
                    // a trailing space, but the selection itself is made with the state field.
                    if (browser.SelectListByNameGetAllSelectionsReturnList("quoteHomeState").Contains(CF.GetStateFromAbrev(ho.State) + " "))
                    {
                        if (browser.SelectListByNameSetByValue("quoteHomeState", state, "Highlight") == "NoPage") return "";
                    }
                    else
                    {
                        // Hands-free with an unavailable state: record a zero quote, log out, and
                        // return.
                        if (handsFree)
                        {
                            CreateZeroQuote(CF.GetStateFromAbrev(ho.State) + " not available for quoting.");
                            result = "Risk Ineligible";
                            result = "No Credit Permission";
                            LogoutAndCloseSite();
                            return "";
                        }
                        else
                        {
                            // Interactive with an unavailable state: record a zero quote, then
                            // wait for the user to fix the state or leave the page.
                            infoBox.Update(browser.SafehWnd(), "Resolve Issue or Close Stillwater to continue with next quote", LogFileName, true);
                            CreateZeroQuote(CF.GetStateFromAbrev(ho.State) + " not available for quoting.");
                            while (browser.SelectListByNameExists("quoteHomeState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                else
                {
                    if (browser.SelectListByNameGetAllSelectionsReturnList("quoteFireState").Contains(CF.GetStateFromAbrev(ho.State) + " "))
                    {
                        if (browser.SelectListByNameSetByValue("quoteFireState", state, "Highlight") == "NoPage") return "";
                    }
                    else
                    {
                        if (handsFree)
                        {
                            CreateZeroQuote(CF.GetStateFromAbrev(ho.State) + " not available for quoting.");
                            result = "Risk Ineligible";
                            result = "No Credit Permission";
                            LogoutAndCloseSite();
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Resolved Issue or Close Stillwater to continue with next quote", LogFileName, true);
                            CreateZeroQuote(CF.GetStateFromAbrev(ho.State) + " not available for quoting.");
                            while (browser.SelectListByNameExists("quoteHomeState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);
            // dtNow starts a timer for re-selecting the state. Whenever CF.ElapsedTime since dtNow
            // exceeds 8, the state is set again and the timer restarts, until the state list
            // disappears.
            dtNow = DateTime.Now;
            while (browser.SelectListByNameExists("quoteHomeState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (CF.ElapsedTime(dtNow) > 8)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State to Quote Again", LogFileName, false);
                    if (browser.SelectListByNameSetByValue("quoteHomeState", state, "Highlight") == "NoPage") return "";
                    dtNow = DateTime.Now;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Runs the quote-start dashboard once per run (the guard flag is spelled
        /// DashbaordVisited). In order it dismisses the email prompt, chooses a new customer, types
        /// the ZIP, picks the product and clicks Start Quote. It then waits until the customerType
        /// radio buttons are gone.
        /// </summary>
        string Dashboard()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName, false);
            if (!DashbaordVisited)
            {
                DashbaordVisited = true;
                if (browser.TextBoxByIdExists("agentEmailAdr"))
                {
                    infoBox.Update(browser.SafehWnd(), "Closing Email prompt", LogFileName, false);
                    if (browser.LinkByTextClick("Update Email Later", "Highlight") == "NoPage") return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting New Customer", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("customerType", "new", "Highlight") == "NoPage") return "";

                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    // The ZIP is typed into the input whose class contains "zip-entry", and only
                    // with AutomateChrome. A failed lookup is ignored.
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        try
                        {
                            var zipCode = chrome.FindElementByXPath("//input[contains(@class, \"zip-entry\")]");
                            zipCode.SendKeys(ho.Zip);
                        }
                        catch
                        {

                        }

                    }
                    // The pause and WaitForSpinner let the site react to the ZIP before the
                    // no-products banner is checked.
                    CF.WaitUsingTicks(5);
                    WaitForSpinner();
                }
                catch { }
                // The site's no-products message for the ZIP ends quoting here. Hands-free logs
                // out; interactive waits on the dashboard.
                if (browser.DivByTextExists("We do not currently offer any products in this ZIP code"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("We do not currently offer any products in this ZIP code");
                        result = "Risk Ineligible";
                        LogoutAndCloseSite();
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "No Products offered for this ZIP Code, resolve or close site to continue with the next quote.", LogFileName, true);
                        CreateZeroQuote("Stillwater does not offer any products in this ZIP Code.");
                        while (browser.RadioButtonByNameExists("customerType") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                    AutomateChrome chrome = browser as AutomateChrome;
                    if (chrome != null)
                    {
                        // The product select is found by scanning every select on the page for an
                        // option whose text contains product. The first match stops both loops.
                        OpenQA.Selenium.IWebElement productDropDown = null;
                        try
                        {
                            var dropdownElements = chrome.FindElementsByXPath("//select");
                            foreach (var selectElement in dropdownElements)
                            {
                                if (productDropDown != null)
                                {
                                    break;
                                }
                                var dropDown = new OpenQA.Selenium.Support.UI.SelectElement(selectElement);
                                foreach (OpenQA.Selenium.IWebElement option in dropDown.Options)
                                {
                                    try
                                    {
                                        if (!string.IsNullOrWhiteSpace(option.Text) && option.Text.Contains(product))
                                        {
                                            productDropDown = selectElement;
                                            break;
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch
                        { }

                        // No select offers the product: record a zero quote, then either log out
                        // (hands-free) or wait for the user.
                        if (productDropDown == null)
                        {
                            if (handsFree)
                            {
                                CreateZeroQuote("Product not available for this Zip Code or Logins.");
                                result = "Risk Ineligible";
                                LogoutAndCloseSite();
                                return "";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "No Quoting Products offered for this ZIP Code or Logins, resolve or close site to continue with the next quote.", LogFileName, true);
                                CreateZeroQuote("Product not available for this Zip Code or Logins.");
                                while (browser.RadioButtonByNameExists("customerType") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                        else
                        {
                            try
                            {
                                // The found select is given the id "product" in the page before
                                // the option is chosen.
                                chrome.SetAttribute(productDropDown, "id", "product");
                                var selectDropDown = new OpenQA.Selenium.Support.UI.SelectElement(productDropDown);
                                OpenQA.Selenium.IWebElement correctOption = null;
                                int optionIndex = 0;
                                // An option is selected only when its trimmed text equals product
                                // exactly. A partial match found during the scan is not enough.
                                foreach (var option in selectDropDown.Options)
                                {
                                    optionIndex += 1;
                                    if (option.Text.Trim() == product)
                                    {
                                        correctOption = option;
                                        break;
                                    }
                                }
                                if (correctOption != null)
                                {
                                    selectDropDown.SelectByText(correctOption.Text, false);
                                }
                                else
                                {
                                    // This second pass compares each option's text plus "
                                    // (x-wind)" with product; for example, product "Homeowners
                                    // (x-wind)" matches an option "Homeowners". Whether or not it
                                    // matches, the branch adds the wind-excluded note, records a
                                    // zero quote, and then logs out or waits.
                                    foreach (var option in selectDropDown.Options)
                                    {
                                        optionIndex += 1;
                                        if (option.Text.Trim() + " (x-wind)" == product)
                                        {
                                            correctOption = option;
                                            break;
                                        }
                                    }
                                    pqMessages += "Product only available for Wind Excluded policies." + Environment.NewLine;
                                    CreateZeroQuote(product + " Product option not available for this Zip Code or Logins.");
                                    if (handsFree)
                                    {
                                        result = "Risk Ineligible";
                                        LogoutAndCloseSite();
                                        return "";
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), product + " Product not found offered for this ZIP Code or Logins, resolve or close site to continue with the next quote.", LogFileName, true);
                                        while (browser.RadioButtonByNameExists("customerType") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
                catch { }
                // Start Quote is clicked at the end of the once-per-run block, including after any
                // of the interactive waits above.
                infoBox.Update(browser.SafehWnd(), "Clicked Start Quote", LogFileName, false);
                if (browser.ButtonByTextClick("Start Quote", "Highlight") == "NoPage") return "";
            }
            // Waits for the dashboard's customerType radio buttons to disappear, meaning the next
            // page has loaded, unless quoting is skipped or cancelled.
            while (browser.RadioButtonByNameExists("customerType") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }
        #endregion PageLoads
    }
}
