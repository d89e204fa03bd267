/*
 * Fills in and submits successive pages of the carrier's agent web site for an automated quote,
 * using the client and driver data the class holds. Each page method enters its fields once,
 * guarded by a per-page visited flag, so a page that is seen again only repeats the
 * submit-and-wait step. In hands-free mode the method clicks the page's submit control itself;
 * otherwise it prompts the user through infoBox and waits. It then polls until a marker element of
 * that page disappears or quoting is cancelled. A browser call answering "NoPage" makes the method
 * return an empty string at once, and the error paths can end the session by recording a zero
 * quote, marking the result invalid and closing the browser.
 */
using System;
using CyviRix.Automation;

/// *** THIS IS A THIRDPARTY AUTODYNAMIC SITE **** ///
/// DYNAMIC SITES REQUIRE ONLY ONE (1) SITE FUNCTION PER SITE.
/// FOR MULTIPLE PAGE SITES USE SwitchPages TO IDENTIFY A PAGE. THIS REQUIRES ACTIONS LOGIC TO BE IN THE CLIENT CLASS. 
/// DETERMINE A PAGE BY DEFINING IDENTIFYING POINTS.
/// ALWAYS CHECK FOR PAGE ERRORS AND BAD INFORMATION. 
namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        #region PageActions

        /// <summary>
        /// Fills the new-customer form from the first driver, an optional second driver, the
        /// client's address and the phone number, submits or prompts, then blocks until the
        /// "process" button is gone; it returns null once that wait ends.
        /// </summary>
        string AddCustomerPage()
        {   // This page is based off of the "Initiate" URL
            infoBox.Update(browser.SafehWnd(), "Add Customer Page", LogFileName, false);
            // The flag is set before any field is written, so if a write returns early on
            // "NoPage", a later visit skips all field entry and goes straight to the submit step.
            if (!this.AddCustomerPageVisited)
            {
                this.AddCustomerPageVisited = true;
                // The first driver is the named customer; driversList must hold at least one entry
                // or this index throws.
                Driver currentDriver = driversList[0];
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtFirstName", currentDriver.NameFirst, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                if (!string.IsNullOrWhiteSpace(currentDriver.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Only the initial is typed; the whitespace check above guarantees at least
                    // one non-space character, so Substring(0, 1) cannot run past the end.
                    if (browser.TextBoxByIdSetValue("txtMI", currentDriver.NameMiddle.Substring(0, 1), new string[] { "Highlight", "KeyPress" }) == "NoPage")
                        return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtLastName", currentDriver.NameLast, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                // Only the second driver fills the additional-name fields; any drivers after index
                // 1 are not entered on this page.
                if (driversList.Count > 1)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtAdlFName", driversList[1].NameFirst, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                        return "";
                    if (!string.IsNullOrWhiteSpace(driversList[1].NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Additional Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("txtAddlMI", driversList[1].NameMiddle.Substring(0, 1), new string[] { "Highlight", "KeyPress" }) == "NoPage")
                            return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtAdlLName", driversList[1].NameLast, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                        return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // Both address lines share one street box; with Address "12 Main St" and an empty
                // Address2 the joined value "12 Main St " is trimmed to "12 Main St", and a null
                // Address2 gives the same result because string concatenation treats null as
                // empty.
                if (browser.TextBoxByIdSetValue("txtStreet", (client.Address + " " + client.Address2).TrimEnd(), new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtCity", client.City, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ddState", client.State, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtZip5", client.Zip, new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    // The parsed number is typed into three boxes, parts 0, 1 and 2 in order.
                    string[] phone = CF.ParsePhoneNumber(phoneNumber);
                    // Any exception while typing the three parts, including a parse that yields
                    // fewer than three pieces, is swallowed, so the boxes after the failure stay
                    // empty and the page still proceeds to the submit step.
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("txtPh1", phone[0], new string[] { "Highlight", "KeyPress" }) == "NoPage")
                            return "";
                        if (browser.TextBoxByIdSetValue("txtPh2", phone[1], new string[] { "Highlight", "KeyPress" }) == "NoPage")
                            return "";
                        if (browser.TextBoxByIdSetValue("txtPh3", phone[2], new string[] { "Highlight", "KeyPress" }) == "NoPage")
                            return "";
                    }
                    catch
                    {

                    }
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Add Customer page complete. Clicked Initiate quote", LogFileName, false);
                if (browser.ButtonByIdClick("process", new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Add Customer page complete. Verify Entries and Click Initiate quote", LogFileName, true);
            }
            // No time limit here: the method waits as long as the "process" button is on the page,
            // which covers the manual case where the user takes time to verify and click.
            while (browser.ButtonByIdExists("process") && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return null;  // action complete 
        }
        /// <summary>
        /// Moves from the account list to the Auto new-policy link, opening the quote selection
        /// first through the Nav frame when that link is not shown, and ends the quote with an
        /// error when it still cannot be found.
        /// </summary>
        string AccountListPage()
        {
            infoBox.Update(browser.SafehWnd(), "Account List Page", LogFileName, false);
            if (browser.LinkByTextExists("Auto"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Auto", LogFileName, false);
                // Clicking "Auto" can reload the page, so the browser is reattached to the plagt
                // host and its Main frame before the next lookup.
                if (browser.LinkByTextClick("Auto", new string[] { "Highlight" }) == "NoPage")
                    return "";
            }
            browser.AttachToPageByURL("plagt.travelers.com", 10);
            browser.FrameAttachByName("Main");
            // When the Main frame lacks the link, the Nav frame's "Policy/Quote Selection" link is
            // clicked with regex matching off, since the slash text is meant literally, and the
            // page gets two ticks to load.
            if (!browser.LinkByTextExists("Initiate New Policy"))
            {
                browser.AttachToPageByURL("plagt.travelers.com", 10);
                browser.FrameAttachByName("Nav");
                if (browser.LinkByTextExists("Policy/Quote Selection", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Policy/Quote Selection", LogFileName, false);
                    if (browser.LinkByTextClick("Policy/Quote Selection", new string[] { "NoRegEx" }) == "NoPage")
                        return "";
                    CF.WaitUsingTicks(2);
                }
            }
            // Reattaching is needed again because the branch above may have left the browser on
            // the Nav frame, where the new-policy link does not live.
            browser.AttachToPageByURL("plagt.travelers.com", 10);
            browser.FrameAttachByName("Main");
            if (browser.LinkByTextExists("Initiate New Policy"))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Initiate New Policy", LogFileName, false);
                    // The click result is not checked here; the method returns right after a
                    // one-tick pause either way.
                    browser.LinkByTextClick("Initiate New Policy", new string[] { "Highlight" });
                    CF.WaitUsingTicks(1);
                    return "";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Click Initiate New Policy", LogFileName, true);
                    // The user gets a bounded wait: polling stops once the link is gone or
                    // CF.ElapsedTime from this moment reaches 25, whichever comes first.
                    DateTime clickCheck = DateTime.Now;
                    while (browser.LinkByTextExists("Initiate New Policy") && CF.ElapsedTime(clickCheck) < 25)
                        CF.WaitUsingTicks(1);
                    return "";
                }
            }
            else if (handsFree)
            {
                // In hands-free mode a missing link ends this carrier: a zero quote records the
                // error text, the result is set to "Error" and invalid, and the browser is closed.
                CreateZeroQuote("Error: Initiate New Policy button is not visible at this time.");
                this.result = "Error"; this.valid = false; this.browser.Close();
                return "";
            }
            else
            {
                // In manual mode the zero quote is recorded too, but the browser stays open and
                // the method waits while any of the three new-quote markers is on the page, until
                // they go or quoting is cancelled.
                infoBox.Update(browser.SafehWnd(), "The Initiate New Policy Button is not visible. Please Close this site and continue to the next Quote.", LogFileName, true);
                CreateZeroQuote("Error: Initiate New Policy button is not visible at this time.");
                while ((browser.SpanByIdExists("NewQuoteTitleForAgent") || browser.SpanByIdExists("NewQuoteForAgent")
                        || browser.SpanByTextExists("Use the links on the left to access pending quotes", new string[] { "UseRegEx" })) && !QRGlobals.CancelQuoting)
                    CF.WaitUsingTicks(1);
                return "";
            }
        }
        /// <summary>
        /// Handles the Main page when it shows the common error box; only the not-authorized
        /// message is treated as fatal.
        /// </summary>
        string ErrorPage()
        {
            // this is the Main page with an error..
            var agentError = browser.DivByIdGetText("commonErrorText");
            if (!string.IsNullOrWhiteSpace(agentError))
            {
                if (agentError.Contains("You are not authorized to quote or issue."))
                {   // This is a show stopper and we need to end all interaction with Browser at this point.
                    // Hands-free mode cannot recover from a permission error, so the quote is
                    // closed out with a zero quote and the browser is shut before returning.
                    if (handsFree)
                    {
                        CreateZeroQuote($"You are not authorized to quote or issue.  Please contact your system administrator for assistance.");
                        this.valid = false; this.result = "Error"; this.browser.Close();
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Resolve errors or close site to continue.", LogFileName, true);
                    }
                }
            }
            // Every other error text, and the manual not-authorized case, leaves the user to
            // resolve it; the loop has no timeout and ends only when the error box goes or the run
            // is cancelled or moved to the next site.
            while (browser.DivByIdExists("commonErrorText") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
            return "";
  
        }
        /// <summary>
        /// Chooses rating state, line of business and effective date on the router page, submits or
        /// prompts, then waits for the router form to disappear, re-clicking Continue when
        /// hands-free and slow; returns null after a final five-tick pause.
        /// </summary>
        string RouterPage()
        {
            infoBox.Update(browser.SafehWnd(), "Router Page", LogFileName, false);
            if (!this.RouterPageVisited)
            {
                this.RouterPageVisited = true;
                try
                {
                    // If attaching reaches the foragents page, that window is closed, and the URL
                    // check keeps the current window open when the attach lands elsewhere; the
                    // browser is then pointed at the Main frame of the plagt host, and any failure
                    // here is ignored.
                    browser.AttachToPageByURL("foragents.travelers.com", 10);
                    if (browser.GETURL().Contains("foragents")) browser.Close();
                    browser.AttachToPageByURL("plagt.travelers.com", 10);
                    browser.FrameAttachByName("Main");
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                // The state is matched by option value in upper case, so "oh" is sent as "OH".
                if (browser.SelectListByIdSetByValue("RatingStateValue", state.ToUpper(), new string[] { "Highlight" }) == "NoPage")
                    return "";
                
                try
                {
                    // Script raises a bubbling change event on the state list inside the page's
                    // third frame so that the page's own change handlers run; errors from this
                    // script are ignored.
                    browser.Eval("var el = window.frames[2].document.getElementById('RatingStateValue'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                }
                catch { };
                infoBox.Update(browser.SafehWnd(), "Setting Line of Business ", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("LineOfBusinessValue", "AUTO", new string[] { "Highlight", "DispatchChange" }) == "NoPage")
                    return "";
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The date box gets key presses plus jQuery and DOM change events, and an extra
                // keypress afterwards.
                if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, new string[] { "Highlight", "KeyPress", "FireJQChg", "DispatchChange" }) == "NoPage")
                    return "";
                browser.ElementByIdDispatchKeypress("EffectiveDate");
                CF.WaitUsingTicks(0.5);
                // After half a tick the box is read back; if it is still blank the value and
                // keypress are sent once more, with no further retry after that.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("EffectiveDate")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("EffectiveDate", policyEffectiveDate, new string[] { "Highlight", "KeyPress", "FireJQChg", "DispatchChange" }) == "NoPage")
                        return "";
                    browser.ElementByIdDispatchKeypress("EffectiveDate");
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Router page complete. Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("btnSubmit", new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Router page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            DateTime clickCheck = DateTime.Now;
            while (browser.SelectListByIdExists("LineOfBusinessValue") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {                
                // After 20 elapsed units in hands-free mode Continue is clicked again on every
                // pass of the loop, not just once, until the line-of-business list is gone.
                if (CF.ElapsedTime(clickCheck) > 20 && handsFree)
                {   // this page sometimes ignores first click
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                    if (browser.ButtonByIdClick("btnSubmit", new string[] { "Highlight", "KeyPress" }) == "NoPage")
                        return "";
                }
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading", LogFileName, false);
            CF.WaitUsingTicks(5);
            return null;  // action complete
        }
        /// <summary>
        /// Writes contact details and the first driver's birth date into fields found by their data
        /// labels, submits or prompts, and waits while the account details section stays visible;
        /// returns an empty string.
        /// </summary>
        string CustomerInfoPage()
        {
            // this is the Main page with Driver info .
            infoBox.Update(browser.SafehWnd(), "Customer Info Page", LogFileName, false);
            if (!this.CustomerInfoPageVisited)
            {
                this.CustomerInfoPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName, false);
                // The home phone is written without a blank check, while the mobile phone, email
                // and birth date are each skipped when blank.
                if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Home Phone"), phoneNumber, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    return "";

                if (!string.IsNullOrWhiteSpace(cellPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Phone", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Mobile Phone"), cellPhone, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "";
                }

                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Email Address"), emailAddress, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Confirm E-mail address", LogFileName, false);
                    // The same address goes into both the email field and its confirmation field
                    // so that the two always match.
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Confirm Email Address"), emailAddress, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "";
                }
                // Birth date comes from the first driver only; driversList must not be empty at
                // this point.
                if (!string.IsNullOrWhiteSpace(driversList[0].DateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Date of Birth"), driversList[0].DateOfBirth, new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        return "";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName, false);
                if (browser.ButtonByIdClick("dynamicContinueButton", new string[] { "Highlight", "KeyPress" }) == "NoPage")
                    return "";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Verify Entries and Click Continue.", LogFileName, true);
            }
            while (browser.DivByIdIsVisible("accountDetailsContainer") && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // When the overlay is showing and the label still holds the manual prompt, it is
                // replaced once with a please-wait note; after that the text no longer matches,
                // and in hands-free mode it never matches.
                if (browser.DivByIdGetDisplayValue("overlayContainer") != "none")
                    if (infoBox.lblInfo.Text == "Customer Info page complete. Verify Entries and Click Continue.")
                        infoBox.Update(browser.SafehWnd(), "Checking Driver Message....please wait", LogFileName, true);
            }
            return "";  // action complete
        }
        #endregion
    }
}
